/*
 * Returns forum posts, with or without a client event id; the error constructor leaves Posts null.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ForumPostResponse : OperationResponse
	{
		[DataMember]
		List<ForumPost> _forum_posts;

		public ForumPostResponse( List<ForumPost> posts )
		{
			_forum_posts = posts;
		}
		public ForumPostResponse( List<ForumPost> posts, long client_event_id )
			: base( client_event_id )
		{
			_forum_posts = posts;
		}
		public ForumPostResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}

		/// <summary>
		/// Exposed as IEnumerable though the field is a List, so callers get the same instance
		/// without list-typed access.
		/// </summary>
		public IEnumerable<ForumPost> Posts
		{
			get
			{
				return _forum_posts;
			}
		}
	}
}
