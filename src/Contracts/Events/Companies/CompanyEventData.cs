/*
 * Defines three serializable payloads for company events. One carries company details with an
 * image instruction and optional image bytes, one lists the staff ids added to and removed from a
 * company, and one names a company whose image is requested.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Companies
{
    [DataContract]
    public class CompanyEventData : EventData
    {
        [DataMember] public Data.CompanyInfo company;

        [DataMember] public CompanyImageState image_state = CompanyImageState.ClearImage;
        [DataMember] public byte[] image_data;
    }

    [DataContract]
    public class CompanyStaffEventData : EventData
    {
        [DataMember] public Data.EntityID company_id;

        [DataMember] public IEnumerable<Data.EntityID> added_staff;
        [DataMember] public IEnumerable<Data.EntityID> removed_staff;
    }

    [DataContract]
    public class GetCompanyImageEventData : EventData
    {
        [DataMember] public Data.EntityID company_id;
    }
}
