using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class GroupInfo : ISynergyEntity
	{
		[DataMember]
		public EntityID group_id;

		/// <summary>
		/// provides access to the group's name value.
		/// </summary>
		[DataMember]
		public string group_name = "";

		/// <summary> The ID of the server that the group primarily belongs on. </summary>
		[DataMember]
		public int? FileServerID { get; set; }

		/// <summary> The license pool from which this group's members pull. </summary>
		[DataMember]
		public long? LicensePoolID { get; set; }

		/// <summary> Indicates whether this group is treated as a User Group or a License Group. </summary>
		[DataMember]
		public GroupType GroupType { get; set; }

		#region ISynergyEntity Members

		public EntityID id
		{
			get { return group_id; }
			set { group_id = value; }
		}

		public EntityType Type => EntityType.Group;

		#endregion

		/// <inheritdoc/>
		public override string ToString() => group_name;

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			GroupInfo gi = obj as GroupInfo;
			if (gi == null) return false;
			return group_id == gi.group_id;
		}
	}
}
