/*
 * A serializable postal address for import data, with two free-text lines, suburb, state, country
 * and postcode, plus optional coordinates.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        DataContract]
    public class Address
    {
        [DataMember]
        public string Address1 { get; set; }

        [DataMember]
        public string Address2 { get; set; }

        [DataMember]
        public string Suburb { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        /// <summary>
        /// Latitude and Longitude are nullable, so an address can be sent without coordinates, and
        /// each can be null on its own.
        /// </summary>
        [DataMember]
        public double? Latitude { get; set; }

        [DataMember]
        public double? Longitude { get; set; }
    }
}
