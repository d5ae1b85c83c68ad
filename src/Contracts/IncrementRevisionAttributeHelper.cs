/*
 * Computes the next revision value of an attribute as a number, a letter sequence or the next item
 * of its enumeration list. When the attribute already has a value object, that object is changed
 * in place and returned. Otherwise a new one is returned without being attached to the attribute.
 */
using System;
using System.Linq;

namespace Contracts
{
	public static class IncrementRevisionAttributeHelper
	{
		public static Contracts.Data.AttributeValue IncrementAttributeInteger(Contracts.Data.AttributeInfo attrib)
		{
			Contracts.Data.AttributeValue cur_val = attrib.value;

			if (cur_val == null)
			{
				cur_val = new Contracts.Data.AttributeValue();
				cur_val.Value = 0;
			}
			else if (cur_val.Value == null)
			{
				cur_val.Value = 0;
			}

			// A missing value counts as 0, so the first result is 1.
			Int64 val = Convert.ToInt64(cur_val.Value);

			val++;

			cur_val.Value = val;

			return cur_val;
		}

		public static Contracts.Data.AttributeValue IncrementAttributeString(Contracts.Data.AttributeInfo attrib)
		{
			Contracts.Data.AttributeValue cur_val = attrib.value;

			if (cur_val == null)
			{
				cur_val = new Contracts.Data.AttributeValue();
				cur_val.Value = "A";
			}
			else if (cur_val.Value == null)
			{
				cur_val.Value = "A";
			}
			else
			{
				Int64 temp_val;
				// Numeric text continues as a number and is stored as Int64, so '9' becomes 10
				// rather than a letter.
				if (Int64.TryParse(cur_val.Value.ToString(), out temp_val))
				{
					temp_val++;
					cur_val.Value = temp_val;
				}
				else
				{
					// Letters are read as a base-26 count with A=1: 'Z' is 26, so the next value
					// is 27, written 'AA'; 'AZ' is 52, so the next is 53, written 'BA'.
					int value = GetValueFromName(cur_val.Value.ToString());

					value++;

					cur_val.Value = GetNameFromValue(value);
				}
			}

			return cur_val;
		}

		/// <summary>
		/// Writes the count back as letters, building from the last letter. For 27, mod is 0,
		/// giving 'A', and value becomes 1; mod is 0 again, giving another 'A', so the result is
		/// 'AA'. Zero or less gives an empty string.
		/// </summary>
		private static string GetNameFromValue(int val)
		{
			int value = val;
			string name = string.Empty;

			while (value > 0)
			{
				int mod = (value - 1) % 26;
				name = Convert.ToChar(((byte)'A') + mod).ToString() + name;
				value = (value - mod) / 26;
			}
			return name;
		}

		private static int GetValueFromName(string name)
		{
			// Upper-casing first means 'az' and 'AZ' give the same number, and the letters
			// produced afterwards are upper case.
			char[] letters = name.ToUpperInvariant().ToCharArray();
			int value = 0;
			for (int i = 0; i < letters.Length; i++)
			{
				value *= 26;
				value += letters[i] - ((byte)'A') + 1;
			}
			return value;
		}

		/// <summary>
		/// Steps to the enum item after the current one, and needs at least one item when there is
		/// no current selection. An enum_id not in the list makes IndexOf return -1, so the first
		/// item is chosen. At the last item the value is returned unchanged.
		/// </summary>
		public static Contracts.Data.AttributeValue IncrementAttributeList(Contracts.Data.AttributeInfo attrib)
		{
			Contracts.Data.AttributeValue cur_val = attrib.value;

			if (cur_val == null)
			{
				cur_val = new Contracts.Data.AttributeValue();
				cur_val.enum_id = attrib.enum_items.First().id;
				cur_val.Value = attrib.enum_items.First().value;
			}
			else if (cur_val.enum_id == null)
			{
				cur_val.enum_id = attrib.enum_items.First().id;
				cur_val.Value = attrib.enum_items.First().value;
			}
			else
			{
				Contracts.Data.AttributeEnumItem enum_item = attrib.enum_items.FirstOrDefault(x => x.id == cur_val.enum_id);
				int index = attrib.enum_items.IndexOf(enum_item);
				index++;
				if (attrib.enum_items.Count <= index)
				{
					return cur_val;
				}

				cur_val.enum_id = attrib.enum_items[index].id;
				cur_val.Value = attrib.enum_items[index].value;
			}

			return cur_val;
		}
	}
}
