/*
 * Base type for issue actions; the KnownType entries let data contract serialization send any
 * listed subclass where IssueAction is declared.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Contracts.Data {
	[DataContract]
	[KnownType(typeof(IssueByEmail))]
	[KnownType(typeof(IssueByPublishing))]
	[KnownType(typeof(IssueByOutlook))]
	[KnownType(typeof(IssueInternally))]
	public abstract class IssueAction {
	}
}
