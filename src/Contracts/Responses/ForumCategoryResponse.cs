/*
 * Returns forum categories, optionally with an event id, as a read-only sequence over the stored
 * list; the error constructor leaves it null.
 */
using System;
using System.Collections.Generic;

using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ForumCategoryResponse : OperationResponse
	{
		[DataMember]
		List<ForumCategory> _forum_categories;
		public ForumCategoryResponse( List<ForumCategory> cats )
		{
			// Keeps the caller's list reference, so later changes to that list appear in the
			// response.
			_forum_categories = cats;
		}
		public ForumCategoryResponse( List<ForumCategory> cats, long event_id )
			: base( event_id )
		{
			_forum_categories = cats;
		}
		public ForumCategoryResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}

		public IEnumerable<ForumCategory> Categories
		{
			get
			{
				return _forum_categories;
			}
		}
	}
}
