/*
 * Serializable bulk CSV load payload that adds no fields to those of EventData.
 */
using System.Runtime.Serialization;

namespace Contracts.Events.Bulk
{
	[DataContract]
	public class CSVLoadEventData : EventData
	{
	}
}
