/*
 * Describes model projects and the helpers that inspect and process their databases.
 * TDProjectVersionDetails is a field attribute carrying a version's name, version string and
 * whether it can be created. TDProjectInfo is the serializable project record, with a Clone that
 * also copies its nested check-out, lock and attribute objects, and TDProjectHistory records one
 * change. TDProjectVersionHelper reads a database version from the header of a project file and
 * launches an external tool executable chosen by version number.
 */
namespace Contracts.Data
{
	using System;
	using System.Collections.Generic;

	using System.Xml.XPath;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.Reflection;

	using System.Linq;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using System.Dynamic;

	using Contracts.IO;
	using Contracts.Expressions.Properties;

	using ZetaLongPaths;

	[AttributeUsage( AttributeTargets.Field )]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	[DataContract]
	public class TDProjectVersionDetails : Attribute
	{
		[DataMember]
		public string VersionNum
		{
			get;
			set;
		}

		[DataMember]
		public string Name
		{
			get;
			set;
		}

		[DataMember]
		public bool CanCreate
		{
			get;
			set;
		}

		/// <summary>
		/// The name comes first and the version string second, e.g. ("Model", "1300", true).
		/// </summary>
		public TDProjectVersionDetails( string name, string v, bool can_create )
		{
			VersionNum = v;
			Name = name;
			CanCreate = can_create;
		}
	}

	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class TDProjectInfo : ISynergyEntity, IHasAttributes, IImportTarget, ICloneable
	{
		[DataMember]
		[PropertyExpression( "ID" )]
		public EntityID id { get; set; }

		[DataMember]
		[PropertyExpression( "Name" )]
		public string name;

		[DataMember]
		public string location;

		[DataMember]
		[PropertyExpression( "Version" )]
		public int version;

		/// <summary>
		/// oblazo Model database version number.
		/// </summary>
		[DataMember]
		[PropertyExpression( "TDModelDBVersion" )]
		public int project_version;

		[DataMember]
		public TDProjectType type;

		[DataMember]
		[PropertyExpression( "ParentJob",   ReturnAs = typeof(ProjectInfo) )]
		public EntityID parent_project_id;

		[DataMember]
		[PropertyExpression( "ParentFolder", ReturnAs = typeof(ProjectFolder) )]
		public EntityID parent_folder_id;

		[DataMember]
		public string cosmetic_path;

		[DataMember]
		public string direct_path;

		[DataMember]
		public LockInfo lock_info;

		[DataMember]
		public bool is_locked;

		[DataMember]
		[PropertyExpression( "CreatedBy", ReturnAs=typeof(ContactInfo) )]
		public EntityID created_by_id;

		[DataMember]
		[PropertyExpression( "CreatedDate" )]
		public DateTime created_on;

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public List<AttributeInfo> attributes
		{
			get;
			set;
		}

		[DataMember]
		[PropertyExpression( "CheckOut" )]
		public CheckOutInfo check_out_info;

		[DataMember]
		public EntityID map_file_id;

		[DataMember]
		public TDProjectMapFileMode map_file_mode;

		[DataMember]
		public bool inherits_file_attributes;

		[DataMember]
		public TDCustomisationMode customisation_mode;

		[DataMember]
		public bool use_old_shares_when_disconnected;

		/// <summary>
		/// Fixed at EntityType.TDProject for every instance, independent of the type field, which
		/// holds a TDProjectType.
		/// </summary>
		public EntityType Type { get { return EntityType.TDProject; } }

		public string CleanName
		{
			// name must be non-null. Spaces become underscores, e.g. "Site Model" gives
			// "Site_Model".
			get { return name.Replace( " ", "_" ); }
		}

		public object Clone()
		{
			// check_out_info and lock_info are cloned through their own Clone, and attributes gets
			// a new list of Copy results. A null in any of these stays null, and all other members
			// are assigned directly.
			var clone = new TDProjectInfo
			{
				check_out_info = check_out_info != null ? check_out_info.Clone() as CheckOutInfo : null,
				cosmetic_path = cosmetic_path,
				created_by_id = created_by_id,
				customisation_mode = customisation_mode,
				direct_path = direct_path,
				folder_id = folder_id,
				id = id,
				inherits_file_attributes = inherits_file_attributes,
				is_locked = is_locked,
				location = location,
				created_on = created_on,
				lock_info = lock_info != null ? lock_info.Clone() as LockInfo : null,
				map_file_id = map_file_id,
				map_file_mode = map_file_mode,
				name = name,
				parent_folder_id = parent_folder_id,
				parent_project_id = parent_project_id,
				project_version = project_version,
				type = type,
				version = version,
				use_old_shares_when_disconnected = use_old_shares_when_disconnected,
                attributes = attributes?.Select( x => x.Copy() ).ToList()
			};
            return clone;
		}
	}

