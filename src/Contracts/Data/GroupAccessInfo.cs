using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class GroupAccessInfo
	{
		/// <summary> The permissions the group has on an object (if retrieved). </summary>
		[DataMember]
		public List<EntityPermission> permissions;

		/// <summary> The info about the group. </summary>
		[DataMember]
		private GroupInfo _info;

		/// <summary> The group of which this is access info. </summary>
		public GroupInfo Group => _info;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="info">The info about the group.</param>
		/// <param name="p">The permissions the group has on an object (if retrieved).</param>
		public GroupAccessInfo(GroupInfo info, List<EntityPermission> p)
		{
			_info = info;
			permissions = p;
		}
	}
}
