using System.Reflection;
using System.Runtime.Serialization;
using System;

namespace Contracts.Data
{
	/// <summary>
	/// This class defines the interface between the client and the database regarding map layers.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class MapLayer
	{
		[DataMember]
		public EntityID id{get;set;}
		public long id_id
		{
			get { return (id != null) ? id.ID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(value, _id.ServerID, _id.ServerGUID); }
		}
		public int id_serverid
		{
			get { return (id != null) ? id.ServerID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(_id.ID, value, _id.ServerGUID); }
		}

		/// <summary>
		/// Gets or sets the type of layer this is.
		/// </summary>
		[DataMember]
		public MapLayerType Type { get; set; }

		/// <summary>
		/// Gets or sets the URI to download the layer from, or send a query to
		/// for the layer.
		/// </summary>
		/// <remarks>
		/// Validation of values needs to occur before setting the Uri. Obviously
		/// malicious input can be given to the web service, such as an invalid
		/// URL. If these sorts of things are saved to the database, the user
		/// interface could be compromised.
		/// </remarks>
		[DataMember]
		public string Uri { get; set; }

		/// <summary>
		/// Gets or sets the cosmetic name of this layer.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the service user name
		/// </summary>
		[Obsolete("Not used. Username is now stored in Cred.db file.", true), DataMember]
		public string Username { get; set; }

		/// <summary>
		/// Gets or sets the service password
		/// </summary>
		[Obsolete("Not used. Password is now stored in Cred.db file.", true), DataMember]
		public string Password { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether or not this layer is active.
		/// </summary>
		/// <remarks>A project that does not contain any active layers should
		/// use layers from the global project specifications.</remarks>
		[DataMember]
		public bool Active { get; set; }

		/// <summary>
		/// Should the use be presented with a prompt to either use the app internal
		/// user/account or prompt the user for their user account?
		/// Only matters when Username && Password is empty.
		/// </summary>
		[DataMember]
		public bool ShouldUserPromptForUserAccount { get; set; }

		/// <summary>
		/// Gets or sets the layer property for the service.
		/// </summary>
		[DataMember]
		public string Layer { get; set; }

		/// <summary>
		/// Gets or sets the style property for the service.
		/// </summary>
		[DataMember]
		public string Style { get; set; }

		/// <summary>
		/// How should we use this service?
		/// </summary>
		[DataMember]
		public ServiceMode ServiceMode { get; set; }

		[DataMember]
		public EntityID project_id { get; set; }

		[DataMember]
		public EntityID created_by { get; set; }

		[DataMember]
		public int LayerOrder { get; set; }

		public long LocalId { get; set; }
	}
}
