/*
 * Scans naming-rule strings for bracketed tags, free-text '*' captures and braced counter
 * attributes, and groups naming rule sets by file extension. The scanners share one approach: a
 * single pass that notes where an opening character was seen, cuts the substring at the next
 * closing one and keeps the first entry for a duplicate tag.
 */
using Contracts.Data;
using System.Collections.Generic;

namespace Contracts
{
	public class NamingRulesHelper
	{
		/// <summary>
		/// Maps each bracketed tag, brackets included, to true for round and false for square:
		/// '(Job.Name)_[Frame]' gives '(Job.Name)' true and '[Frame]' false. A new opening bracket
		/// restarts the tag, so '(a(b)' yields only '(b)'. A closing bracket with no open tag is
		/// ignored, and either closing bracket ends either kind.
		/// </summary>
		public static Dictionary<string, bool> GetTagParts(string rule)
		{
			Dictionary<string, bool> tag_parts = new Dictionary<string, bool>();
			bool start = false;
			bool is_normal = false;
			int start_pos = -1;

			for (int i = 0; i < rule.Length; i++)
			{
				char ch = rule[i];

				if (ch == '(' || ch == '[')
				{
					start = true;
					start_pos = i;
					is_normal = ch == '(';
				}
				else if (ch == ')' || ch == ']')
				{
					if (start)
					{
						string v = rule.Substring(start_pos, (i - start_pos) + 1);

						if (!tag_parts.ContainsKey(v))
						{
							tag_parts[v] = is_normal;
						}

						is_normal = false;
						start = false;
					}
				}
			}

			return tag_parts;
		}

		public static Dictionary<string, NamingRuleCaptureType> GetCaptureParts(string rule)
		{
			Dictionary<string, NamingRuleCaptureType> tag_parts = new Dictionary<string, NamingRuleCaptureType>();
			bool start = false;
			bool is_normal = false;
			int start_pos = -1;
			// Numbers free-text captures in order. Only '*' outside brackets counts, so
			// '*_(Job.Name)_*' gives '*0', '(Job.Name)' and '*1'.
			int captured_count = 0;

			for (int i = 0; i < rule.Length; i++)
			{
				char ch = rule[i];

				if (ch == '(' || ch == '[')
				{
					start = true;
					start_pos = i;
					is_normal = ch == '(';
				}
				else if (ch == ')' || ch == ']')
				{
					if (start)
					{
						string v = rule.Substring(start_pos, (i - start_pos) + 1);

						if (!tag_parts.ContainsKey(v))
						{
							tag_parts[v] = is_normal ? NamingRuleCaptureType.RoundBrackets : NamingRuleCaptureType.SquareBrackets;
						}

						is_normal = false;
						start = false;
					}
				}
				else if (!start && ch == '*')
				{
					// new tag
					tag_parts["*" + captured_count] = NamingRuleCaptureType.FreeText;
					captured_count++;
				}
			}

			return tag_parts;
		}

		/// <summary>
		/// What's this doing? Inspecting the supplied tag without brackets e.g. 'Job.Name' or 'Frame.Width' and returning a
		/// a dictionary of all the attributes and wether or not those attributes are generic or numeric.
		/// 
		/// Used to inspect for Job.x or Folder.x attributes generally those being counter attributes with a Job.x prefix and a
		/// Folder.x prefix being potential folder counter names.
		/// </summary>
		/// <param name="counter_tag"></param>
		/// <returns></returns>
		public static Dictionary<string, bool> GetCounterAttributes(string counter_tag)
		{
			Dictionary<string, bool> tag_parts = new Dictionary<string, bool>();
			bool start = false;
			int start_pos = -1;

			for (int i = 0; i < counter_tag.Length; i++)
			{
				char ch = counter_tag[i];

				if (ch == '{')
				{
					start = true;
					start_pos = i;
				}
				else if (ch == '}')
				{
					if (start)
					{
						// Drops the braces and lower-cases the name, so '{Job.Counter}' becomes
						// 'job.counter'. The flag is true only for the job, project, folder,
						// contact and user prefixes, so 'frame.width' gets false.
						string v = counter_tag.Substring(start_pos + 1, (i - start_pos) - 1).ToLower();

						if (!tag_parts.ContainsKey(v))
						{
							tag_parts[v] = v.StartsWith("job.") || v.StartsWith("project.") || v.StartsWith("folder.") || v.StartsWith("contact.") || v.StartsWith("user.");
						}

						start = false;
					}
				}
			}

			return tag_parts;
		}

		// get list without brackets
		public static List<string> GetTagsNoBrackets(string rule)
		{
			Dictionary<string, bool> processes = NamingRulesHelper.GetTagParts(rule);
			List<string> processes_no_brackets = new List<string>();
			foreach (string p in processes.Keys)
			{
				// Strips the first and last character, the brackets, from each tag returned by
				// GetTagParts: '(Job.Name)' becomes 'Job.Name'.
				processes_no_brackets.Add(p.Substring(1, p.Length - 2));
			}

			return processes_no_brackets;
		}

		/// <summary>
		/// A null value object or a null Value gives an empty value part.
		/// </summary>
		public static string GetFormattedCounterAttributePart(string attribute_tag, AttributeValue value)
		{
			string value_string = "";
			if (value != null && value.Value != null)
			{
				value_string = value.Value.ToString();
			}

			return GetFormattedCounterAttributePart(attribute_tag, value_string);
		}

		public static string GetFormattedCounterAttributePart(string attribute_tag, string value_string)
		{
			// Wraps tag and value in dollar signs: tag 'Job.Counter' with value 5 gives
			// '$Job.Counter=5$'.
			return string.Format("${0}={1}$", attribute_tag, value_string);
		}

		public static ExtensionToNamingRuleSetIdsMap GetExtensionToNamingRuleSetIdsMap(IEnumerable<NamingRuleSet> rules)
		{
			ExtensionToNamingRuleSetIdsMap extension_to_rule_map = new ExtensionToNamingRuleSetIdsMap();

			foreach (NamingRuleSet rule in rules)
			{
				// Rule sets with no rules are skipped entirely, and a blank extensions string
				// files the set under AnyExtension.
				if (!rule.rules.IsNullOrEmpty())
				{
					if (string.IsNullOrWhiteSpace(rule.extensions))
					{
						extension_to_rule_map.AnyExtension.Add(rule.id);
					}
					else
					{
						// Extensions are split on ';' with empty entries dropped and leading dots
						// trimmed, so '.tif;jpg;' files the set under 'tif' and 'jpg'. An
						// extension listed twice adds the set id twice.
						string[] rule_extensions = rule.extensions.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);

						foreach (string extension in rule_extensions)
						{
							string ext = extension.TrimStart(new[] { '.' });
							
							// Use dictionary because I am going to look up by extension more often than ONE at a time...
							if (!extension_to_rule_map.SpecificExtensions.ContainsKey(ext))
							{
								extension_to_rule_map.SpecificExtensions.TryAdd(ext, new List<EntityID>());
							}

							extension_to_rule_map.SpecificExtensions[ext].Add(rule.id);
						}
					}
				}
			}

			return extension_to_rule_map;
		}
	}
}
