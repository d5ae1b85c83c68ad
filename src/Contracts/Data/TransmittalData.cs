/*
 * Holds whether a transmittal is enabled and its file extension; the path constructor works out
 * both from a file.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Contracts.Data {
	[DataContract]
	public class TransmittalData {

		public TransmittalData() { }

		/// <summary>
		/// A blank path disables the transmittal. Otherwise the extension comes from the path, so
		/// "t.PDF" gives ".PDF". With no extension the file is read: text starting "&lt;!doctype
		/// html&gt;" in any case gives ".html", anything else ".pdf".
		/// </summary>
		public TransmittalData(string path) {

			if (string.IsNullOrWhiteSpace(path)) {
				enabled = false;
				return;
			}

			enabled = true;
			file_extension = Path.GetExtension(path);
			if (string.IsNullOrWhiteSpace(file_extension)) {
				var tempContent = File.ReadAllText(path);
				file_extension = tempContent.StartsWith("<!doctype html>", StringComparison.InvariantCultureIgnoreCase) ? ".html" : ".pdf";
			}
		}

		public TransmittalData(bool enabled) {
			this.enabled = enabled;
		}

		[DataMember]
		public bool enabled { get; set; }

		[DataMember]
		public string file_extension { get; set; }
	}
}
