/*
 * Reports whether a license was accepted, with any error messages in errors; errors stays null
 * unless it is filled in.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class SetLicenseResult
    {
        [DataMember]
        public bool ok;
        [DataMember]
        public List<string> errors;
    }
}
