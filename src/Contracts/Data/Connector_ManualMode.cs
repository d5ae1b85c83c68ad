/*
 * Represents one named setting that a user fills in manually for a connector, tied to an entity
 * kind and a source field and carrying a description.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
	[Serializable]
	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ConnectorManualModeSetting
	{
		public ConnectorManualModeSetting()
		{
		}
		/// <summary>
		/// Value starts as an empty string here, while the parameterless constructor leaves every
		/// member unset, so Value is null there.
		/// </summary>
		public ConnectorManualModeSetting(string name, string description, ConnectorMappingEntityType type, string source_field)
		{
			this.Name = name;
			this.Value = "";
			this.Description = description;
			this.Type = type;
			this.SourceField = source_field;
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public ConnectorMappingEntityType Type { get; set; }

		[DataMember]
		public string SourceField { get; set; }
	}
}
