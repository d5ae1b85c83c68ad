/*
 * Kinds of Outlook email template, serialized by member name. Each member carries a Display
 * attribute whose Name is a short label and whose Description says where the template is used.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum OutlookTemplateType
    {
        [EnumMember]
        [Display(Name="Email Contact", Description="Email Contact from the Contact Editor / Viewer")]
        EmailContact,
        [EnumMember]
        [Display(Name = "Email Team", Description = "Email Team")]
        EmailTeam,
        [EnumMember]
        [Display(Name = "Issue Files", Description = "Manual issue via Outlook")]
        EmailIssue,
        [EnumMember]
        [Display(Name = "Email File Link", Description = "Send file links via Outlook")]
        EmailLink,
        [EnumMember]
        [Display(Name = "Send To Email Recipient", Description = "Send To email recipient")]
        EmailSendTo,
        [EnumMember]
        [Display(Name = "Email Published Files", Description = "Send published files link via Outlook")]
        EmailPublishedFiles,
        [EnumMember]
        [Display(Name = "Email Issued Published Files", Description = "Send published files link for an issue via Outlook")]
        EmailIssuedPublishedFiles,
        /// <summary>
        /// Value 7, the only kind described as covering newly composed emails rather than a
        /// specific send action; add new types after it so that values 0 to 7 stay stable.
        /// </summary>
        [EnumMember]
        [Display(Name = "New Outlook Emails", Description = "Email templates to use when composing new emails")]
        NewOutlookEmails
    }
}
