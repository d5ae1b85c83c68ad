/*
 * Names a data set with its type and attribute values and reports the DataSet entity type. It has
 * no constructor, so attributes starts null.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Contracts.Data
{
	[DataContract]
	public class DataSet : ISynergyEntity, IHasAttributes, IImportTarget
	{
		[DataMember]
		public EntityID id { get; set; }
		[DataMember]
        public string name { get; set; }
        [DataMember]
        public DataSetType data_set_type { get; set; }

		public EntityType Type { get { return EntityType.DataSet; } }

		[DataMember]
		public List<AttributeInfo> attributes
		{
			get;
			set;
		}
	}
}
