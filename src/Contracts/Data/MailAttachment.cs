/*
 * Holds an attachment's name, its file and a delete_after flag, with no data contract attributes.
 */
using System.Reflection;

namespace Contracts.Data {
	#pragma warning disable 0649
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class MailAttachment {
		public string name = "";
		public string file = "";
		public bool delete_after;
	}
	#pragma warning restore 0649
}
