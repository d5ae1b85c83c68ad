/*
 * Describes a configured file launcher: a display name, description, path, file type and
 * arguments. It reports the FileLauncher entity type. LocalId has no DataMember attribute, so it
 * is not serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FileLauncher : ISynergyEntity
	{
		[DataMember]
		public EntityID id { get; set; }
		[DataMember]
        public string cosmetic_name;
        [DataMember]
        public string description;
        [DataMember]
        public string path;
        [DataMember]
        public string file_type;
        [DataMember]
        public string arguments;

		public EntityType Type { 
			get {
				return EntityType.FileLauncher;
			}
		}

		public long LocalId { get; set; }
	}
}
