using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Contracts
{
	public static class General
	{
		/// <summary>
		/// Escapes a value for a CSV field: a value holding a comma, quote or line break is quoted and its quotes doubled.
		/// </summary>
		public static string CSVEscapeSpecialChar(string value)
		{
			// Null becomes an empty field, so null and "" cannot be told apart in the output.
			if (value == null)
				return "";
			// Example: a"b becomes "a""b". Leading or trailing spaces alone do not trigger
			// quoting.
			if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
				return value;
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Each value's [Description] text, else its name, in the order of Enum.GetValues.
		/// </summary>
		public static string[] GetEnumDescriptiveNames(Type enum_type)
		{
			return Enum.GetValues(enum_type).Cast<object>().Select(v =>
			{
				var description = enum_type.GetField(v.ToString()).GetCustomAttribute<DescriptionAttribute>(false);
				return description == null ? v.ToString() : description.Description;
			}).ToArray();
		}
	}
}
