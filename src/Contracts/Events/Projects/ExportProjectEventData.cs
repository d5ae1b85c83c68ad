/*
 * Project export request holding a project id, plus a password, package name and package
 * description that all start as empty strings.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	public class ExportProjectEventData : EventData
	{
		[DataMember]
		public EntityID project_id;

		[DataMember]
		public string password = "";

		[DataMember]
		public String package_name = "";

		[DataMember]
		public String package_description = "";
	}
}
