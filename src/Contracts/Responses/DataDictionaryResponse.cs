/*
 * String-to-string key/value response; values are written with SetValue and read either by name or
 * by position over the key collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;
using System.Linq;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class DataDictionaryResponse : OperationResponse
	{
		[DataMember]
		Dictionary<String, String> _values;

		public DataDictionaryResponse()
		{
			_values = new Dictionary<string, string>();
		}
		public DataDictionaryResponse( Dictionary<String, String> vals )
		{
			_values = vals;
		}
		public DataDictionaryResponse( String err )
			: base( OperationResponseLevel.Error, err )
		{
			_values = new Dictionary<string, string>();
		}
		public DataDictionaryResponse( OperationResponseLevel level, String err )
			: base( level, err )
		{
			_values = new Dictionary<string, string>();
		}

		public void SetValue( String name, String value )
		{
			// Overwrites any existing value for the same name; a null name throws.
			_values[name] = value;
		}
		public String GetValue( String name )
		{
			// A missing name returns an empty string instead of the exception the dictionary
			// indexer would throw.
			if ( !_values.ContainsKey( name ) )
			{
				return "";
			}

			return _values[name];
		}

		public IEnumerable<String> Keys
		{
			get
			{
				return _values.Keys.AsEnumerable();
			}
		}

		public long GetNumberOfKeys()
		{
			return _values.Keys.Count;
		}

		/// <summary>
		/// ElementAt walks the keys from the start on each call, so reading all N keys by index
		/// costs about N²/2 steps; an index outside 0 to count-1 throws.
		/// </summary>
		public string GetKey( int index )
		{
			return _values.Keys.ElementAt( index );
		}
	}
}
