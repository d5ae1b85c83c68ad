/*
 * Returns a list of elements copied from the caller's sequence, or an error message with an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class TDElementListResponse : OperationResponse
	{
		[DataMember]
		List<TDElement> _elements = new List<TDElement>();

		public TDElementListResponse( IEnumerable<TDElement> elems )
		{
			// Copies the elements so later changes to the source do not affect the response; a
			// null sequence throws.
			_elements = new List<TDElement>( elems );
		}
		public TDElementListResponse( String message )
			: base( OperationResponseLevel.Error, message )
		{
		}
		public IEnumerable<TDElement> Elements
		{
			get
			{
				return _elements;
			}
		}
	}
}
