/*
 * Tags fields with a GUID parsed from a string; Guid.Parse throws if the string is malformed.
 */
using System;

namespace Contracts.Data {
	[AttributeUsage(AttributeTargets.Field)]
	public class LicenseID : Attribute {
		public Guid Guid { get; set; }

		public LicenseID(string guid) {
			this.Guid = Guid.Parse(guid);
		}
	}
}
