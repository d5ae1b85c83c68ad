/*
 * Per-document handler contract. CanHandle tests a file and Open loads it, after which the object
 * reports or changes the document's references, attributes, placeholders, layouts and plot
 * devices. The save calls are split into BeginSave, EndSave with a target file, and CancelSave.
 * The Can methods let callers check which features a given implementation supports before using
 * them, and being IDisposable, the object is disposed by its owner.
 */
using System;
using System.Collections.Generic;
using Contracts.Responses;
using Contracts.Data;
using System.Reflection;

namespace Contracts.DocManagement
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IDocManager : IDisposable
    {
        void BeginSave();

        OperationResponse Open(string file_name, string file, bool read_only, bool index_only);

        /// <returns>True if on Cancel, should only stay open if data has been changed (added/removed only)</returns>
        bool FindReferences();

        /// <summary>
        /// Failure is reported through the bool result together with the error_message out
        /// parameter.
        /// </summary>
        bool CreateFile(string file, out string error_message);

        /// <summary>
        /// The out parameter ref_original hands a flag about the original file back to the caller.
        /// </summary>
        void CreateFileFrom(string target_file, EntityID original_id, out bool ref_original);
        void CreateLINZTiffFrom(String new_file);
        void CreateCSV(String new_file);

        void EndSave(String file);
        void CancelSave();

        bool CanHandle(string file);

        List<EmbeddedFileAttribute> FindAttributes();

        List<DocType> GetAvailableTypes(string extension);

        DocumentType GetDocumentType();

        List<string> GetPlaceHolders();
        List<string> GetReferences();
        IDictionary<string, object> GetStandardAttributes();

        List<DocReference> GetUnmanagedReferences();

        /// <summary>
        /// Keys are reference strings and values the EntityIDs they are mapped to.
        /// </summary>
        void ManageReferences(Dictionary<string, EntityID> ref_updates);
        /// <summary>
        /// Both substitution methods report success as a bool and return a message through
        /// err_message.
        /// </summary>
        bool SubstituteAttributePlaceholders(List<FilePlaceHolder> attrib_place_holders, out string err_message);
        bool SubstitutePlainTextPlaceholders(Dictionary<string, string> place_holders, out string err_message);

        void UpdateAttributes(Dictionary<string, string> name_values);
        void UpdateAttributes(List<EmbeddedFileAttribute> attribs);

        void UpdateCADBlockAttributes(List<EmbeddedFileAttribute> attribs);

        /// <summary>
        /// References are grouped by ReferenceType, and the HashSet drops duplicate names within
        /// each group.
        /// </summary>
        void RemoveReferences(Dictionary<ReferenceType, HashSet<string>> refs_to_remove);

        List<DocLayoutReference> GetLayouts();
        Dictionary<string, Dictionary<string, string>> GetPlotDevices();
        void UpdateReferencedFiles(Dictionary<string, string> resolved_refs);

        string CreateIndexableFile();

        DocumentSpecificData GetDocumentSpecificData();

        bool CanSupportReferences();
        bool CanCreateFileFrom();
        bool CanSupportManagedAttributes();
        bool CanProvideStandardAttributes();

        void CADPublish(string output_file, Dictionary<string, string> layout_names,
            string plot_style_directory, CADPublishSettings custom_settings);

        void MergeFiles(List<string> files, string output_file);
    }
}
