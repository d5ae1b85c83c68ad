using System.Runtime.Serialization;
using System.ServiceModel;
using Contracts.Reports;

namespace Contracts.Data {
	[DataContract]
	public class IssueByOutlook: IssueAction {}
}
