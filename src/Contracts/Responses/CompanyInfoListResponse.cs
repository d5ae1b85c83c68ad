/*
 * Sends a list of company records back to a client as an operation response, along with a
 * TotalToSend count that callers set after construction. The error-message constructor never
 * assigns the list, so Companies is null on that path and readers of it must allow for null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Responses
{
    [DataContract]
    [Obfuscation(Exclude = true)]
    public class CompanyInfoListResponse  : Contracts.Responses.OperationResponse
    {
        [DataMember]
        private List<Contracts.Data.CompanyInfo> _companies;
        [DataMember]
        private Int32 _total_to_send; // if sending chunks between client/server.
       
        /// <summary>
        /// Stores the list as given, without copying it, and leaves the event ID to
        /// OperationResponse's parameterless constructor.
        /// </summary>
        public CompanyInfoListResponse(List<Contracts.Data.CompanyInfo> info)
        {
            this._companies = info;
        }

        public CompanyInfoListResponse(List<Contracts.Data.CompanyInfo> info, Int64 event_id) : base(event_id)
        {
            this._companies = info;
        }

        /// <summary>
        /// Errors happen
        /// </summary>
        /// <param name="level"></param>
        /// <param name="message"></param>
        public CompanyInfoListResponse(OperationResponseLevel level, string message) : base (level,message)
        {
        }

        public List<Contracts.Data.CompanyInfo> Companies
        {
            get { return _companies; }
        }

        /// <summary>
        /// Neither constructor assigns this, so it stays 0 until a caller sets it.
        /// </summary>
        public Int32 TotalToSend
        {
            get { return _total_to_send; }
            set { _total_to_send = value; }
        }
    }
}
