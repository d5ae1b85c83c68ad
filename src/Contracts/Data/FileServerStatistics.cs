/*
 * Groups file server statistics into general, session and persistent lists for serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FileServerStatistics
	{
		[DataMember]
		public List<FileServerStatistic> general_stats;
		[DataMember]
		public List<FileServerStatistic> session_stats;
		[DataMember]
		public List<FileServerStatistic> persistent_stats;
	}
}
