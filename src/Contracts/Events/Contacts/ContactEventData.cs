/*
 * Carries a contact record together with optional image bytes and a state that says how the
 * contact's image is to be handled.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{
    [DataContract]
    public class ContactEventData : EventData
    {
        [DataMember]
        public ContactInfo contact;
        [DataMember]
        public byte[] image_data;
        /// <summary>
        /// Starts as ClearImage when the sender does not set it.
        /// </summary>
        [DataMember]
        public ContactImageState image_state = ContactImageState.ClearImage;
    }

}
