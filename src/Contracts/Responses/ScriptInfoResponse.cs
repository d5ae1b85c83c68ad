/*
 * Returns server script libraries, or an Error-level response whose Scripts is null.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class ScriptInfoResponse : OperationResponse
	{
		[DataMember]
		List<ServerScriptLibrary> _scripts;

		public ScriptInfoResponse( List<ServerScriptLibrary> scripts )
		{
			// Stored without copying, so the caller's list and Scripts are one instance.
			_scripts = scripts;
		}
		public ScriptInfoResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
		}
		public List<ServerScriptLibrary> Scripts
		{
			get
			{
				return _scripts;
			}
		}
	}
}
