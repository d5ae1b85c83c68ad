/*
 * Two category responses: one carries a single category and one carries a list. Each has a success
 * constructor tagged with an id, an error constructor taking just a message, and one that pairs an
 * id with the error message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class CategoryInfoResponse : OperationResponse
	{
		[DataMember]
		CategoryInfo _info;
		/// <summary>
		/// The id goes to the base as given; both error constructors leave the category null.
		/// </summary>
		public CategoryInfoResponse( long task_id, CategoryInfo info )
			: base( task_id )
		{
			_info = info;
		}
		public CategoryInfoResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		public CategoryInfoResponse( long client_id, String error )
			: base( client_id, OperationResponseLevel.Error, error )
		{
		}
		public CategoryInfo Category
		{
			get
			{
				return _info;
			}
		}
	}

	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class CategoryInfoListResponse : OperationResponse
	{
		/// <summary>
		/// Starts empty and callers add through Categories, so error responses also hold an empty
		/// list instead of null.
		/// </summary>
		[DataMember]
		List<CategoryInfo> _cats = new List<CategoryInfo>();
		public CategoryInfoListResponse( long task_id )
			: base( task_id )
		{
		}
		public CategoryInfoListResponse( String error )
			: base( OperationResponseLevel.Error, error )
		{
		}
		public CategoryInfoListResponse( long client_id, String error )
			: base( client_id, OperationResponseLevel.Error, error )
		{
		}
		public List<CategoryInfo> Categories
		{
			get
			{
				return _cats;
			}
		}
	}
}
