/*
 * Returns the inputs of a script as a sequence, or an error message with Inputs null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ScriptInputsResponse : OperationResponse
	{
		[DataMember]
		IEnumerable<ScriptInput> _inputs;

		public ScriptInputsResponse( IEnumerable<ScriptInput> inputs )
		{
			// A lazy sequence passed here is enumerated at serialization time and again each time
			// Inputs is enumerated.
			_inputs = inputs;
		}
		public ScriptInputsResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public IEnumerable<ScriptInput> Inputs
		{
			get
			{
				return _inputs;
			}
		}
	}
}
