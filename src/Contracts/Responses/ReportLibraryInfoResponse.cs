/*
 * Returns report libraries as a list, or an error message with no list; the success constructor
 * forwards no event id.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ReportLibraryInfoResponse : OperationResponse
	{
		[DataMember]
		List<ServerReportLibrary> _reports;

		public ReportLibraryInfoResponse( List<ServerReportLibrary> reports )
		{
			// The list is kept by reference, so later edits to it show in Reports.
			_reports = reports;
		}
		public ReportLibraryInfoResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public List<ServerReportLibrary> Reports
		{
			get
			{
				return _reports;
			}
		}
	}
}
