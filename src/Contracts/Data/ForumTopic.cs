/*
 * Summarizes a forum topic as a data contract: its creator, post and view counts, latest post
 * details and links to its category, project and forum.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ForumTopic
	{
		[DataMember]
		public EntityID topic_id = null;
		[DataMember]
		public string topic_name = null;
		[DataMember]
		public DateTime date_created;
		[DataMember]
		public EntityID created_by_id = null;
		[DataMember]
		public string created_by_name = null;
		[DataMember]
		public int total_posts = 0;
		/// <summary>
		/// read_posts is held separately from total_posts, and both start at 0.
		/// </summary>
		[DataMember]
		public int read_posts = 0;
		[DataMember]
		public int total_views = 0;
		[DataMember]
		public EntityID last_post_id = null;
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		[DataMember]
		public string last_post_by = "";
		[DataMember]
		public DateTime last_post_date;
		[DataMember]
		public EntityID category_id = null;
		[DataMember]
		public EntityID project_id = null;
		[DataMember]
		public EntityID forum_id = null;
	}
}
