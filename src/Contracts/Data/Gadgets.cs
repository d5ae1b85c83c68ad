using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	/// <summary>
	/// This class defines a Gadget's metadata.
	/// </summary>
	[DataContract]
	public class GadgetInfo
	{
		/// <summary>
		/// A name for the gadget
		/// </summary>
		[DataMember]
		public string name;

		/// <summary>
		/// A description for the gadget
		/// </summary>
		[DataMember]
		public string description;

		/// <summary>
		/// A category for the gadget
		/// </summary>
		[DataMember]
		public string category;

		/// <summary>
		/// Gets a unique indentifier for the gadget
		/// </summary>
		[DataMember]
		public Guid id;

		/// <summary>
		/// The inputs that the gadget is expecting
		/// </summary>
		[DataMember]
		public List<ScriptInput> inputs;

		/// <summary>
		/// Gets a value indicating whether or not the user can change the size of the gadget by dragging a side
		/// </summary>
		[DataMember]
		public bool allow_user_sizing;

		/// <summary>
		/// Gets the default height of the gadget
		/// </summary>
		[DataMember]
		public int default_height;

		/// <summary>
		/// Gets the default width of the gadget
		/// </summary>
		[DataMember]
		public int default_width;

		/// <summary>
		/// Gets a value indicating whether or not this gadget is a global gadget that should be available
		/// to all users in all clients of this Synergy installation
		/// </summary>
		[DataMember]
		public bool is_global;

		/// <summary>
		/// Gets a value indicating whether the height specified is the maximum height
		/// </summary>
		[DataMember]
		public bool height_is_max;

		/// <summary>
		/// Indicates whether this gadget is visible by default
		/// </summary>
		[DataMember]
		public bool visible;

		/// <summary>
		/// If true, a header will be attached to this gadget, with the gadget name
		/// and a close button. Setting this to false means that it is the gadget's
		/// responsibility to deal with closing
		/// </summary>
		[DataMember]
		public bool show_header = true;
	}

	/// <summary>
	/// Per-instance display data for a gadget, sent alongside its html.
	/// </summary>
	[DataContract]
	public class GadgetData
	{
		[DataMember]
		public string html;

		[DataMember]
		public bool height_is_max;

		/// <summary>
		/// Height and width default to -1, not 0, when built in code. Deserialization skips
		/// initializers, so a missing member arrives as 0 instead.
		/// </summary>
		[DataMember]
		public int height = -1;

		[DataMember]
		public int width = -1;

		/// <summary>
		/// show_header and visible default to true only for objects built in code. A missing member
		/// on deserialization arrives as false.
		/// </summary>
		[DataMember]
		public bool show_header = true;

		[DataMember]
		public bool visible = true;
	}
}
