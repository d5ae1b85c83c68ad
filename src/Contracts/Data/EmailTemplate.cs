/*
 * Defines a serializable e-mail template record and a nested catalogue of built-in templates. The
 * record holds five data-contract fields: category, numeric id, HTML body, subject and name. Each
 * catalogue property calls the four-argument constructor on every read. Every read therefore hands
 * out a fresh object, and changing one copy never changes what the next read returns. Bodies and
 * subjects are plain strings holding brace-delimited tokens such as {Link}, {Contact.Name} or
 * {FilesList}, and they are returned with those tokens untouched. Because the constructor never
 * sets id, every catalogue template keeps the initial id of -1.
 */
using System;

namespace Contracts.Data
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract serialization writes only members marked [DataMember]. All five fields below
    /// carry that mark, so every field is part of the serialized form.
    /// </summary>
    [DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EmailTemplate
    {        
        /// <summary>
        /// Groups the template by subject area. The catalogue below uses File, Forum, General,
        /// Task, Note, Workflow, Folder, TDProject, Report and User.
        /// </summary>
        [DataMember]
        public EmailTemplateCategory category;
        /// <summary>
        /// The constructor never assigns this field, so it stays at -1 for each catalogue template.
        /// DataContractSerializer does not run field initializers when it reads an instance back. A
        /// payload that lacks this member therefore leaves id at 0, not -1.
        /// </summary>
        [DataMember]
        public int id = -1;
        /// <summary>
        /// Holds the HTML body with its tokens still in place. The constructor overwrites this
        /// empty-string initializer, so passing null to the constructor leaves null here.
        /// </summary>
        [DataMember]
        public string data = "";
        /// <summary>
        /// Subject line text, which may hold tokens like the body does. For example, "{JobStamp}
        /// {Subject}" is made only of two tokens and a space.
        /// </summary>
        [DataMember]
        public string subject = "";
        /// <summary>
        /// Key naming the template. Each catalogue property passes a string equal to its own
        /// property name, so renaming one without the other makes them differ.
        /// </summary>
        [DataMember]
        public string name = "";


        /// <summary>
        /// Stores the four arguments exactly as given and leaves id at -1. There are no checks for
        /// null or empty text. This is the only constructor, so a template cannot be created
        /// without all four values.
        /// </summary>
        public EmailTemplate(EmailTemplateCategory cat, String name, String subject, String data)
        {
            this.category = cat;
            this.name = name;
            this.subject = subject;
            this.data = data;
        }
         
        /// <summary>
        /// Catalogue of built-in templates exposed as get-only static properties. Two reads of one
        /// property yield distinct objects with equal text that are not reference-equal. Every body
        /// places its content between a {StartOfEmail} token just inside BODY and an {EndOfEmail}
        /// token just before &lt;/BODY&gt;.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        public static class StockTemplates
        {            
            /// <summary>
            /// File-category invitation. Its subject is fixed text, and its body fills
            /// {Description} and {Link}.
            /// </summary>
            public static EmailTemplate WebFileDropInvitation
            {
                get
                {
                    // In a verbatim string a doubled quote is one literal quote, so
                    // href=""{Link}"" is stored as href="{Link}". The literal opens right after
                    // @", so the stored body starts with a line break before <HTML>.
                    return new EmailTemplate(EmailTemplateCategory.File, "WebFileDropInvitation", "You have been invited to upload some files", @"
<HTML>
<BODY>{StartOfEmail}
Hello,<BR/><BR/>
You are receiving this email because you have been invited to upload some files to a oblazo Synergy Server
{Description}
<BR/>
Start uploading by clicking the link here: <a href=""{Link}"">Start Uploading</a>
<BR>
Please do not reply to this email.
{EndOfEmail}</BODY>
</HTML>
");
                }
            }
            /// <summary>
            /// Forum-category template. Both the subject and the body name the topic as
            /// {Category}/{Topic}, and the body adds {Job} and {Link}.
            /// </summary>
            public static EmailTemplate NewForumPost
            {
                get
                {
                    // Unlike the invitation above, this literal ends directly after </HTML> with
                    // no trailing line break.
                    return new EmailTemplate(EmailTemplateCategory.Forum, "NewForumPost", "A post has been added to {Category}/{Topic}", @"
<HTML>
<BODY>{StartOfEmail}
Hello,<BR/><BR/>
You are receiving this email because you have subscrived to receive replies on the forum topic {Category}/{Topic}
in oblazo Synergy Job {Job}
<BR/>
You can access this post by clicking here: <a href=""{Link}"">Read {Category}/{Topic}</a>
<BR>
Please do not reply to this email.
{EndOfEmail}</BODY>
</HTML>");
                }
            }

            /// <summary>
            /// The subject joins {Job.Path}/{Category}/{Topic} into one path. The body names
            /// {Category}/{Topic} and {Job.Path} in separate phrases. {Notifier.Name} appears in
            /// both the subject and the body, and {Description} sits alone between blank lines.
            /// </summary>
            public static EmailTemplate ForumTopicNotification
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.Forum, "ForumTopicNotification", "{Notifier.Name} would like you to look at the forum topic {Job.Path}/{Category}/{Topic}", @"
<HTML>
<BODY>{StartOfEmail}
Hello,<BR/><BR/>
You are receiving this email because {Notifier.Name} would like you to look at the forum topic {Category}/{Topic} 
in the oblazo Synergy Job {Job.Path}
<BR/>
<BR/>
{Description}
<BR/><BR/>
You can access this post by clicking here: <a href=""{Link}"">Read {Category}/{Topic}</a>
<BR>
Please do not reply to this email.
{EndOfEmail}</BODY>
</HTML>");
                }
            }
            /// <summary>
            /// This is the only template in the General category. The subject starts with {Path}.
            /// The body uses {EntityType}, {Link}, {Contact.Name}, {CheckedOutSince} and, last,
            /// {Reason}.
            /// </summary>
            public static EmailTemplate EntityRequested
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.General, "EntityRequested", "{Path} requested - please check it in!", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because the {EntityType} at <a href=""{Link}"">this link</a>  being requested by {Contact.Name}.<BR/>
        You have had this checked out since:  {CheckedOutSince}<BR/>
        Please either check it in or cancel your check out.<BR/><BR/>
        {Reason}
    {EndOfEmail}</BODY></HTML>
");
                }
            }
            /// <summary>
            /// Has the same subject text as PublishedFileWithPassword. The two bodies differ mainly
            /// by that template's {Password} sentence. {AdditionalNote} sits between line breaks
            /// after the download link.
            /// </summary>
            public static EmailTemplate PublishedFile
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "PublishedFile", "A file is ready for download", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because a file ({FileName}) has been made available for you to download.<BR/>
        <BR/>Please <a href=""{Link}"">click here</a> to download it.
        <BR/><BR/>{AdditionalNote}<BR/><BR/>
    {EndOfEmail}</BODY></HTML>
");
                }
            }
            /// <summary>
            /// The subject takes {Contact.Name} and the drop name {Name}. The body puts
            /// {Description} in a paragraph and {FilesList} on a line of its own. The literal ends
            /// with an indented blank line, so the stored body ends in whitespace.
            /// </summary>
            public static EmailTemplate WebFileDropNotification
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "WebFileDropNotification", "{Contact.Name} has uploaded files to File Drop {Name}", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because {Contact.Name} has uploaded files to the File Drop named {Name}.<BR/>
        <br/>
        <p>{Description}</p>
        <br/>
        {FilesList}
        <br/>
        <BR/>Please <a href=""{Link}"">click here</a> to access the drop folder.
    {EndOfEmail}</BODY></HTML>
    
