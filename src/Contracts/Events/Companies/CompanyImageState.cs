using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Companies
{
    /// <summary>
    /// ContactImageState has the same four members. A new state needs [EnumMember], and it belongs
    /// at the end so the existing numeric values stay put.
    /// </summary>
    [DataContract, Serializable]
    public enum CompanyImageState
    {
        /// <summary>
        /// No image has been set or an image has just been cleared
        /// </summary>
        [EnumMember]
        NoImageData,
        /// <summary>
        /// An image has been specified to be uploaded AFTER the company is created/updated
        /// </summary>
        [EnumMember]
        UploadPending,
        /// <summary>
        /// The image is to be removed on the next set_company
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
