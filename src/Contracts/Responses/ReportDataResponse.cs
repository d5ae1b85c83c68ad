/*
 * Returns server reports on success, or an Error-level message with Reports null.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ReportDataResponse : OperationResponse
	{
		[DataMember]
		List<ServerReport> _reports;

		/// <summary>
		/// Keeps the caller's list reference and passes no event id to the base.
		/// </summary>
		public ReportDataResponse( List<ServerReport> reports )
		{
			_reports = reports;
		}
		public ReportDataResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public List<ServerReport> Reports
		{
			get
			{
				return _reports;
			}
		}
	}
}
