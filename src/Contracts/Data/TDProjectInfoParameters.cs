/*
 * A plain bag of fields for a project's identity, type, map file, customisation mode and folder.
 */
using System;
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TDProjectInfoParameters
    {
        public EntityID td_proj_id;

        public String project_name;

        public TDProjectType proj_type;

        public EntityID project_id;

        /// <summary>
        /// Starts null until a caller assigns a map file.
        /// </summary>
        public EntityID map_file = null;

        public TDProjectMapFileMode map_file_mode;

        public TDCustomisationMode customisation_mode;

        public bool use_old_shares_when_disconnected;

        public EntityID folder_id;

        public TDProjectVersion version;
    }
}
