/*
 * Issue action with no data members, so its type alone selects it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Contracts.Data {
	[DataContract]
	public class IssueByOutlook: IssueAction {}
}
