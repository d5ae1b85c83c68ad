/*
 * Builds a fixed, in-memory catalogue of the placeholder variables that each email template may
 * contain, and hands out copies of it by template name. The static constructor fills one shared
 * dictionary through a chain of private registration helpers: typed entries first, then the
 * untyped legacy entries, so for any template the typed names come before the legacy ones. Shared
 * helpers add the same variable groups to several templates. GetVariables copies a template's list
 * and appends nine entries that every template gets. The small marker classes serve as the
 * registered types of table-like variables, and the last class is a data-contract record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Data
{
    public static class EmailTemplateVariables
    {
        /// <summary>
        /// One catalogue entry. Typed entries come from the five-argument RegisterVariable and
        /// legacy entries from the three-argument overload; GetVariables also builds nine of them
        /// directly.
        /// </summary>
        public class TemplateVariable
        {
            /// <summary>
            /// Stored with its braces, exactly as registered, for example "{JobName}"; nothing
            /// strips or checks them.
            /// </summary>
            public string name;         // The name of the variable
            /// <summary>
            /// Free text copied straight from the registration call.
            /// </summary>
            public string description; 
            public bool legacy;         // Whether or not this is the legacy string type
            /// <summary>
            /// Left null by the legacy overload of RegisterVariable, so a consumer has to test
            /// legacy before it reads this.
            /// </summary>
            public Type type;           // If not legacy, the type associated with the item
            /// <summary>
            /// Legacy entries never set this, so it keeps the default false; a caller that reads it
            /// without checking legacy sees false for every legacy name.
            /// </summary>
            public bool is_primitive;   // If the item is primitive (i.e. directly drop-able)

            /// <summary>
            /// Every instance is filled by an object initializer, so any field the initializer
            /// leaves out keeps its default (null or false).
            /// </summary>
            public TemplateVariable()
            {

            }
        }

        /// <summary>
        /// Maps a template name to its variables in registration order. Keys use the default
        /// case-sensitive string comparison, so "NewFile" and "newfile" would be separate
        /// templates. Only the private registration helpers add to it, and they are reached only
        /// from the static constructor, so after type initialisation the contents do not change.
        /// </summary>
        private static Dictionary<string, List<TemplateVariable>> _vars;

        /// <summary>
        /// Runs once, before the first use of GetVariables. The dictionary must exist before
        /// RegisterVariables runs, because every RegisterVariable call reads and writes _vars and
        /// would throw on a null field.
        /// </summary>
        static EmailTemplateVariables()
        {
            _vars = new Dictionary<string, List<TemplateVariable>>();
            // Fills typed entries and ends by calling RegisterLegacyVariables. That is why the
            // legacy names of a template sit after its typed names in the lists that GetVariables
            // returns.
            RegisterVariables();
        }

        /// <summary>
        /// Registers the untyped names through the three-argument overload only, so each entry here
        /// has legacy true and a null type. It runs last. A template that already has typed entries
        /// gets these appended to the same list, and one that had none gets a new list.
        /// </summary>
        private static void RegisterLegacyVariables()
        {
            RegisterVariable("EntityRequested", "{JobName}", "The name of the job this entity is in");
            RegisterVariable("EntityRequested", "{Path}", "The path to the entity");
            RegisterVariable("EntityRequested", "{ContactName}", "The name of the contact requesting an entity");

            RegisterVariable("FileCheckoutCancelled", "{JobName}", "The name of the job");
            RegisterVariable("FileCheckoutCancelled", "{FileName}", "The name of the file");
            RegisterVariable("FileCheckoutCancelled", "{ContactName}", "The name of the contact cancelling the check out");

            RegisterVariable("FolderCheckoutCancelled", "{Name}", "The name of the folder");
            RegisterVariable("FolderCheckoutCancelled", "{ContactName}", "The name of the contact cancelling the check out");
            RegisterVariable("FolderCheckoutCancelled", "{Path}", "The path to the folder");

            RegisterVariable("FolderCheckedOut", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("FolderCheckedOut", "{JobName}", "The name of the job");
            RegisterVariable("FolderCheckedOut", "{Path}", "The full path to the folder");

            RegisterVariable("FolderCheckedIn", "{Name}", "The name of folder");
            RegisterVariable("FolderCheckedIn", "{Path}", "The full path to the folder");
            RegisterVariable("FolderCheckedIn", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("FolderCheckedIn", "{JobName}", "The name of the job");

            // FilesCheckedIn and NewFiles have a single legacy name each; their file details come
            // from the typed {FilesList} entries.
            RegisterVariable("FilesCheckedIn", "{ContactName}", "The name of the contact checking the files in");

            RegisterVariable("NewFiles", "{ContactName}", "The name of the contact adding the files");

            RegisterVariable("NewFile", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("NewFile", "{JobName}", "The name of the job");
            RegisterVariable("NewFile", "{FileName}", "The name of a file being added out");
            RegisterVariable("NewFile", "{FolderPath}", "The path to the folder containing the file");

            RegisterVariable("FileCopied", "{FileName}", "The name of a file being copied");
            RegisterVariable("FileCopied", "{FolderPath}", "The path to the folder containing the file");
            RegisterVariable("FileCopied", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("FileCopied", "{JobName}", "The name of the job");
            RegisterVariable("FileCopied", "{FromFolderPath}", "The path to the folder where the file was copied from");
            RegisterVariable("FileCopied", "{FromJobName}", "The name of the job where the file was copied from");

            RegisterVariable("FileMoved", "{FileName}", "The name of a file being moved");
            RegisterVariable("FileMoved", "{FolderPath}", "The path to the folder containing the file");
            RegisterVariable("FileMoved", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("FileMoved", "{JobName}", "The name of the job");
            RegisterVariable("FileMoved", "{FromFolderPath}", "The path to the folder where the file was moved from");
            RegisterVariable("FileMoved", "{FromJobName}", "The name of the job where the file was moved from");

            RegisterVariable("FileCheckedOut", "{FileName}", "The name of a file being checked out");
            RegisterVariable("FileCheckedOut", "{FolderPath}", "The path to the folder containing the file");
            RegisterVariable("FileCheckedOut", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("FileCheckedOut", "{JobName}", "The name of the job");

            RegisterVariable("NewFolder", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("NewFolder", "{JobName}", "The name of the job");

            // The three model templates get the same three legacy names. Their typed entries use
            // {TDProject} instead of {Path}.
            RegisterVariable("TDModelCheckedIn", "{Path}", "The full path to the oblazo Model Project");
            RegisterVariable("TDModelCheckedIn", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("TDModelCheckedIn", "{JobName}", "The name of the job");
            RegisterVariable("TDModelCreated", "{Path}", "The full path to the oblazo Model Project");
            RegisterVariable("TDModelCreated", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("TDModelCreated", "{JobName}", "The name of the job");
            RegisterVariable("TDModelCheckedOut", "{Path}", "The full path to the oblazo Model Project");
            RegisterVariable("TDModelCheckedOut", "{ContactName}", "The name of the contact performing the operation");
            RegisterVariable("TDModelCheckedOut", "{JobName}", "The name of the job");

            RegisterVariable("NewNote", "{ContactName}", "The name of the person who added the note");

            RegisterVariable("NewForumPost", "{JobName}", "The name of the job");
            RegisterVariable("NewForumPost", "{PosterName}", "The name of the poster");

            RegisterVariable("ForumTopicNotification", "{JobName}", "The name of the job");
            RegisterVariable("ForumTopicNotification", "{NotifierName}", "The name of the notifier");

            RegisterVariable("TaskChangeUserNotification", "{TaskName}", "The name of the task");
            RegisterVariable("TaskChangeUserNotification", "{ContactName}", "The name of the contact that changed the task");
            RegisterVariable("TaskChangeUserNotification", "{JobName}", "The name of the job");

            RegisterVariable("FileChangeUserNotification", "{ContactName}", "The name of the contact that changed the files");
            RegisterVariable("FileChangeUserNotification", "{JobName}", "The name of the job");

            // These five legacy names are added only to IssuedFiles. The receipt templates get
            // their own, longer legacy set from RegisterIssueReceiptVariables.
            RegisterVariable("IssuedFiles", "{DateIssued}", "The date the files were issued");
            RegisterVariable("IssuedFiles", "{AdditionalNote}", "Any additional note sent with the issue");
            RegisterVariable("IssuedFiles", "{JobName}", "The name of the job the data was issued from");
            RegisterVariable("IssuedFiles", "{IssuedBy}", "The name of the issuer");
            RegisterVariable("IssuedFiles", "{IssuedByEmail}", "The email address of the issuer");

            RegisterVariable("WebFileDropInvitation", "{JobName}", "The name of the job where the web file drop folder locates.");

            RegisterVariable("PublishedFileWithPassword", "{JobName}", "The name of the job.");

            RegisterVariable("WebFileDropNotification", "{JobName}", "The name of the job where the web file drop folder locates.");
        }

        /// <summary>
        /// Registers typed variables in groups, one template after another, using the shared
        /// helpers for task, issue and receipt templates, and then finishes with the legacy set.
        /// Calling it more than once would append every entry a second time, because
        /// RegisterVariable never checks for a name that is already there.
        /// </summary>
        private static void RegisterVariables()
        {
            // Entries flagged false carry an object type such as ContactInfo. Entries flagged true
            // carry string, DateTime, int or the FileTable marker.
            RegisterVariable("EntityRequested", "{Contact}", "Details about the contact requesting the entity", typeof(ContactInfo), false);
            RegisterVariable("EntityRequested", "{CheckedOutSince}", "When the entity was checked out", typeof(DateTime), true);
            RegisterVariable("EntityRequested", "{Reason}", "A reason given as to why the user wants the entity", typeof(string), true);
            RegisterVariable("EntityRequested", "{EntityType}", "The type of entity - File, Folder, etc", typeof(string), true);
            RegisterVariable("EntityRequested", "{Entity}", "The entity itself", typeof(ISynergyEntity), false);
            RegisterVariable("EntityRequested", "{Link}", "The link to the entity", typeof(string), true);

            RegisterVariable("FileCheckoutCancelled", "{Path}", "The path to the file", typeof(string), true);
            RegisterVariable("FileCheckoutCancelled", "{Link}", "The link to the file", typeof(string), true);
            RegisterVariable("FileCheckoutCancelled", "{Job}", "The details of the job", typeof(ProjectInfo), false);
            RegisterVariable("FileCheckoutCancelled", "{File}", "The details of the file", typeof(FileInfo), false);
            RegisterVariable("FileCheckoutCancelled", "{Contact}", "The details of the contact cancelling the check out", typeof(ContactInfo), false);

            RegisterVariable("FolderCheckoutCancelled", "{Link}", "The link to the folder", typeof(string), true);
            RegisterVariable("FolderCheckoutCancelled", "{Job}", "The details of the job", typeof(ProjectInfo), false);
            RegisterVariable("FolderCheckoutCancelled", "{Folder}", "The details of the folder", typeof(ProjectFolder), false);
            RegisterVariable("FolderCheckoutCancelled", "{Contact}", "The details of the contact cancelling the check out", typeof(ContactInfo), false);

            RegisterVariable("FolderCheckedOut", "{Link}", "The link to the folder", typeof(string), true);
            RegisterVariable("FolderCheckedOut", "{Contact}", "The details of the contact performing the operation", typeof(ContactInfo), false);
            RegisterVariable("FolderCheckedOut", "{Folder}", "The details of the job", typeof(ProjectFolder), false);
            RegisterVariable("FolderCheckedOut", "{Job}", "The details of the job", typeof(ProjectInfo), false);

            RegisterVariable("FolderCheckedIn", "{Link}", "The link to the folder", typeof(string), true);
            RegisterVariable("FolderCheckedIn", "{Folder}", "The details of the folder", typeof(ProjectFolder), false);
            RegisterVariable("FolderCheckedIn", "{Job}", "The details of the job", typeof(ProjectInfo), false);
            RegisterVariable("FolderCheckedIn", "{Contact}", "The details of the contact performing the operation", typeof(ContactInfo), false);
            RegisterVariable("FolderCheckedIn", "{Description}", "The description of the operation", typeof(string), true);

            // DependentTaskItemClosed gets the editor variables but no {Days}. With (false, true),
            // RegisterTaskVariables adds 7 typed and 11 legacy names, 18 in all.
            String[] template_names = { "DependentTaskItemClosed" };
            foreach(String name in template_names)
                RegisterTaskVariables(name, false, true);

            // The start-and-due reminders get {Days} and no editor variables. With (true, false),
            // each of these five templates gets 7 typed and 10 legacy names, 17 in all.
            template_names = new String[] { "TaskDueToStart", "TaskItemReminderDueDateFuture", "TaskItemReminderDueDatePast", "TaskItemReminderStartDatePast", "TaskItemReminderStartDateFuture" };
            foreach (String name in template_names)
                RegisterTaskVariables(name, true, false);

            // Neither flag is set, so NewTaskItemCreated gets only the 6 base typed names and the
            // 10 legacy names, 16 in all.
            template_names = new String[] { "NewTaskItemCreated" };
            foreach (String name in template_names)
                RegisterTaskVariables(name, false, false);

            // Same flags as DependentTaskItemClosed, so TaskItemUpdated also ends up with 18 task
            // entries.
            template_names = new String[] { "TaskItemUpdated" };
            foreach (String name in template_names)
                RegisterTaskVariables(name, false, true);

            // {FilesList} is registered with the FileTable marker and flagged primitive even
            // though FileTable has no data. Every {FilesList} registration here and in
            // RegisterIssueReceiptVariables follows the same pattern.
            RegisterVariable("FilesCheckedIn", "{FilesList}", "The list of files being checked in", typeof(FileTable), true);
            RegisterVariable("FilesCheckedIn", "{Contact}", "The details of the contact checking the files in", typeof(ContactInfo), false);
            RegisterVariable("FilesCheckedIn", "{Description}", "The description of the operation", typeof(string), true);

            RegisterVariable("NewFiles", "{FilesList}", "The list of files being added", typeof(FileTable), true);
            RegisterVariable("NewFiles", "{Contact}", "The details of the contact", typeof(ContactInfo), false);

            RegisterVariable("NewFile", "{File}", "Details about the file being added", typeof(FileInfo), false);
            RegisterVariable("NewFile", "{Job}", "Details about the job the file was added to", typeof(ProjectInfo), false);
            RegisterVariable("NewFile", "{Contact}", "Details about the contact adding the file", typeof(ContactInfo), false);
            RegisterVariable("NewFile", "{Link}", "The link to the file", typeof(string), true);
            RegisterVariable("NewFile", "{Path}", "The full path to the file", typeof(string), true);

            RegisterVariable("FileCopied", "{File}", "The file being copied", typeof(FileInfo), false);
            RegisterVariable("FileCopied", "{Contact}", "The details of the contact copying the file", typeof(ContactInfo), false);
            RegisterVariable("FileCopied", "{OldFolder}", "The details of the folder the file came from", typeof(ProjectFolder), false);
            RegisterVariable("FileCopied", "{Link}", "The link to the file", typeof(string), true);
            RegisterVariable("FileCopied", "{Path}", "The full path to the file", typeof(string), true);

            RegisterVariable("FileMoved", "{File}", "The file being copied", typeof(FileInfo), false);
            RegisterVariable("FileMoved", "{Contact}", "The details of the contact moving the file", typeof(ContactInfo), false);
            RegisterVariable("FileMoved", "{OldFolder}", "The details of the folder the file came from", typeof(ProjectFolder), false);
            RegisterVariable("FileMoved", "{Link}", "The link to the file", typeof(string), true);
            RegisterVariable("FileMoved", "{Path}", "The full path to the file", typeof(string), true);

            RegisterVariable("FileCheckedOut", "{File}", "The details of the file", typeof(FileInfo), false);
            RegisterVariable("FileCheckedOut", "{Contact}", "The details of the contact doing the check out", typeof(ContactInfo), false);
            RegisterVariable("FileCheckedOut", "{Link}", "The link to the file", typeof(string), true);
            RegisterVariable("FileCheckedOut", "{Path}", "The full path to the file", typeof(string), true);

            RegisterVariable("NewFolder", "{Link}", "The link to the folder", typeof(string), true);
            RegisterVariable("NewFolder", "{Path}", "The full path to the folder", typeof(string), true);
            RegisterVariable("NewFolder", "{Folder}", "The details of the new folder", typeof(ProjectFolder), false);

            RegisterVariable("TDModelCheckedIn", "{TDProject}", "The details of the project being checked in", typeof(TDProjectInfo), false);
            RegisterVariable("TDModelCheckedIn", "{Link}", "The link to the oblazo Model Project", typeof(string), true);
            RegisterVariable("TDModelCheckedIn", "{Contact}", "The contact performing the operation", typeof(ContactInfo), false);
            RegisterVariable("TDModelCheckedIn", "{Description}", "The description of the operation", typeof(string), true);

            RegisterVariable("TDModelCreated", "{TDProject}", "The details of the project being created", typeof(TDProjectInfo), false);
            RegisterVariable("TDModelCreated", "{Contact}", "The contact performing the operation", typeof(ContactInfo), false);
            RegisterVariable("TDModelCreated", "{Link}", "The link to the oblazo Model Project", typeof(string), true);
            
            RegisterVariable("TDModelCheckedOut", "{TDProject}", "The details of the project being created", typeof(TDProjectInfo), false);
            RegisterVariable("TDModelCheckedOut", "{Contact}", "The contact performing the operation", typeof(ContactInfo), false);
            RegisterVariable("TDModelCheckedOut", "{Link}", "The link to the oblazo Model Project", typeof(string), true);

            RegisterVariable("NewNote", "{NoteMessage}", "The note body / message", typeof(string), true);
            RegisterVariable("NewNote", "{NoteSubject}", "The subject of the note", typeof(string), true);
            RegisterVariable("NewNote", "{Contact}", "The details of the person who added the note", typeof(ContactInfo), false);
            RegisterVariable("NewNote", "{Link}", "The link to the note", typeof(string), true);
            RegisterVariable("NewNote", "{TargetName}", "The name of the entity to which the note is attached", typeof(string), true);
            RegisterVariable("NewNote", "{TargetType}", "The type of entity to which the note is attached", typeof(string), true);

            RegisterVariable("NewForumPost", "{Job}", "The details of the job", typeof(ProjectInfo), false);
            RegisterVariable("NewForumPost", "{Category}", "The name of the category", typeof(string), true);
            RegisterVariable("NewForumPost", "{Topic}", "The name of the topic", typeof(string), true);
            RegisterVariable("NewForumPost", "{Link}", "The link to the topic", typeof(string), true);
            RegisterVariable("NewForumPost", "{Poster}", "The details of the poster", typeof(ContactInfo), false);
            RegisterVariable("NewForumPost", "{PostBody}", "The body of the post", typeof(string), true);

            RegisterVariable("ForumTopicNotification", "{Job}", "The name of the job", typeof(ProjectInfo), false);
            RegisterVariable("ForumTopicNotification", "{Notifier}", "The details of the notifier", typeof(ContactInfo), false);
            RegisterVariable("ForumTopicNotification", "{Category}", "The name of the category", typeof(string), true);
            RegisterVariable("ForumTopicNotification", "{Topic}", "The name of the topic", typeof(string), true);
            RegisterVariable("ForumTopicNotification", "{Link}", "The link to the topic", typeof(string), true);
            RegisterVariable("ForumTopicNotification", "{Description}", "An optional description", typeof(string), true);

            RegisterVariable("TaskChangeUserNotification", "{ChangeMessage}", "The change message attached to the task change", typeof(string), true);
            RegisterVariable("TaskChangeUserNotification", "{Task}", "The details of the changed task", typeof(TaskItem), false);
            RegisterVariable("TaskChangeUserNotification", "{Job}", "The job the task belongs to", typeof(ProjectInfo), false);
            RegisterVariable("TaskChangeUserNotification", "{Contact}", "The name of the contact that changed the task", typeof(ContactInfo), false);
            RegisterVariable("TaskChangeUserNotification", "{Link}", "The link to the task", typeof(string), true);

            // FolderChangeUserNotification and TDModelChangeUserNotification have no legacy names,
            // so their lists contain only these five typed entries before the common ones.
            RegisterVariable("FolderChangeUserNotification", "{ChangeMessage}", "The change message attached to the folder change", typeof(string), true);
            RegisterVariable("FolderChangeUserNotification", "{Folder}", "The details of the changed folder", typeof(ProjectFolder), false);
            RegisterVariable("FolderChangeUserNotification", "{Job}", "The job the folder belongs to", typeof(ProjectInfo), false);
            RegisterVariable("FolderChangeUserNotification", "{Contact}", "The name of the contact that changed the folder", typeof(ContactInfo), false);
            RegisterVariable("FolderChangeUserNotification", "{Link}", "The link to the folder", typeof(string), true);

            RegisterVariable("TDModelChangeUserNotification", "{ChangeMessage}", "The change message attached to the oblazo Model Project change", typeof(string), true);
            RegisterVariable("TDModelChangeUserNotification", "{TDProject}", "The details of the changed oblazo Model Project", typeof(TDProjectInfo), false);
            RegisterVariable("TDModelChangeUserNotification", "{Job}", "The job the oblazo Model Project belongs to", typeof(ProjectInfo), false);
            RegisterVariable("TDModelChangeUserNotification", "{Contact}", "The name of the contact that changed the oblazo Model Project", typeof(ContactInfo), false);
            RegisterVariable("TDModelChangeUserNotification", "{Link}", "The link to the oblazo Model Project", typeof(string), true);

            RegisterVariable("FileChangeUserNotification", "{ChangeMessage}", "The change message that was used", typeof(string), true);
            RegisterVariable("FileChangeUserNotification", "{Contact}", "The details of the contact", typeof(ContactInfo), false);
            RegisterVariable("FileChangeUserNotification", "{FilesList}", "The list of files that were changed", typeof(FileTable), true);

            // The template's own typed entries are registered first. The call below then adds
            // {ToList} and {CCList}, and RegisterLegacyVariables adds its five legacy names last.
            RegisterVariable("IssuedFiles", "{Subject}", "The subject", typeof(string), true);
            RegisterVariable("IssuedFiles", "{IssueDetails}", "Details about the issued data", typeof(IssuedFileSetIssueDetails), false);
            RegisterVariable("IssuedFiles", "{Job}", "The details of the job the data was issued from", typeof(ProjectInfo), false);
            RegisterVariable("IssuedFiles", "{JobStamp}", "The stamp for the job", typeof(string), true);
            RegisterVariable("IssuedFiles", "{FilesList}", "The files that were issued", typeof(FileTable), true);
            // Adds the two contact-table entries shared by every issue-related template.
            RegisterIssueVariables("IssuedFiles");

            // This template registers nothing else. GetVariables("IssuedFilesInternally")
            // therefore returns 2 entries plus the 9 common ones, 11 in all.
            template_names = new String[] { "IssuedFilesInternally" };
            foreach (String name in template_names)
                RegisterIssueVariables(name);

            RegisterVariable("IssueFileSetNotification", "{IssuedFileSet}", "The issued file set object", typeof(IssuedFileSet), false);
            RegisterVariable("IssueFileSetNotification", "{Job}", "The job the issued file set belongs to", typeof(ProjectInfo), false);
            RegisterVariable("IssueFileSetNotification", "{Contact}", "The contact that is notifying someone else", typeof(ContactInfo), false);
            RegisterVariable("IssueFileSetNotification", "{AdditionalNote}", "Any additional info about the issued file set", typeof(string), true);
            RegisterVariable("IssueFileSetNotification", "{Link}", "The link to the issues file set", typeof(string), true);
            // As with IssuedFiles, the contact tables go after the template's own typed entries.
            RegisterIssueVariables("IssueFileSetNotification");

            // Both names are typed as plain strings and no legacy names are registered for this
            // template.
            RegisterVariable("PublishedFileDownloaded", "{FileName}", "The name of that file that has been published", typeof(string), true);
            RegisterVariable("PublishedFileDownloaded", "{ContactName}", "The name of the contact doing the download - may not be available", typeof(string), true);

            RegisterVariable("PublishedFile", "{Link}", "The HTTP link to the file that has been published", typeof(string), true);
            RegisterVariable("PublishedFile", "{FileName}", "The name of that file that has been published", typeof(string), true);
            RegisterVariable("PublishedFile", "{AdditionalNote}", "An additional note about the file", typeof(string), true);
            // Registered as a string, not a DateTime.
            RegisterVariable("PublishedFile", "{ExpiryDate}", "The date, time and GMT that the published link will expire, date and time is the Local SERVER time", typeof(string), true);
            RegisterVariable("PublishedFile", "{JobName}", "The name of the job.", typeof(string), true);
            RegisterVariable("PublishedFile", "{Job}", "The details of the job.", typeof(ProjectInfo), false);
            RegisterVariable("PublishedFile", "{PublishedBy}", "The details of the person publishing the files.", typeof(ContactInfo), false);

            // {JobName} for this template is added later as a legacy name. PublishedFile, just
            // above, registers its own {JobName} as a typed string instead.
            RegisterVariable("PublishedFileWithPassword", "{JobStamp}", "The default job stamp", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{Link}", "The HTTP link to the file that has been published", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{FileName}", "The display name of the file that has been published", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{AdditionalNote}", "An additional note about the file", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{Password}", "The password to the file", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{ExpiryDate}", "The date, time and GMT that the published link will expire, date and time is the Local SERVER time", typeof(string), true);
            RegisterVariable("PublishedFileWithPassword", "{Job}", "The details of the job.", typeof(ProjectInfo), false);
            RegisterVariable("PublishedFileWithPassword", "{PublishedBy}", "The details of the person publishing the files.", typeof(ContactInfo), false);

            RegisterVariable("WebFileDropInvitation", "{Description}", "The description of this web file drop.", typeof(string), true);
            RegisterVariable("WebFileDropInvitation", "{Link}", "The link to the web page of the web file drop.", typeof(string), true);
            RegisterVariable("WebFileDropInvitation", "{Job}", "The details of the job where the web file drop folder is located.", typeof(ProjectInfo), false);
            RegisterVariable("WebFileDropInvitation", "{Contact}", "The details of the contact receiving the invite.", typeof(ContactInfo), false);
            RegisterVariable("WebFileDropInvitation", "{Folder}", "The folder where the web drop is located.", typeof(ProjectFolder), false);

            RegisterVariable("WebFileDropNotification", "{Job}", "The detail of the job where the web file drop folder is located.", typeof(ProjectInfo), false);
            RegisterVariable("WebFileDropNotification", "{Contact}", "The contact details of the person who performs the web file drop operation.", typeof(ContactInfo), false);
            RegisterVariable("WebFileDropNotification", "{FilesList}", "The list of files from this web file drop operation", typeof(FileTable), true);
            RegisterVariable("WebFileDropNotification", "{Name}", "The display name of the web file drop.", typeof(string), true);
            RegisterVariable("WebFileDropNotification", "{Folder}", "The details of the folder where the web file drop folder is located.", typeof(ProjectFolder), false);
            RegisterVariable("WebFileDropNotification", "{Description}", "The description of this web file drop operation entered by the uploader.", typeof(string), true);
            RegisterVariable("WebFileDropNotification", "{Link}", "The Synergy link to the web file drop folder.", typeof(string), true);

            // Both receipt templates get the same 16 entries from RegisterIssueReceiptVariables: 7
            // typed, 7 legacy and the 2 contact tables.
            template_names = new String[] { "IssuedFilesReceipt", "IssuedFilesReceiptManual" };
            foreach (var name in template_names)
                RegisterIssueReceiptVariables(name);

            // GetVariables also appends a common {Login} entry to every list, and nothing removes
            // duplicates. The list returned for NewUser therefore holds two {Login} entries with
            // different descriptions.
            RegisterVariable("NewUser", "{User}", "The new user.", typeof(ContactInfo), false);
            RegisterVariable("NewUser", "{Login}", "The user name for the user.", typeof(string), true);
            RegisterVariable("NewUser", "{Password}", "The password created for the user.", typeof(string), true);
            RegisterVariable("NewUser", "{GroupList}", "The group names that the user assigned to.", typeof(string), true);

            // Both {Entity} here and {Entity} on EntityRequested carry ISynergyEntity and are
            // flagged non-primitive.
            RegisterVariable("AssignedWorkflow", "{Path}", "The path to the entity", typeof(string), true);
            RegisterVariable("AssignedWorkflow", "{WorkflowName}", "The workflow name", typeof(string), true);
            RegisterVariable("AssignedWorkflow", "{Link}", "The link to the entity", typeof(string), true);
            RegisterVariable("AssignedWorkflow", "{Entity}", "The entity itself", typeof(ISynergyEntity), false);
            RegisterVariable("AssignedWorkflow", "{Actor}", "The contact performing the transition", typeof(ContactInfo), false);
            
            // Must stay last in this method so that legacy names follow typed names for every
            // template that has both.
            RegisterLegacyVariables();
        }

        /// <summary>
        /// Typed registration. The list for a template is created the first time that template name
        /// is seen. The entry is then appended without any search for an existing name, so a
        /// repeated name produces a second entry in order rather than replacing the first.
        /// </summary>
        private static void RegisterVariable(String template_name, String variable, string description, Type type, bool is_primitive)
        {
            // If we don't have the template name in the lookup, add it
            if (!_vars.ContainsKey(template_name))
                _vars[template_name] = new List<TemplateVariable>();

            // Marks the entry non-legacy and stores the given type and primitive flag as passed;
            // no check ties the flag to the type.
            _vars[template_name].Add(new TemplateVariable() { name = variable, description = description, legacy = false, type = type, is_primitive = is_primitive });
        }

        /// <summary>
        /// Legacy registration. It follows the same create-then-append steps as the typed overload
        /// but stores a null type, and leaves is_primitive at its default of false.
        /// </summary>
        private static void RegisterVariable(String template_name, String variable, string description)
        {
            // If we don't have the template name in the lookup, add it
            if (!_vars.ContainsKey(template_name))
                _vars[template_name] = new List<TemplateVariable>();
            
            _vars[template_name].Add(new TemplateVariable() { name = variable, description = description, legacy = true, type = null });
        }

        /// <summary>
        /// Looks up the template and appends the common entries, so an unknown name still gets a
        /// list with the nine common variables and nothing else. A null name makes
        /// Dictionary.ContainsKey throw ArgumentNullException. Example: "TaskDueToStart" has 17
        /// registered entries, so the call returns 26.
        /// </summary>
        public static List<TemplateVariable> GetVariables(String template_name)
        {
            // A new list is built on each call, so callers may add or remove items without
            // touching _vars. The TemplateVariable objects themselves are shared references,
            // though, and changing a field on one changes the catalogue for later callers.
            List<TemplateVariable> vars = new List<TemplateVariable>();
            // The template's registered entries come first, in registration order, followed by the
            // common entries below.
            if (_vars.ContainsKey(template_name))
                vars.AddRange(_vars[template_name]);

            // This information is always available
            vars.Add(new TemplateVariable() { name = "{To_Name}", description = "The list of contact names who are sent this email", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{Login}", description = "The login name of the user", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{CC_Name}", description = "The list of contact names who are CC'd on this email", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{Date}", description = "The current date stamp", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{StartOfEmail}", description = "The start of the email style wrapper", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{EndOfEmail}", description = "The end of the email style wrapper", legacy = false, type = typeof(String), is_primitive = true });
            vars.Add(new TemplateVariable() { name = "{LinkStyle}", description = "The css style for links", type = typeof(String), legacy = false, is_primitive = true });
            // This is the only one of the nine common entries that is not primitive; it carries
            // ContactInfo like the per-template {Contact} entries.
            vars.Add(new TemplateVariable() { name = "{AdminContact}", description = "The administrative contact for your oblazo synergy Server", type = typeof(ContactInfo), legacy = false, is_primitive = false });
            vars.Add(new TemplateVariable() { name = "{ServerAddress}", description = "The host name and optionally port number for your oblazo Synergy server", type = typeof(string), legacy = false, is_primitive = true });

            return vars;
        }

        /// <summary>
        /// Adds the task variable set to one template: six typed base entries, {Days} when
        /// days_required is true, {Editor} plus the legacy {EditedBy} when edited_by_required is
        /// true, and then ten legacy names. The two flags work independently. Example: (true,
        /// false) gives 6 + 1 + 10 = 17 entries, and (false, true) gives 6 + 1 + 1 + 10 = 18.
        /// </summary>
        private static void RegisterTaskVariables(String template_name, bool days_required, bool edited_by_required)
        {
            RegisterVariable(template_name, "{Task}", "Details about the task", typeof(TaskItem), false);
            RegisterVariable(template_name, "{Link}", "The link to the task", typeof(String), true);
            // {Days} is registered with typeof(int), the only int-typed variable in this
            // catalogue.
            if(days_required)
                RegisterVariable(template_name, "{Days}", "The number of days when the task is due to start", typeof(int), true);
            RegisterVariable(template_name, "{AssignedTo}", "The names of the people/roles this was assigned to", typeof(string), true);
            RegisterVariable(template_name, "{AssignedToName}", "The names of the people this was assigned to after roles are resolved", typeof(string), true);
            RegisterVariable(template_name, "{DescriptionText}", "The task description in clear text, with no formatting", typeof(string), true);
            RegisterVariable(template_name, "{DescriptionHTML}", "The task description with html formatting (may not work in all email clients)", typeof(string), true);
            // This block mixes both overloads: {Editor} is typed as ContactInfo, while {EditedBy}
            // is a legacy name.
            if(edited_by_required)
            {
                RegisterVariable(template_name, "{Editor}", "The details of the contact making the change", typeof(ContactInfo), false);
                RegisterVariable(template_name, "{EditedBy}", "The name of the person that edited this task");
            }
            // Legacy 
            RegisterVariable(template_name, "{Name}", "The name of the task");
            RegisterVariable(template_name, "{Path}", "The path to the task, including the job");
            RegisterVariable(template_name, "{StartDate}", "The start date of the task, if set");
            RegisterVariable(template_name, "{StartDays}", "The number of days before the task starts, if set");
            RegisterVariable(template_name, "{DueDate}", "The due date of the task, if set");
            RegisterVariable(template_name, "{DueDays}", "The number of days before the task is due, if set");
            RegisterVariable(template_name, "{JobName}", "The name of the job this task belongs to");
            RegisterVariable(template_name, "{Priority}", "The priority of the task");
            RegisterVariable(template_name, "{State}", "The state of the task");
            RegisterVariable(template_name, "{Owner}", "The name of the person that created this task/owns this task");
        }

        /// <summary>
        /// Shared registration for receipt templates: 7 typed entries, 7 legacy names and then the
        /// 2 contact tables, 16 entries per template. The legacy names here are added directly, so
        /// they sit before the contact tables rather than at the end of the whole catalogue.
        /// </summary>
        private static void RegisterIssueReceiptVariables(String template_name)
        {
            RegisterVariable(template_name, "{Subject}", "The subject", typeof(string), true);
            RegisterVariable(template_name, "{FilesList}", "The list of files being added", typeof(FileTable), true);
            RegisterVariable(template_name, "{IssueDetails}", "Details about the issue", typeof(IssuedFileSetIssueDetails), false);
            RegisterVariable(template_name, "{Job}", "Information about the job this was issued on", typeof(ProjectInfo), false);
            RegisterVariable(template_name, "{IssuedTo}", "The list of people that this was issued to", typeof(string), true);
            RegisterVariable(template_name, "{CCTo}", "The list of people that this was cc'd to", typeof(string), true);
            RegisterVariable(template_name, "{JobStamp}", "The stamp for the job", typeof(string), true);
            // From here on, the three-argument overload is used, so these entries are legacy with
            // a null type.
            RegisterVariable(template_name, "{DateIssued}", "The date of the issue");
            RegisterVariable(template_name, "{JobName}", "The name of the job the data was issued from");
            RegisterVariable(template_name, "{IssuedBy}", "The name of the issuer");
            RegisterVariable(template_name, "{IssuedByEmail}", "The email address of the issuer");
            RegisterVariable(template_name, "{IssuedFileSetName}", "The name of the file set");
            RegisterVariable(template_name, "{SentVia}", "The method used to send this issue");
            RegisterVariable(template_name, "{AdditionalNote}", "Any additional note sent with the issue");
            // Adds {ToList} and {CCList} last for each receipt template.
            RegisterIssueVariables(template_name);
        }

        /// <summary>
        /// Adds the TO and CC contact tables. It is called for IssuedFiles, IssuedFilesInternally,
        /// IssueFileSetNotification and, through RegisterIssueReceiptVariables, both receipt
        /// templates. Both entries use the ContactTable marker and are flagged non-primitive,
        /// unlike {FilesList}, which uses FileTable and is flagged primitive.
        /// </summary>
        private static void RegisterIssueVariables(String template_name)
        {
            RegisterVariable(template_name, "{ToList}", "The The table of the TO contacts that this was issued to.", typeof(ContactTable), false);
            RegisterVariable(template_name, "{CCList}", "The table of the CC contacts that this was issued to.", typeof(ContactTable), false);
        }
    }

    // For email populator only
    public class FileTable
    {
        /// <summary>
        /// FileTable has no state; only its Type is used, as the registered type of every
        /// {FilesList} entry.
        /// </summary>
        public FileTable()
        {

        }
    }

    // For email populator only
    public class ContactTable
    {
        /// <summary>
        /// ContactTable has no state; its Type is what {ToList} and {CCList} are registered with.
        /// </summary>
        public ContactTable()
        {

        }
    }

    // For email populator only
    public class ContactsList
    {
        /// <summary>
        /// ContactsList has no fields and no logic beyond this empty constructor.
        /// </summary>
        public ContactsList()
        {

        }
    }

    /// <summary>
    /// Under data-contract serialization, only members marked DataMember travel with the object, so
    /// a field added here without that attribute would be dropped. A member missing from incoming
    /// data is left at its default value, which would be false for convert_to_pdf.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TransmittalCoverTemplate
    {
        [System.Runtime.Serialization.DataMember]
        public EntityID id;
        [System.Runtime.Serialization.DataMember]
        public string data;
        [System.Runtime.Serialization.DataMember]
        public EntityID project_id;
        [System.Runtime.Serialization.DataMember]
        public bool convert_to_pdf;
    }
}