");
                }
            }

            public static EmailTemplate PublishedFileDownloaded
            {
                get
                {
                    // Within the verbatim string """" is two literal quotes, so the stored text
                    // reads [[if {ContactName} != ""]]by {ContactName}[[endif]]. The
                    // double-bracket markers remain in the body as written. This template spells
                    // the token {ContactName}, without the dot used by {Contact.Name} elsewhere.
                    return new EmailTemplate(EmailTemplateCategory.File, "PublishedFileDownloaded", "Published File {FileName} has been downloaded", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because published file {FileName} has been downloaded 
        [[if {ContactName} != """"]]by {ContactName}[[endif]].
    {EndOfEmail}</BODY></HTML>
");
                }
            }

            /// <summary>
            /// The subject is built only from {JobStamp} and {Subject}; IssuedFilesInternally and
            /// IssueFileSetNotification share that subject. The body reads the issuer and date from
            /// {IssueDetails.IssuedBy.Name} and {IssueDetails.IssueDate}. Unlike
            /// IssuedFilesInternally, this body contains no {Link}.
            /// </summary>
            public static EmailTemplate IssuedFiles
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "IssuedFiles", "{JobStamp} {Subject}", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because files have been issued to you.<BR/><BR/>
        These files were issued by {IssueDetails.IssuedBy.Name} on {IssueDetails.IssueDate}</BR><BR/>
        {IssueDetails.Note}
    {EndOfEmail}</BODY></HTML>
");
                }
            }

            /// <summary>
            /// Same text as IssuedFiles plus one sentence before {IssueDetails.Note}. That sentence
            /// links {Link}, with {FolderPath} as its visible text.
            /// </summary>
            public static EmailTemplate IssuedFilesInternally
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "IssuedFilesInternally", "{JobStamp} {Subject}", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because files have been issued to you.<BR/><BR/>
        These files were issued by {IssueDetails.IssuedBy.Name} on {IssueDetails.IssueDate}</BR><BR/>
        <BR/>These files can be found at <a href=""{Link}"">{FolderPath}</a>
        {IssueDetails.Note}
    {EndOfEmail}</BODY></HTML>
");
                }
            }

            /// <summary>
            /// The link to the issue set comes first. After it come labelled lines for Name,
            /// Description and Notes, filled from {IssuedFileSet.Name}, {IssuedFileSet.Description}
            /// and {AdditionalNote}.
            /// </summary>
            public static EmailTemplate IssueFileSetNotification
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "IssueFileSetNotification", "{JobStamp} {Subject}", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because {Contact.Name} has notified you about the following issue set. Click <a href=""{Link}"">here</a> to go the issue set.<BR/><BR/>
        Name: {IssuedFileSet.Name}<BR/><BR/>
        Description: {IssuedFileSet.Description} <BR/><BR/>
        Notes: {AdditionalNote} <BR/><BR/>
    {EndOfEmail}</BODY></HTML>
");
                }
            }

            /// <summary>
            /// Greets the reader through {To_Name}, an underscore token unlike the dotted ones. The
            /// body lists recipients with {IssuedTo} and {CCTo}, then the files with {FilesList}.
            /// Each of these is followed by two line breaks.
            /// </summary>
            public static EmailTemplate IssuedFilesReceipt
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "IssuedFilesReceipt", "{JobStamp} Issued Files Receipt", @"
    <HTML><BODY>{StartOfEmail}
        Hello {To_Name},<BR/><BR/>
        You are receiving this email because files have been issued.<BR/><BR/>
        These files were issued by {IssueDetails.IssuedBy.Name} on {IssueDetails.IssueDate}<BR/><BR/>
        These files were issued to<BR/><BR/>
        {IssuedTo}<BR/><BR/>
        These files were cc'd to<BR/><BR/>
        {CCTo}<BR/><BR/>
        {FilesList}<BR/><BR/>
        {IssueDetails.Note}<BR/><BR/>
    {EndOfEmail}</BODY></HTML>
");
                }
            }


            /// <summary>
            /// Same layout and tokens as IssuedFilesReceipt but with its own subject wording. It
            /// adds a closing sentence asking that the files be sent to the listed contacts.
            /// </summary>
            public static EmailTemplate IssuedFilesReceiptManual
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "IssuedFilesReceiptManual", "{JobStamp} Receipt for Manually Issued Files", @"
    <HTML><BODY>{StartOfEmail}
        Hello {To_Name},<BR/><BR/>
        You are receiving this email because files have been manually issued.<BR/><BR/>
        These files were issued by {IssueDetails.IssuedBy.Name} on {IssueDetails.IssueDate}<BR/><BR/>
        These files were issued to<BR/><BR/>
        {IssuedTo}<BR/><BR/>
        These files were cc'd to<BR/><BR/>
        {CCTo}<BR/><BR/>
        {FilesList}<BR/><BR/>
        {IssueDetails.Note}<BR/><BR/>
        Please ensure these files / documents are sent to the contact(s) stated as required
    {EndOfEmail}</BODY></HTML>
");
                }
            }


            /// <summary>
            /// The {Password} token sits directly in the body text, one sentence before the
            /// download link. Otherwise the body matches PublishedFile, and the subject is
            /// identical to it.
            /// </summary>
            public static EmailTemplate PublishedFileWithPassword
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.File, "PublishedFileWithPassword", "A file is ready for download", @"
    <HTML><BODY>{StartOfEmail}
        Hello,<BR/><BR/>
        You are receiving this email because a file ({FileName}) has been made available for you to download.<BR/><BR/>
        This file is password protected. The password is: {Password} </BR><BR/>
        <BR/>Please <a href=""{Link}"">click here</a> to download it.
        <BR/><BR/>{AdditionalNote}<BR/><BR/>
    {EndOfEmail}</BODY></HTML>
");
                }
            }

            public static EmailTemplate FileCheckoutCancelled
            {
                get
                {
                    // From here on, most bodies are first held in a local before the constructor
                    // call; the result is the same as passing the literal inline. Indentation
                    // inside the verbatim literal is stored as spaces. HTML display collapses
                    // those runs into single spaces.
                    var str = @"<HTML>
                                        <BODY>{StartOfEmail}
                                                Hello {To_Name},<br/></br>
                                                Your check out of file {Path} has been cancelled by {Contact.Name}.<br/><br/>
                                                <br>You can access this file directly via the following link: <a href=""{Link}"">{Path}</a>. 
                                        {EndOfEmail}</BODY>
                                    </HTML>";
                    // The subject and the sentence both name {Path}, and the link text is {Path}
                    // as well. FolderCheckoutCancelled shows {Folder.Name} as its link text
                    // instead.
                    return new EmailTemplate(EmailTemplateCategory.File, "FileCheckoutCancelled", "Checkout on File {Path} Cancelled", str);
                }
            }

            /// <summary>
            /// Folder-category counterpart to FileCheckoutCancelled. The sentence and subject name
            /// {Path}, while the link's visible text comes from {Folder.Name}.
            /// </summary>
            public static EmailTemplate FolderCheckoutCancelled
            {
                get
                {
                    var str = @"<HTML>
                                        <BODY>{StartOfEmail}
                                                Hello {To_Name},<br/></br>
                                                Your check out of folder {Path} has been cancelled by {Contact.Name}.<br/><br/>
                                                <br>You can access this folder directly via the following link: <a href=""{Link}"">{Folder.Name}</a>. 
                                        {EndOfEmail}</BODY>
                                    </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Folder, "FolderCheckoutCancelled", "Checkout on Folder {Path} Cancelled", str);
                }
            }

            /// <summary>
            /// Task-category template with a fixed subject. The body uses {Task.Name} twice, once
            /// in the sentence and once as the link text.
            /// </summary>
            public static EmailTemplate DependentTaskItemClosed
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} has had all of its dependencies closed.
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "DependentTaskItemClosed", "Task Dependency Closed", str);
                }
            }
            /// <summary>
            /// The link's visible text is {Link} itself, so the shown text and the target come from
            /// the same token. A literal period follows {ChangeMessage}.
            /// TDModelChangeUserNotification and FolderChangeUserNotification repeat this layout.
            /// </summary>
            public static EmailTemplate TaskChangeUserNotification
            {
                get
                {
                    var str = @"<HTML><BODY>{StartOfEmail}Hello,<BR/><BR/>
You are receiving this email because {Contact.Name} mentioned you in a change message for task {Task.Name}.<BR>
The change message was: {ChangeMessage}.<BR/>
Click here to visit the task: <A href=""{Link}"">{Link}</a><BR/>
{EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskChangeUserNotification", "You were mentioned in a task change!", str);
                }
            }

            /// <summary>
            /// Reads {Task.AbsoluteStartDays} in both the subject and the body without a unit after
            /// it. TaskItemReminderStartDateFuture uses the same token followed by the word "days".
            /// </summary>
            public static EmailTemplate TaskDueToStart
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} is due to start in {Task.AbsoluteStartDays}!
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskDueToStart", "Task {Task.Name} due to start in {Task.AbsoluteStartDays}", str);
                }
            }

            /// <summary>
            /// Note-category template. The subject embeds {NoteSubject}, and the body uses
            /// {TargetName}, {NoteMessage} and {Link}, with {Link} serving as both target and
            /// visible text.
            /// </summary>
            public static EmailTemplate NewNote
            {
                get
                {
                    var str = @"
                    <HTML><BODY>{StartOfEmail}
                    Hello,<BR/><BR/>
                    {Contact.Name} has added a new note to {TargetName}!<BR/>
                    {NoteMessage}<BR/>
                    <a href=""{Link}"">{Link}</a><BR/>
                    This is an automated message, please do not reply.<BR/>
                    {EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Note, "NewNote", "New note added : {NoteSubject}", str);
                }
            }

            /// <summary>
            /// First of four task reminders, split by start or due date and by future or past. This
            /// one and TaskItemReminderDueDatePast both read {Task.AbsoluteDueDays`}; only the
            /// words "in" or "ago" tell the direction. With the token filled as 3 and the name as
            /// Build, the subject reads "Reminder: Task Build due in 3 days".
            /// </summary>
            public static EmailTemplate TaskItemReminderDueDateFuture
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} is due in {Task.AbsoluteDueDays} days
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskItemReminderDueDateFuture", "Reminder: Task {Task.Name} due in {Task.AbsoluteDueDays} days", str);
                }
            }
            /// <summary>
            /// Workflow-category template. It opens without a greeting and is the only body in the
            /// catalogue laid out as an HTML table. A single table row pairs the source link
            /// ({Link} shown as {Path}) with {WorkflowName}, which also appears in the subject.
            /// </summary>
            public static EmailTemplate AssignedWorkflow
            {
                get
                {
                    var str = @"
<HTML>
<BODY>{StartOfEmail}
You are receiving this email because a workflow has been assigned to you.

<table>
<tr>
<td>Source:</td><td><a href=""{Link}"">{Path}</a></td>
<td>Workflow:</td><td>{WorkflowName}</td>
</tr>
</table>
{EndOfEmail}
</BODY>
</HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Workflow, "AssignedWorkflow", "{WorkflowName} has been assigned to you", str);
                }
            }

            /// <summary>
            /// Past-tense partner of TaskItemReminderDueDateFuture. It uses the same
            /// {Task.AbsoluteDueDays} token, worded as "days ago" in both the subject and the body.
            /// </summary>
            public static EmailTemplate TaskItemReminderDueDatePast
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} was due {Task.AbsoluteDueDays} days ago
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskItemReminderDueDatePast", "Reminder: Task {Task.Name} due {Task.AbsoluteDueDays} days ago", str);
                }
            }

            /// <summary>
            /// Past-tense start reminder. It reads {Task.AbsoluteStartDays} and phrases the subject
            /// as "should have started … days ago".
            /// </summary>
            public static EmailTemplate TaskItemReminderStartDatePast
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} was due to start {Task.AbsoluteStartDays} days ago
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskItemReminderStartDatePast", "Reminder: Task {Task.Name} should have started {Task.AbsoluteStartDays} days ago", str);
                }
            }

            /// <summary>
            /// Future-tense start reminder. It uses the same token as
            /// TaskItemReminderStartDatePast, worded with "in".
            /// </summary>
            public static EmailTemplate TaskItemReminderStartDateFuture
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the task {Task.Name} is due to start in {Task.AbsoluteStartDays} days
                                    <br>You can access this task directly via the following link: <a href=""{Link}"">{Task.Name}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskItemReminderStartDateFuture", "Reminder: Task {Task.Name} due to start in {Task.AbsoluteStartDays} days", str);
                }
            }
            
            /// <summary>
            /// The subject names {File.Name} and {File.Folder.Path}. The link's visible text is
            /// {Path}, a token separate from {File.Folder.Path}.
            /// </summary>
            public static EmailTemplate NewFile
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because a new file <b>({File.Name})</b> was added to <b>{File.Folder.Path}</b> by <b>{Contact.Name}</b>.
                                    <br>You can access this file directly via the following link: <a href=""{Link}"">{Path}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "NewFile", "{File.Name} added to {File.Folder.Path}", str);
                }
            }

            /// <summary>
            /// Same layout as FileMoved. The new location comes from {File.Folder.Path}, the source
            /// from {OldFolder.Path}, and the actor from {Contact.Name}. The two differ mainly in
            /// their verbs and in the From/Previous label.
            /// </summary>
            public static EmailTemplate FileCopied
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the file <b>{File.Name}</b> was copied.
                                    <br>File Name: <b>{File.Name}</b> 
                                    <br>New Location: <b>{File.Folder.Path}</b>
                                    <br>From Location: <b>{OldFolder.Path}</b>
                                    <br>Copied By: <b>{Contact.Name}</b>
                                    <br>
                                    <br>You can access this file directly via the following link: <a href=""{Link}"">{Path}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FileCopied", "{File.Name} copied to {File.Folder.Path}", str);
                }
            }

            /// <summary>
            /// Move notice for a single file. {OldFolder.Path} gives the previous location, and the
            /// link text is {Path}.
            /// </summary>
            public static EmailTemplate FileMoved
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the file <b>{File.Name}</b> was moved. 
                                    <br>File Name: <b>{File.Name}</b> 
                                    <br>New Location: <b>{File.Folder.Path}</b>
                                    <br>Previous Location: <b>{OldFolder.Path}</b>
                                    <br>Moved By: <b>{Contact.Name}</b>
                                    <br>
                                    <br>You can access this file in it's new location directly via the following link: <a href=""{Link}"">{Path}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FileMoved", "{File.Name} moved to {File.Folder.Path}", str);
                }
            }

            /// <summary>
            /// Covers several files at once through {FilesList}. The destination comes from
            /// {Folder.Path} rather than {File.Folder.Path}, and {ChangeMessage} follows the list.
            /// </summary>
            public static EmailTemplate FilesMoved
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because one or more files have been moved to {Folder.Path} by {Contact.Name}
                                    <br/>
                                    {FilesList}
                                    <br/>{ChangeMessage}
                                    <br>
                                    <br>You can access the destination folder via the following link: <a href=""{Link}"">{Folder.Path}</a>. 
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FilesMoved", "Files moved to {Folder.Path}", str);
                }
            }

            /// <summary>
            /// The subject is fixed text and the body contains no {Link}. The body shows
            /// {Contact.Name} as event owner, then {Description}, then {FilesList}.
            /// </summary>
            public static EmailTemplate FilesCheckedIn
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because you requested notifications when one or more of the files in the following list was checked back in.<BR/>
                                    <BR/><B>Event owner:</b>{Contact.Name}<BR/><BR/>
                                    <BR/><B>Description:</b>{Description}<BR/><BR/>
                                    {FilesList}
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FilesCheckedIn", "Files checked in", str);
                }
            }

            /// <summary>
            /// Unlike the task, model-project and folder mention templates, this body has no
            /// {Link}. It shows {FilesList} and then {ChangeMessage}.
            /// </summary>
            public static EmailTemplate FileChangeUserNotification
            {
                get
                {
                    var str = @"<HTML><BODY>{StartOfEmail}Hello,<BR/><BR/>You are receiving this email because {Contact.Name} mentioned you in a change message.<BR>
The files that were changed were: <BR/>{FilesList}<BR/>
The change message was: {ChangeMessage}.
{EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FileChangeUserNotification", "You were mentioned in a file change!", str);
                }
            }

            /// <summary>
            /// Multi-file counterpart to NewFile. {FilesList} follows the sentence naming
            /// {Contact.Name}; there is no link, and the subject is fixed.
            /// </summary>
            public static EmailTemplate NewFiles
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because the following files were added by {Contact.Name}
                                    {FilesList}
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "NewFiles", "New files added", str);
                }
            }
            /// <summary>
            /// Lists the task's fields one per line. {AssignedTo} is a top-level token, while the
            /// job and owner come through {Task.ParentJob.Name} and {Task.Owner.Name}. The state
            /// line uses {Task.State.Name}.
            /// </summary>
            public static EmailTemplate NewTaskItemCreated
            {
                get
                {
                    var str = @"
                    <HTML><BODY>
                    {StartOfEmail}
                    Hello, <BR/>
                    <BR/>
                    A new task has been created!<BR/>
                    <BR/>
                    Name: {Task.Name}<BR/>
                    Job: {Task.ParentJob.Name}<BR/>
                    State:  {Task.State.Name}<BR/>
                    Priority: {Task.Priority}<BR/>
                    Assigned to: {AssignedTo}<BR/>
                    Owned by: {Task.Owner.Name}<BR/>
                    Due Date: {Task.DueDate}<BR/>
                    <A href=""{Link}"">Click here to open the oblazo Synergy location!</A><BR/>
                    <BR/>
                    {EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "NewTaskItemCreated", "Task {Task.Name} created in {Task.ParentJob.Name}", str);
                }
            }

            /// <summary>
            /// Same field list as NewTaskItemCreated, with the job line labelled Project. It adds
            /// {Task.AllProgress} followed by a literal percent sign, {Editor.Name} and
            /// {Description}. State is written as {Task.State}, not {Task.State.Name}.
            /// </summary>
            public static EmailTemplate TaskItemUpdated
            {
                get
                {
                    var str = @"
                   <HTML><BODY>{StartOfEmail}Hello, <BR/>
                   <BR/>
                   {Task.Name} has been updated!<BR/>
                   <BR/>
                   Project: {Task.ParentJob.Name}<BR/>
                   State:  {Task.State}<BR/>
                   Progress: {Task.AllProgress}%<BR/>
                   Priority: {Task.Priority}<BR/>
                   Assigned to: {AssignedTo}<BR/>
                   Owned by: {Task.Owner.Name}<BR/>
                   Edited by: {Editor.Name}<BR/>
                   Due Date: {Task.DueDate}<BR/>
                   
                   <BR/>
                   {Description}<BR/>
                   <BR/>

                   <A href=""{Link}"">Click here to open the oblazo Synergy location!</A><BR/>
                   {EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Task, "TaskItemUpdated", "Task {Task.Name} updated in {Task.ParentJob.Name}", str);
                }
            }

            /// <summary>
            /// The subject is {File.Name} followed by fixed text. The body names the folder through
            /// {File.Folder.Path} and the actor through {Contact.Name}, and the link text is
            /// {Path}.
            /// </summary>
            public static EmailTemplate FileCheckedOut
            {
                get
                {
                    var str = @"<HTML>
                               <BODY>{StartOfEmail}
                                    Hello,<BR/><BR/>You are receiving this email because a file <b>({File.Name})</b> was checked out from <b>{File.Folder.Path}</b> by <b>{Contact.Name}</b>.
                                    <br>You can access information about this file directly via the following link: <a href=""{Link}"">{Path}</a>. 
                                    <br>
                                {EndOfEmail}</BODY>     
                            </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.File, "FileCheckedOut", "{File.Name} checked out", str);
                }
            }

            /// <summary>
            /// Folder-category template. {Folder.Path} appears in the subject, in the sentence and
            /// as the link text.
            /// </summary>
            public static EmailTemplate NewFolder
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because a new folder <b>({Folder.Path})</b> was created by <b>{Contact.Name}</b>.
                                <br>You can access this folder directly via the following link: <a href=""{Link}"">{Folder.Path}</a>. 
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Folder, "NewFolder", "New folder created at {Folder.Path}!", str);
                }
            }

            /// <summary>
            /// TDProject-category template with the same layout as TaskChangeUserNotification,
            /// using {TDProject.Name} in place of {Task.Name}.
            /// </summary>
            public static EmailTemplate TDModelChangeUserNotification
            {
                get
                {
                    var str = @"<HTML><BODY>{StartOfEmail}Hello,<BR/><BR/>
You are receiving this email because {Contact.Name} mentioned you in a change message for oblazo Model Project {TDProject.Name}.<BR>
The change message was: {ChangeMessage}.<BR/>
Click here to visit the project: <A href=""{Link}"">{Link}</a><BR/>
{EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.TDProject, "TDModelChangeUserNotification", "You were mentioned in a oblazo Model Project change!", str);
                }
            }

            /// <summary>
            /// Same mention layout, identified by {Folder.Name}. Its link sentence has the same
            /// wording as the TDProject version.
            /// </summary>
            public static EmailTemplate FolderChangeUserNotification
            {
                get
                {
                    var str = @"<HTML><BODY>{StartOfEmail}Hello,<BR/><BR/>
You are receiving this email because {Contact.Name} mentioned you in a change message for Managed Folder {Folder.Name}.<BR>
The change message was: {ChangeMessage}.<BR/>
Click here to visit the project: <A href=""{Link}"">{Link}</a><BR/>
{EndOfEmail}</BODY></HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Folder, "FolderChangeUserNotification", "You were mentioned in a Managed Folder change!", str);
                }
            }

            /// <summary>
            /// TDProject counterpart to FolderCheckedIn. {TDProject.Path} appears in the subject,
            /// the sentence and the link text, with {Contact.Name} and {Description} as the
            /// check-in details.
            /// </summary>
            public static EmailTemplate TDModelCheckedIn
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because the oblazo Model Project at <b>({TDProject.Path})</b> was checked back in.
                                <br><br>Checked in by: <b>{Contact.Name}</b>
                                <br>Check in description: <b>{Description}</b>
                                <br><br>You can access this project directly via the following link: <a href=""{Link}"">{TDProject.Path}</a>. 
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.TDProject, "TDModelCheckedIn", "oblazo Model Project {TDProject.Path} checked in!", str);
                }
            }

            /// <summary>
            /// Creation notice. {TDProject.Path} appears in the subject, the bold sentence and the
            /// link text.
            /// </summary>
            public static EmailTemplate TDModelCreated
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because  oblazo Model Project <b>({TDProject.Path})</b> has been created by <b>{Contact.Name}</b>.
                                <br>You can access this project directly via the following link: <a href=""{Link}"">{TDProject.Path}</a>. 
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.TDProject, "TDModelCreated", "oblazo Model Project {TDProject.Path} created!", str);
                }
            }

            /// <summary>
            /// Checkout notice with the same token set as TDModelCreated: {TDProject.Path},
            /// {Contact.Name} and {Link}.
            /// </summary>
            public static EmailTemplate TDModelCheckedOut
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because the oblazo Model Project at <b>({TDProject.Path})</b> was checked out by <b>{Contact.Name}</b>.
                                <br>You can access this project directly via the following link: <a href=""{Link}"">{TDProject.Path}</a>.
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.TDProject, "TDModelCheckedOut", "oblazo Model Project {TDProject.Path} checked out!", str);
                }
            }


            /// <summary>
            /// Folder check-in notice. {Folder.Path} is used three times, and {Contact.Name} and
            /// {Description} supply the check-in details.
            /// </summary>
            public static EmailTemplate FolderCheckedIn
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because the managed folder at <b>({Folder.Path})</b> was checked back in.
                                <br><br>Checked in by: <b>{Contact.Name}</b>
                                <br>Check in description: <b>{Description}</b>
                                <br><br>You can access this folder directly via the following link: <a href=""{Link}"">{Folder.Path}</a>. 
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Folder, "FolderCheckedIn", "Managed folder {Folder.Path} checked in!", str);
                }
            }

            /// <summary>
            /// Folder checkout notice. Its tokens are {Folder.Path}, {Contact.Name} and {Link}.
            /// </summary>
            public static EmailTemplate FolderCheckedOut
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because the managed folder at <b>({Folder.Path})</b> was checked out by <b>{Contact.Name}</b>.
                                <br>You can access this folder directly via the following link: <a href=""{Link}"">{Folder.Path}</a>. 
                                <br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Folder, "FolderCheckedOut", "Managed folder {Folder.Path} checked out!", str);
                }
            }

            /// <summary>
            /// Report-category template. The body says a file is attached, but the template itself
            /// holds only text. The literal "(UTC)" follows {GeneratedTime}, and the text performs
            /// no time conversion.
            /// </summary>
            public static EmailTemplate ScheduledReport
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because scheduled report '{ReportName}', has been generated on {GeneratedDate} at {GeneratedTime} (UTC).
                                <br>Please find the report file attached herewith.<br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Report, "ScheduledReport", "{ReportName} Report", str);
                }
            }

            /// <summary>
            /// Extends ScheduledReport with {EntityType} and {EntityName}, putting the name in
            /// single quotes in both the subject and the body. For example, ReportName Usage,
            /// EntityType Job and EntityName A1 would give the subject "Usage Report for Job 'A1'".
            /// </summary>
            public static EmailTemplate ScheduledEntityTypeReport
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                                Hello,<BR/><BR/>You are receiving this email because scheduled report '{ReportName}', has been generated for {EntityType} '{EntityName}' on {GeneratedDate} at {GeneratedTime} (UTC).
                                <br>Please find the report file attached herewith.<br>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.Report, "ScheduledEntityTypeReport", "{ReportName} Report for {EntityType} '{EntityName}'", str);
                }
            }

            /// <summary>
            /// User-category welcome with a fixed subject. The body gives {ServerAddress} and the
            /// administrator's {AdminContact.FirstName}, {AdminContact.LastName} and
            /// {AdminContact.Email}, separated only by spaces.
            /// </summary>
            public static EmailTemplate NewUser
            {
                get
                {
                    var str = @"
                        <HTML>
                            <BODY>{StartOfEmail}
                            Hello,<BR/><BR/>
                            You are receiving this email because an account has been created for you on a oblazo Synergy Data Management Server.
                            <br/><br/>
                            To access the server, you can enter this address when prompted in the oblazo Synergy Client: <b>{ServerAddress}</b>
                            <br/><br/>
                            If the oblazo Synergy client software has not already been installed, please contact your local system administrator: <b>{AdminContact.FirstName} {AdminContact.LastName} {AdminContact.Email}</b>
                            {EndOfEmail}</BODY>
                        </HTML>";
                    return new EmailTemplate(EmailTemplateCategory.User, "NewUser", "Welcome to oblazo Synergy", str);
                }
            }

            /// <summary>
            /// {ValidHours} appears only as text; the template itself tracks no expiry. {Login} is
            /// wrapped in single quotes inside the sentence, and {Link} is the reset target.
            /// </summary>
            public static EmailTemplate PasswordResetLink
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.User, "PasswordResetLink", "oblazo Synergy account password reset", @"
<HTML>
<BODY>{StartOfEmail}
Hello,<BR/><BR/>
You are receiving this email because you have requested to reset your password for your oblazo Synergy account '{Login}'. Please click the link below to reset your password. This link is valid for {ValidHours} hours starting from when you requested the password reset.
<BR/>
<a href=""{Link}"">Click to reset</a>
<BR>
Please do not reply to this email.
{EndOfEmail}</BODY>
</HTML>
");
                }
            }

            /// <summary>
            /// Uses no tokens besides {StartOfEmail} and {EndOfEmail}, so its subject and body read
            /// the same for every recipient.
            /// </summary>
            public static EmailTemplate PasswordResetRequestRejectionForWindowsUser
            {
                get
                {
                    return new EmailTemplate(EmailTemplateCategory.User, "PasswordResetRequestRejectionForWindowsUser", "Unable to reset oblazo Synergy account password", @"
<HTML>
<BODY>
{StartOfEmail}
Hello,
<BR/><BR/>
Sorry, you are unable to reset your password as you are using Windows Single Sign On. Please contact your Administrator to request a password reset for your Windows environment.<BR/>
<BR/><BR/>
Please do not reply to this email.
<BR/><BR/>
{EndOfEmail}
</BODY>
</HTML>
");
                }
            }
        }
    }
}
