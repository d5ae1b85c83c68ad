using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Contracts.Data
{
	public abstract class BaseParseableEmailTemplate : EmailTemplate
	{
		public abstract void SetVariables(Dictionary<string, object> variables);
		public abstract void AddVariable(string name, object value);
		public abstract Dictionary<string, object> Variables { get; }
		public abstract void Parse(out string parsed_subject, out string parsed_message);
		public abstract string Parse();

		public BaseParseableEmailTemplate(EmailTemplate t) : this(t.category, t.name, t.subject, t.data) { }
		/// <summary>
		/// Generic template with token parsing
		/// </summary>
		/// <param name="subject">Subject</param>
		/// <param name="name">Template name, typically the main object type this
		/// email is about.</param>
		/// <param name="cat">Group the template belongs to, typically matches the
		/// client that uses this template</param>
		/// <param name="data"></param>
		public BaseParseableEmailTemplate(EmailTemplateCategory cat, string name,
			string subject, string data)
			: base(cat, name, subject, data)
		{
		}
	}
}
