/*
 * Builds the XML skeleton shared by generated reports and defines serializable records for server
 * reports, report and script libraries, and managed folder changes. BeginReportDocument creates
 * the root with its namespace attributes, fills a meta_data child through GenerateMetaData and
 * GenerateApplicationData, then appends an empty report element and returns it for the caller to
 * fill. Every metadata value goes through AppendValueNode. GetEntityTypeString turns an EntityType
 * into a display label.
 */
namespace Contracts.Data
{
	using System;
	using System.Xml;
	using System.Xml.XPath;

	using System.Runtime.Serialization;

	using Contracts.Data;
	using System.Collections.Generic;
	
	using System.Reflection;

	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public static class Report
	{
		/// <summary>
		/// Creates a child element named name. A null value still adds the element, only with no
		/// text, so readers see an empty tag rather than a missing one.
		/// </summary>
		public static void AppendValueNode( XmlDocument doc, XmlElement node, string name, string value )
		{
			XmlElement value_node = doc.CreateElement( name );
			if ( null != value )
				value_node.InnerText = value;
			node.AppendChild( value_node );
		}

		public static XmlElement BeginReportDocument( XmlDocument doc, ReportParameters rep_params, string server_name )
		{
			// The schema object carries only a prefix-to-namespace mapping and no definitions. The
			// namespace declarations in the saved output come from the attributes set on the root
			// below.
			var schema = new System.Xml.Schema.XmlSchema();

			schema.Namespaces.Add("xsd12dSynergy", "http://www.vendor.example/schema/xml12dSynergy-1.0");

			doc.Schemas.Add( schema );

			XmlElement root = doc.CreateElement( "xml12dSynergy" );
			root.SetAttribute("xmlns", "http://www.vendor.example/schema/xml12dSynergy-1.0");
			root.SetAttribute("xmlns:xsd12dSynergy", "http://www.vendor.example/schema/xml12dSynergy-1.0");
			root.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
			doc.AppendChild( root );

			// meta_data is appended before report, so in the saved file the metadata always
			// precedes the report body.
			XmlElement meta_data = doc.CreateElement( "meta_data" );
			Report.GenerateMetaData( doc, meta_data, rep_params.MetaData, server_name );
			root.AppendChild( meta_data );

			XmlElement report_root = doc.CreateElement( "report" );
			root.AppendChild( report_root );

			return report_root;
		}

		public static void GenerateMetaData( XmlDocument doc, XmlElement meta_elem, ReportMetaData meta_data, string server_name )
		{
			XmlElement app = doc.CreateElement( "application" );
			Report.GenerateApplicationData( doc, app, meta_data.Application );
			meta_elem.AppendChild( app );

			// server_name goes through AppendValueNode, so a null server name yields an empty
			// server element.
			Report.AppendValueNode( doc, meta_elem, "server", server_name );
		}

		/// <summary>
		/// ManufacturerURL must be non-null because ToString is called on it directly. The string
		/// fields may be null and then produce empty elements.
		/// </summary>
		public static void GenerateApplicationData( XmlDocument doc, XmlElement app_elem, ReportApplicationData app_data )
		{
			Report.AppendValueNode( doc, app_elem, "name", app_data.Name );
			Report.AppendValueNode( doc, app_elem, "manufacturer", app_data.Manufacturer );
			Report.AppendValueNode( doc, app_elem, "manufacturer_url", app_data.ManufacturerURL.ToString() );
			Report.AppendValueNode( doc, app_elem, "application", app_data.Application );
			Report.AppendValueNode( doc, app_elem, "application_build", app_data.ApplicationBuild );
			Report.AppendValueNode( doc, app_elem, "application_path", app_data.ApplicationPath );
			// Both dates use the culture-dependent general pattern "g". The first prints the
			// stored UTC value and the second converts it to the host's zone, e.g. 10:00 UTC on a
			// UTC+2 host prints as 12:00 in application_date.
			Report.AppendValueNode( doc, app_elem, "application_date_gmt", app_data.ApplicationDateUTC.ToString( "g" ) );
			Report.AppendValueNode( doc, app_elem, "application_date", app_data.ApplicationDateUTC.ToLocalTime().ToString( "g" ) );
		}

		/// <summary>
		/// Project maps to the label "Job", and any EntityType value without a case falls through
		/// to "Unknown".
		/// </summary>
		public static string GetEntityTypeString( EntityType type )
		{
			switch ( type )
			{
				case EntityType.File:
					return "File";

				case EntityType.Folder:
					return "Folder";

				case EntityType.Project:
					return "Job";

				case EntityType.Contact:
					return "Contact";

				case EntityType.Task:
					return "Task";

                case EntityType.TDProject:
                    return "oblazo Model Project";
			}
			return "Unknown";
		}
	}
	
	
	/// <summary>
	/// KnownType lets an EntityTypeServerReport be sent where a ServerReport is declared. The
	/// initializers for category and is_visible apply only to objects built with new.
	/// DataContractSerializer does not run them when deserializing, so a payload lacking those
	/// members leaves null and false.
	/// </summary>
	[DataContract]
	[KnownType( typeof( EntityTypeServerReport ) )]
	public class ServerReport
	{
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public string category = "General";
		[DataMember]
		public Guid report_guid;
		[DataMember]
		public bool is_visible = true;
		[DataMember]
		public List<string> extensions;
	}

	[DataContract]
	public class EntityTypeServerReport : ServerReport
	{
		[DataMember]
		public EntityType entity_type;
	}

	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class ServerReportLibrary
	{
		[DataMember]
		public EntityID id;

		[DataMember]
		public string name;

		[DataMember]
		public EntityID user_id;

		[DataMember]
		public DateTime date_time;

		[DataMember]
		public bool active;

		[DataMember]
		public Guid guid;
	}

	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class ServerScriptLibrary
	{
		[DataMember]
		public EntityID id;

		[DataMember]
		public string name;

		[DataMember]
		public EntityID user_id;

		[DataMember]
		public DateTime date_time;

		[DataMember]
		public bool active;

		[DataMember]
		public Guid guid = Guid.Empty;
	}

	// This class will be used to provide info about managed folder change history.
	[DataContract]
	public class ManagedFolderChange
	{
		[DataMember]
		public EntityID folder_change_id;
		[DataMember]
		public EntityID folder_id;
		[DataMember]
		public DateTime change_time;
		[DataMember]
		public EntityID changed_by_id;
		[DataMember]
		public string change_description;
		[DataMember]
		public FolderState folder_state;
		/// <summary>
		/// -1 is set only when the object is constructed in code. A deserialized instance without a
		/// version member gets 0.
		/// </summary>
		[DataMember]
		public int version = -1;
	}
}
