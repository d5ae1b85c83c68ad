using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics.Contracts;
using System.ServiceModel.Channels;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// This is an Interface which allows ImportEntities to share a common "UniqueID" assigned to the entity once the
    /// imported list has been created.  
    /// </summary>
    public interface IIdentity
    {
       /// <summary>
		/// This unique ID could bebuilt from various entity properties that are specifically chosen to uniquely identify 
		/// an object inside the client process.  These IDs don't need to be meaningful de facto because they will be mangled 
		/// into a GUID for storage on the server, unless the AttributeIdentity is used to map them to a real ID inside the system
		/// under import.
		/// </summary>
        string UniqueID { get; }
    }

    /// <summary>
    /// Sticks with the idea that the unique ID must be a string...equality is defined only as exact string equality
    /// </summary>
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract]
    public class AttributeIdentity : IIdentity
    {

        /// <summary>
        /// The owner is stored but not used when computing UniqueID.
        /// </summary>
        public AttributeIdentity(IAttribute attribute, AttributedImportEntity owner)
        {
            Attribute = attribute;
            Owner = owner;
        }

        [System.Runtime.Serialization.DataMember]
        public IAttribute Attribute { get; private set; }

        [System.Runtime.Serialization.DataMember]
		public AttributedImportEntity Owner
        {
			get;
			set;
        }

        /// <summary>
        /// Throws when no attribute is set or when its value is not a string. An empty string is
        /// returned as the ID.
        /// </summary>
        public virtual string UniqueID
        {             
            get {

                var att = Attribute;
                
                if (att == null)
                    throw new System.InvalidOperationException(string.Format("All entities must have a Unique ID. Entity of type {0} does not", GetType().Name));
                else
                {

                   var id = att.Value as string;
                    if (id == null)
                        throw new System.InvalidOperationException("Only string-typed unique ID attributes are supported");

                    return id;

                }
            }
        }

    }

    /// <summary>
    /// Identification of an entity by the value of a named property of the class.  There were plenty of more efficient ways to implement this, but the 
    /// performance of the database was deemed to be more important given that mapping on the server side is just a dictionary lookup now.
    /// </summary>
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract]
    public class PropertyIdentity : IIdentity
    {
        /// <summary>
        /// PropertyName may name several properties separated by '|'.
        /// </summary>
        public PropertyIdentity(string property_name, ImportEntity owner)
        {
            PropertyName = property_name;
            _owner = owner;
        }

        [System.Runtime.Serialization.DataMember]
        public string PropertyName { get; private set; }

        [System.Runtime.Serialization.DataMember]
        private ImportEntity _owner { get; set; }

        public virtual string UniqueID
        {
            get
            {
                var properties = new List<PropertyInfo>();

                // Empty segments are dropped, so "Name||Code" is read as Name and Code. Each name
                // must be a public string property of the owner's runtime type. Otherwise
                // GetProperty returns null and GetValue below throws.
                var props = PropertyName.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                var type = _owner.GetType();

                foreach (var p in props)
                {
                    properties.Add(type.GetProperty(p,typeof(string)));
                }

                var identities = new List<string>();

                foreach (var property in properties)
                {
                    // Null values are skipped. For "Name|Code" with Name "Acme" and Code null, the
                    // ID is "Acme".
                    var obj = property.GetValue(_owner, null);
                    if (obj != null)
                        identities.Add(obj.ToString());
                }

                return string.Join("|",identities);
            }
        }
    }

    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract]
    public class EntityIDIdentity : IIdentity
    {
        public EntityIDIdentity(EntityID entity_id)
        {
            EntityID = entity_id;
        }

        [System.Runtime.Serialization.DataMember]
        public EntityID EntityID { get; private set; }

        public virtual string UniqueID
        {
            get
            {
                // Throws NullReferenceException if the EntityID was null.
                return EntityID.ToString();
                                
            }
        }
    }

    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
      System.Runtime.Serialization.DataContract]
    public class PathIdentity : IIdentity
    {
        public PathIdentity(string path)
        {
            Path = path;
        }

        [System.Runtime.Serialization.DataMember]
        public string Path { get; private set; }

        public virtual string UniqueID
        {
            get
            {
                // Throws NullReferenceException if the path was null.
                return Path.ToString();

            }
        }
    }

    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
     System.Runtime.Serialization.DataContract]
    public class MultipleIdentity : IIdentity
    {
        [System.Runtime.Serialization.DataMember]
        private List<IIdentity> _identity_list;

        public MultipleIdentity(IIdentity first_identity)
        {
            _identity_list = new List<IIdentity>() { first_identity };
        }


        /// <summary>
        /// Always throws, from both getter and setter. Callers must read UniqueID from each entry
        /// in Identities.
        /// </summary>
        public string UniqueID
        {
            get
            {
                throw new System.InvalidOperationException("MultipleIdentity.UniqueID cannot be called. The Identities held by this class have the Unique IDs");
            }
            private set
            {
                throw new System.InvalidOperationException("MultipleIdentity.UniqueID cannot be called. The Identities held by this class have the Unique IDs");
            }
        }

        public List<IIdentity> Identities
        {
            get
            {
                return _identity_list;
            }
        }

        /// <summary>
        /// No duplicate or null check, so entries are kept in the order they were added.
        /// </summary>
        public void Add(IIdentity identity)
        {
            _identity_list.Add(identity);
        }


    }
}
