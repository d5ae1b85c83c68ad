/*
 * Holds search criteria keyed by AttributeSearchContext. SearchAttributes groups attribute
 * conditions per attribute ID, and SearchQuery keeps named domain values per context. Values are
 * added with Add or AddDomainValue and read back either through GetDomainValue, which returns null
 * at any missing level, or through typed getters that convert the stored query_value. Save writes
 * only the domain values to an XML file, one Context element per context.
 */
namespace Contracts.Data
{
	using System;
	using System.Xml;
	using System.Xml.XPath;
	using System.Web;

	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using System.Reflection;

	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class SearchAttributes : Dictionary<AttributeSearchContext, AttributeMatchValueCollection>
	{
		/// <summary>
		/// Builds the two-level map on demand: a new context gets a fresh collection and a new
		/// attribute ID gets a fresh list. Repeated calls for the same context and ID append rather
		/// than replace, so two calls for ID 5 leave a list of two entries.
		/// </summary>
		public void Add( AttributeSearchContext context, EntityID attrib_id, AttributeOperationInfo info )
		{
			AttributeMatchValueCollection values;

			if ( !ContainsKey( context ) )
			{
				values = new AttributeMatchValueCollection();
				values[ attrib_id ] = new List<AttributeOperationInfo>();
				values[ attrib_id ].Add( info );
				this[ context ] = values;
			}
			else
			{
				values = this[ context ];
				if ( values.ContainsKey( attrib_id ) )
				{
					values[ attrib_id ].Add( info );
				}
				else
				{
					values[ attrib_id ] = new List<AttributeOperationInfo>();
					values[ attrib_id ].Add( info );
				}
			}
		}
	}


	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class SearchQuery
	{
		[DataMember]
		public Dictionary<AttributeSearchContext, DomainValueCollection> domain_specific_values = new Dictionary<AttributeSearchContext, DomainValueCollection>();

		[DataMember]
		public SearchAttributes attribs = new SearchAttributes();

		public SearchQuery()
		{
		}

		public void Save( string file )
		{
			var doc = new XmlDocument();

			var root = doc.CreateElement( "Contexts" );
			doc.AppendChild( root );

			foreach ( AttributeSearchContext context in domain_specific_values.Keys )
			{
				var context_node = doc.CreateElement( "Context" );
				context_node.SetAttribute( "Type", context.ToString() );
				root.AppendChild( context_node );

				// Each collection writes itself under its Context element. Type holds the enum
				// member name from ToString.
				domain_specific_values[ context ].Save( context_node );
			}

			doc.Save( file );
		}

		public bool HasDomainValue( AttributeSearchContext context, string name )
		{
			if ( !( domain_specific_values.ContainsKey( context ) ) )
				return false;

			return domain_specific_values[ context ].ContainsKey( name );
		}

		public void AddDomainValue( AttributeSearchContext context, string name, QueryValueOperation value )
		{
			if ( !( domain_specific_values.ContainsKey( context ) ) )
				domain_specific_values[ context ] = new DomainValueCollection();

			// Adding the same name again in a context overwrites the earlier value.
			domain_specific_values[ context ][ name ] = value;
		}

		public QueryValueOperation GetDomainValue( AttributeSearchContext context, string name )
		{
			if ( !( domain_specific_values.ContainsKey( context ) ) )
				return null;

			DomainValueCollection values = domain_specific_values[ context ];
			if ( values == null )
				return null;

			if ( !( values.ContainsKey( name ) ) )
				return null;

			return values[ name ];
		}

		/// <summary>
		/// Unlike GetDomainValue, this and the typed getters below make no existence checks, so the
		/// context and name must already be present. The text of query_value is parsed with the
		/// current culture and the time of day is dropped, so an afternoon value yields midnight of
		/// that day.
		/// </summary>
		public DateTime GetDomainDateValue( AttributeSearchContext context, string name )
		{
			DateTime date = DateTime.Parse( domain_specific_values[ context ][ name ].query_value.ToString() );
			return new DateTime( date.Year, date.Month, date.Day );
		}

		public string GetDomainStringValue( AttributeSearchContext context, string name )
		{
			// Turns * into the % wildcard, e.g. "smi*" becomes "smi%".
			return domain_specific_values[ context ][ name ].query_value.ToString().Replace( "*", "%" );
		}

		public ContactInfo GetDomainContactInfo( AttributeSearchContext context, string name )
		{
			// The as-casts give null instead of throwing when query_value is not a
			// ContactQueryValue or its Value is not a ContactInfo.
			ContactQueryValue query_value = domain_specific_values[ context ][ name ].query_value as ContactQueryValue;
			if ( query_value == null )
				return null;

			return query_value.Value as ContactInfo;
		}

		public ProjectInfo GetDomainProjectInfo( AttributeSearchContext context, string name )
		{
			// Same pattern as the contact getter: a query_value of another type, or a Value that
			// is not a ProjectInfo, gives null.
			ProjectQueryValue query_value = domain_specific_values[ context ][ name ].query_value as ProjectQueryValue;
			if ( query_value == null )
				return null;

			return query_value.Value as ProjectInfo;
		}
	}
}
