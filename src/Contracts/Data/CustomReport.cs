/*
 * Builds XML report files on top of a common header. The constructor fills the application
 * metadata in Parameters. GenerateReport has Report.BeginReportDocument write that metadata and
 * return an empty report element, lets the subclass fill that element, and saves the document.
 */
namespace Contracts.Data
{
	using System;

	using System.ComponentModel;
	using System.Xml;

	using System.Reflection;

	using ZetaLongPaths;

	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public abstract class CustomReport
	{
		public CustomReport(SimpleReportType report)
		{
			// Set defaults
			Parameters = new ReportParameters();		
			ReportApplicationData app = Parameters.MetaData.Application;
			app.Application = "oblazo Synergy";
			// The version comes from the concrete subclass's assembly, but the path and last-write
			// time come from the assembly that defines CustomReport. The two differ when a
			// subclass lives in another assembly.
			string build = this.GetType().Assembly.GetName().Version.ToString();
			Assembly assembly = typeof(CustomReport).Assembly;
			DateTime build_date = ZlpIOHelper.GetFileLastWriteTime( assembly.Location );
			app.ApplicationBuild = build;
			app.ApplicationDateUTC = build_date.ToUniversalTime();
			app.ApplicationPath = assembly.Location;
			app.Manufacturer = "Example Vendor";
			app.ManufacturerURL = new Uri( "https://www.vendor.example/" );
			app.Name = "oblazo Synergy";
		}
		
		public void GenerateReport( string xml_file, string server_name )
		{
			var doc = new XmlDocument();
			var report_node = Report.BeginReportDocument(doc, Parameters, server_name);
			DoGenerateReport( doc, report_node );
			doc.Save( xml_file );
		}

		protected abstract void DoGenerateReport( XmlDocument doc, XmlElement report_root_node );
		
		[Browsable(false)]
		public ReportParameters Parameters { get; private set; }
	}
}
