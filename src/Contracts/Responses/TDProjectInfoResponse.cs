/*
 * Returns one project description, with or without an event id, or a message at a caller-chosen
 * level with no project.
 */
using System;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class TDProjectInfoResponse : OperationResponse
	{
		[DataMember]
		TDProjectInfo _info;
		/// <summary>
		/// Only this constructor forwards an event id; the single-argument one uses the
		/// parameterless base constructor.
		/// </summary>
		public TDProjectInfoResponse( long EventID, TDProjectInfo info )
			: base( EventID )
		{
			_info = info;
		}
		public TDProjectInfoResponse( TDProjectInfo info )
		{
			_info = info;
		}
		public TDProjectInfoResponse( OperationResponseLevel level, String message )
			: base( level, message )
		{
		}
		public TDProjectInfo ProjectInfo
		{
			get
			{
				return _info;
			}
		}
	}
}
