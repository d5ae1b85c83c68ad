using System;
using System.Collections.Generic;

namespace Contracts.CAD
{
    /// <summary>
    /// Helper class for CAD operations
    /// </summary>
    public static class CADHelper
    {
        public static HashSet<string> GetCADExtensions()
        {
            // Builds a new set on every call, so callers may change it freely. Lookups ignore
            // case, so ".DWG" matches.
            return new HashSet<string>(StringComparer.CurrentCultureIgnoreCase) { ".dwg", ".dwt" };
        }
    }
}
