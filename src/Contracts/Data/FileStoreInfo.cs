/*
 * Describes a file store as a data contract, including its creator, its server and free-form
 * string settings; ToString returns its name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts;

namespace Contracts.Data
{
	[DataContract]
	public class FileStoreInfo
	{
		[DataMember]
		public long id;

		[DataMember]
		public string name;

		[DataMember]
		public FileStoreType store_type;

		[DataMember]
		public ContactInfo creator;

		[DataMember]
		public DateTime create_date;

		/// <summary>
		/// The initializer runs on construction, but DataContractSerializer does not run it, so a
		/// received instance holds only what was serialized.
		/// </summary>
		[DataMember]
		public Dictionary<string, string> settings = new Dictionary<string, string>();

		[DataMember]
		public int server_id; 

		[DataMember]
		public string server_name;

		[DataMember]
		public bool is_remote;


		public override string ToString()
		{
			return name;
		}
	}
}
