using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Contacts
{
    /// <summary>
    /// Mirrors CompanyImageState member for member. Renaming a member breaks the name-based data
    /// contract, and inserting one renumbers every later member.
    /// </summary>
    [DataContract, Serializable]
    public enum ContactImageState
    {
        /// <summary>
        /// No image has been set or the image has just been cleared
        /// </summary>
        [EnumMember]
        NoImageData,
        /// <summary>
        /// An image has been specified to be uploaded AFTER the contact is created/updated
        /// </summary>
        [EnumMember]
        UploadPending,
        /// <summary>
        /// The image is to be removed on the next set_contact
        /// </summary>
        [EnumMember]
        ClearImage,
        /// <summary>
        /// The image has been provided in BYTE[] form
        /// </summary>
        [EnumMember]
        UploadViaBytes
    }
}
