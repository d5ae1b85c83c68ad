/*
 * Report inputs for a schedule: script inputs, plus how entities are selected and which ones.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ReportScheduleReportData
	{
		[DataMember]
		public List<ScriptInput> report_input;
		[DataMember]
		public EntityIDInputType entity_id_input_type;
		[DataMember]
		public EntitySelectionInput entity_id_input;
	}
}
