/*
 * Filters a list of attributes down to those whose visibility constraint holds against the current
 * values of all attributes in the list. Constraint text is parsed once per constraint id and
 * cached in the caller's known_constraints dictionary, which keeps filling up across calls.
 */
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Expressions;
using Contracts.Expressions.Clauses;

namespace Contracts
{
	public static class AttributeHelper
	{
		public static List<AttributeInfo> GetVisibleAttributes(List<AttributeInfo> attributes, Dictionary<long, BooleanClause> known_constraints)
		{
			List<AttributeInfo> visible_attributes = new List<AttributeInfo>();

			Dictionary<string, object> info = new Dictionary<string, object>();

			// The name-to-value table is built only when some attribute has constraint text. If a
			// name appears twice, the later attribute's value wins.
			if (attributes.Any(x => x.visibility_constraint != null && !string.IsNullOrWhiteSpace(x.visibility_constraint.constraint)))
			{
				foreach (AttributeInfo attrib in attributes)
				{
					object tbl_val = null;

					if (attrib.value != null && attrib.value.Value != null)
					{
						tbl_val = attrib.value.Value;
					}

					info[attrib.name] = tbl_val;
				}
			}

			foreach (AttributeInfo attrib in attributes)
			{
				ParserParameters parameters = new ParserParameters();

				// An attribute is kept without evaluation when known_constraints is null, when its
				// constraint id is not positive, or when its constraint text is blank.
				if (known_constraints != null && attrib.visibility_constraint != null && attrib.visibility_constraint.id > 0 && !string.IsNullOrWhiteSpace(attrib.visibility_constraint.constraint))
				{
					if (!known_constraints.ContainsKey(attrib.visibility_constraint.id))
					{
						string constraint = attrib.visibility_constraint.constraint;
						BooleanClause bc = Parser.TokenizeAndParseComparison(constraint, constraint, parameters);
						known_constraints[attrib.visibility_constraint.id] = bc;
					}

					BooleanClause visib = known_constraints[attrib.visibility_constraint.id];

					if (!visib.IsTrue(info))
					{
						continue;
					}
				}

				visible_attributes.Add(attrib);
			}

			return visible_attributes;
		}
	}
}