	// This class will be used to provide info about oblazo Model project history.
	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class TDProjectHistory
	{
		[DataMember]
		public EntityID change_id;
		[DataMember]
		public ContactInfo contact_info;
		[DataMember]
		public string change_description;
		[DataMember]
		public DateTime change_date;
		[DataMember]
		public TDProjectChangeType change_type;
		[DataMember]
		public long version;
	}

	public class TDProjectVersionHelper
	{
		/// <summary>
		/// This is the maximum supported version of oblazo Model project database.
		/// It is an internal detail of the database format changes, so we can detect when a db needs to be updated
		/// for us to use it.
		/// </summary>
		public const int MAX_SUPPORTED_VERSION = 1427;

		public static void RunTDProjectTool( int version, string args )
		{
			// The tool is looked for next to the entry assembly. When a lookup returns null, it
			// falls back to the executing assembly and then to the assembly defining this class.
			Assembly assembly = Assembly.GetEntryAssembly();

			if ( assembly == null )
				assembly = Assembly.GetExecutingAssembly();

			// On linux, executing assembly is mysteriously null.
			if ( assembly == null )
				assembly = typeof( TDProjectVersionHelper ).Assembly;

			string dir = Path.GetDirectoryName( assembly.Location );
			string fileName = Path.Combine( dir, "TDPCreator" );

			if ( version > 1020 )
			{
				// TDPCreator.exe (for 10.2 and below)
				// TDPCreator<dbversion>.exe above that - e.g. TDPCreator1021.exe, TDPCreator1300.exe, TDPCreator1427.exe
				fileName += version.ToString();
			}
			fileName += ".exe";

			// A missing executable throws before any process starts, and the message names the
			// requested version.
			if ( !ZlpIOHelper.FileExists( fileName ) )
			{
				throw new Exception( string.Format( "Unable to find oblazo Model project tool for associated project version {0}", version ) );
			}

			// The process runs hidden and without the shell, and the call blocks until it exits.
			// Disposing the Process only releases its handle.
			var cmd_args = new ProcessStartInfo( fileName, args );

			using ( var proc = new Process() )
			{
				proc.StartInfo = cmd_args;
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				proc.StartInfo.UseShellExecute = false;
				proc.Start();
				proc.WaitForExit();
			}
		}

		/// <summary>
		/// Returns -1 when no project file is found. A path that is neither an existing file nor
		/// ends in \project is treated as a folder, and "project" is appended before the second
		/// check.
		/// </summary>
		public static int GetTDProjectVersion( string proj_path )
		{
			string probe = proj_path;

			if ( !ZlpIOHelper.FileExists( probe ) && !probe.EndsWith( "\\project" ) )
				probe = Path.Combine( probe, "project" );

			if ( !ZlpIOHelper.FileExists( probe ) )
				return -1;

			int result;

			using ( System.IO.FileStream file = File.OpenRead( probe ) )
			{
				byte[] buffer = new byte[ 4 ];

				// Pull out 'hash' (4 bytes)
				file.Read( buffer, 0, 4 );

				// The first four bytes are read in the host's byte order. A negative value is
				// taken to mean the file uses the other order, so the bytes are reversed, and the
				// same reversal is then applied to the header size.
				bool swap_endian = false;

				int hash = BitConverter.ToInt32( buffer, 0 );

				if ( hash < 0 )
				{
					Array.Reverse( buffer );
					swap_endian = true;
					hash = BitConverter.ToInt32( buffer, 0 );
				}

				// Header size is next
				file.Read( buffer, 0, 4 );

				if ( swap_endian )
					Array.Reverse( buffer );

				int header = BitConverter.ToInt32( buffer, 0 );

				// The result is the sum of the two header values, e.g. a first value of 100 and a
				// header size of 20 give 120.
				result = hash + header;
			}

			return result;
		}

	}
}
