/*
 * Bundles the inputs for generating an issue transmittal, including a delegate that builds the
 * transmittal name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Contracts.Databases;

namespace Contracts.Data
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class IssueTransmittalGeneratorParameters
    {
        public IssuedFileSet IssuedFileSet { get; set; }

        public IssuedFileSetIssueDetails IssueDetails { get; set; }

        public string FolderPath { get; set; }

        public Func<string, IssuedFileSetIssueDetails, IssuedFileSet, IDatabase, Dictionary<string, object>, string> GetTransmittalNameFunc { get; set; }

        public List<FileInfo> ReferencedFiles { get; set; }

        /// <summary>
        /// Kept apart from ReferencedFiles; nothing here keeps the flag and the list in agreement,
        /// so callers set both.
        /// </summary>
        public bool AreReferencedFilesSet { get; set; }

        public bool UseOriginalFileNames { get; set; }
    }
}
