/*
 * Returns forum topics, with or without an event id, or an error message with no topics.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ForumTopicResponse : OperationResponse
	{
		[DataMember]
		List<ForumTopic> _forum_topics;

		public ForumTopicResponse( List<ForumTopic> topics )
		{
			_forum_topics = topics;
		}
		/// <summary>
		/// Only this constructor forwards an event id to the base; the other success constructor
		/// uses the parameterless one.
		/// </summary>
		public ForumTopicResponse( List<ForumTopic> topics, long event_id )
			: base( event_id )
		{
			_forum_topics = topics;
		}
		public ForumTopicResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}

		public IEnumerable<ForumTopic> Topics
		{
			get
			{
				return _forum_topics;
			}
		}
	}
}
