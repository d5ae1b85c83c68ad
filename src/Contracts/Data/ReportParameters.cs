/*
 * Groups the optional switches that shape a report run. One ReportParameters object owns a
 * sub-object for each subject (files, tasks, TD projects, projects, companies, contacts), plus
 * metadata about the calling application. The constructors build every sub-object up front and the
 * setters are private, so callers can change flags but cannot replace or null a sub-object.
 * DefaultValue attributes only describe defaults to tools such as serializers or designers and
 * assign nothing, so a new object's booleans are false simply because that is the CLR default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

// Disable visibility warning, probably safe
#pragma warning disable 3016

namespace Contracts.Data {
	/// <summary>
	/// Represents the additional parameters for the running a report.
	/// Must default to optional in all cases.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ReportParameters {

		/// <summary>
		/// All seven children are created here, and the private setters mean no code outside this
		/// class can later swap them. Consumers can therefore dereference any of them on a fresh
		/// instance without a null check.
		/// </summary>
		public ReportParameters() {
			FileParameters = new FileReportParameters();
			TaskParameters = new TaskReportParameters();
			TDProjectParameters = new TDProjectReportParameters();
			ProjectParameters = new ProjectReportParameters();
			CompanyParameters = new CompanyReportParameters();
			ContactParameters = new ContactReportParameters();
			MetaData = new ReportMetaData();
		}
		public FileReportParameters FileParameters {
			get;
			private set;
		}

		public TaskReportParameters TaskParameters {
			get;
			private set;
		}

		public ReportMetaData MetaData {
			get;
			private set;
		}

		public TDProjectReportParameters TDProjectParameters {
			get;
			private set;
		}

		public ProjectReportParameters ProjectParameters {
			get;
			private set;
		}

		public CompanyReportParameters CompanyParameters {
			get;
			private set;
		}

		public ContactReportParameters ContactParameters {
			get;
			private set;
		}


	}

	/// <summary>
	/// Task Attribute report parameters
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class TaskReportParameters {

		[DefaultValue(false)]
		public bool IncludeDependencies { get; set; }

		[DefaultValue(false)]
		public bool IncludeAssociations { get; set; }

		[DefaultValue(false)]
		public bool IncludeAttributes { get; set; }

		[DefaultValue(false)]
		public bool IncludeReminders { get; set; }

		[DefaultValue(false)]
		public bool IncludeHistory { get; set; }

		/// <summary>
		/// DefaultValue records NoNotes for tools but does not assign it, so an unset property
		/// holds the enum's zero value.
		/// </summary>
		[DefaultValue(NoteMode.NoNotes)]
		public NoteMode IncludeNotes { get; set; }
	}

	/// <summary>
	/// Company Reporting parameters
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class CompanyReportParameters {
		[DefaultValue(false)]
		public Boolean IncludeStaff { get; set; }

		[DefaultValue(false)]
		public Boolean IncludeInactive { get; set; }
	}

	/// <summary>
	/// Contact Report parameters
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ContactReportParameters {
		[DefaultValue(false)]
		public Boolean IncludeCompanies { get; set; }
	}

	/// <summary>
	/// TD Project Report parameters, by default, all are false.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class TDProjectReportParameters {
		[DefaultValue(false)]
		public bool IncludeAssociations { get; set; }

		[DefaultValue(false)]
		public bool IncludeAttributes { get; set; }

		[DefaultValue(false)]
		public bool IncludeHistory { get; set; }
	}

	/// <summary>
	/// File Attribute Report Parameters
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FileReportParameters {

		[DefaultValue(false)]
		public bool IncludeInheritedAttributeValues { get; set; }

		[DefaultValue(false)]
		public bool IncludeReferences { get; set; }

		[DefaultValue(false)]
		public bool IncludeAssociations { get; set; }

		/// <summary>
		/// As with tasks, this attribute does not set the value, so a fresh instance holds the
		/// enum's zero value.
		/// </summary>
		[DefaultValue(NoteMode.NoNotes)]
		public NoteMode IncludeNotes { get; set; }

		[DefaultValue(false)]
		public bool IncludeHistory { get; set; }
	}

	/// <summary>
	/// MetaData
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ReportMetaData {

		/// <summary>
		/// Application is created eagerly so that MetaData.Application is non-null on a freshly
		/// built ReportParameters.
		/// </summary>
		public ReportMetaData() {
			Application = new ReportApplicationData();
		}

		public ReportApplicationData Application {
			get;
			private set;
		}
	}

	/// <summary>
	/// Application data for MetaData element
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ReportApplicationData {

		public String Name {
			get;
			set;
		}

		public String Manufacturer {
			get;
			set;
		}

		/// <summary>
		/// Typed as Uri, so a caller must construct a valid Uri before assigning it here.
		/// </summary>
		public Uri ManufacturerURL {
			get;
			set;
		}

		public String Application {
			get;
			set;
		}

		public String ApplicationBuild {
			get;
			set;
		}

		public String ApplicationPath {
			get;
			set;
		}

		public DateTime ApplicationDateUTC {
			get;
			set;
		}
	}

	/// <summary>
	/// Project Report Parameters
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ProjectReportParameters {
		[DefaultValue(false)]
		public bool IncludeAttributes {
			get;
			set;
		}

		[DefaultValue(false)]
		public bool IncludeCreatedBy {
			get;
			set;
		}

		[DefaultValue(false)]
		public bool IncludeAssociations {
			get;
			set;
		}

		/// <summary>
		/// Unlike the other members, this has no default and no initializer, so it stays null until
		/// a caller assigns a list.
		/// </summary>
		public List<EntityID> AttributeRestriction {
			get;
			set;
		}
	}
}
