/*
 * Summarizes a forum category as a data contract: its identity, post and topic counts, latest post
 * details and display order.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ForumCategory
	{
		[DataMember]
		public EntityID forum_id = null;
		[DataMember]
		public EntityID category_id = null;
		[DataMember]
		public string category_name = null;
		[DataMember]
		public int category_posts = 0;
		[DataMember]
		public int category_topics = 0;
		[DataMember]
		public string description = null;
		[DataMember]
		public EntityID last_post_id = null;
		[DataMember]
		public string last_post_by = "";
		[DataMember]
		public DateTime last_post_date;
		[DataMember]
		public EntityID created_by_id = null;
		[DataMember]
		public DateTime create_date;
		/// <summary>
		/// Holds -1 until assigned; last_post_by starts as an empty string rather than null.
		/// </summary>
		[DataMember]
		public int category_order = -1;
	}
}
