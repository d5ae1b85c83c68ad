/*
 * Resolves dotted property expressions such as "order.customer.name" against a map of input
 * objects. PropertyExpressionEngine.Process matches the first segment to an input key and wraps
 * that value with CreateFromObject, which picks a PropertyExpressionInfo subclass by runtime type.
 * It then walks the remaining segments through GetProperty. ObjectPropertyExpressionInfo exposes
 * only members tagged with PropertyExpressionAttribute, and then properties injected on the
 * engine. EntityPropertyExpressionInfo holds an EntityID, loads the entity lazily through the
 * engine and also looks up named attributes. SimplePropertyExpressionInfo wraps leaf values.
 * Engine subclasses supply entity loading and the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Data.ImportModel;
using Contracts.Databases;

namespace Contracts.Expressions.Properties
{
    /// <summary>
    /// The base constructor receives null and _data is assigned afterwards, so the reflection
    /// lookups in the base still read this entity.
    /// </summary>
    public class AttributedImportEntityPropertyExpressionInfo<T> : ObjectPropertyExpressionInfo<T> where T : AttributedImportEntity
    {
        public AttributedImportEntityPropertyExpressionInfo(T t, PropertyExpressionEngine engine) : base(null, engine)
        {
            _data = t;
        }

        /// <summary>
        /// Tagged members and injected properties are tried first. Only then are MappedAttributes
        /// searched, by exact case-sensitive name. A missing attribute, or one with a null value,
        /// reports not found.
        /// </summary>
        public override bool GetProperty(string property, out PropertyExpressionInfo prop)
        {
            prop = null;
            if (base.GetProperty(property, out prop))
                return true;

            if (_data != null)
            {
                List<AttributeInfo> attribs = _data.MappedAttributes;
                if (attribs != null)
                {
                    AttributeInfo a = attribs.FirstOrDefault(x => x.name == property);

                    if (a == null)
                        return false;

                    if (a.value == null || a.value.Value == null)
                        return false;

                    prop = _engine.CreateFromObject(a.value);
					return prop != null;
                }
            }
            return false;
        }
    }

/// <summary>
/// Built either from an EntityID, which defers loading until data is needed, or from an entity
/// instance, whose id is copied when the instance is not null.
/// </summary>
public class EntityPropertyExpressionInfo<T> : ObjectPropertyExpressionInfo<T> where T : class, ISynergyEntity
    {
        protected EntityID _id;

        public EntityPropertyExpressionInfo(EntityID id, PropertyExpressionEngine engine) : base(null, engine)
        {
            _id = id;
        }
        public EntityPropertyExpressionInfo(T t, PropertyExpressionEngine engine) : base(null, engine)
        {
            if (t != null)
                _id = t.id;
            _data = t;
        }

		/// <summary>
		/// Loads the entity on first access and caches it. If the load returns null, the next
		/// access tries again.
		/// </summary>
		public override object BaseData {
			get {
				if (_data == null) {
					_data = _engine.GetEntity<T> (_id) as T;
				}
				return _data;
			}
		}

		/// <summary>
		/// Depends only on the id, so an id-only wrapper counts as non-null before any load, even
		/// if the entity later turns out not to exist.
		/// </summary>
		public override bool IsNull {
			get {
				return _id == null;
			}
		}

		public override bool GetProperty(string property, out PropertyExpressionInfo prop)
		{
			prop = null;

			// "id" is matched ignoring case and answered from _id without loading the entity.
			if (String.Compare ("id", property, true) == 0) {
				prop = new SimplePropertyExpressionInfo<EntityID> (_id, _engine);
				return true;
			} else if (_data == null) {
				// this is a delayed load object... so load it
				_data = _engine.GetEntity<T> (_id) as T;
				if (_data == null)
					return false;
			}


			if (base.GetProperty (property, out prop))
				return true;

			// When the cached entity has no attributes, a fresh copy is fetched and its attributes
			// are copied onto the cached object, so later lookups skip the reload. Attribute names
			// match case-sensitively, unlike tagged members.
			if (_data is IHasAttributes) {
				if (((IHasAttributes)_data).attributes == null) {
					T tmp = (_engine.GetEntity<T> (_id) as T);
					if (tmp != null && tmp is IHasAttributes )
						((IHasAttributes)_data).attributes = ((IHasAttributes)tmp).attributes;
				}
				List<AttributeInfo> attribs = ((IHasAttributes)_data).attributes;

				if (attribs != null) {
					AttributeInfo a = attribs.FirstOrDefault (x => x.name == property);

					if (a == null)
						return false;

					if (a.value == null || a.value.Value == null)
						return false;

					prop = _engine.CreateFromObject (a.value);
					return prop != null;
				}
			}

			return false;
		}

        /// <summary>
        /// GetProperty answers "id" directly from _id, so this returns _id wrapped and unwrapped
        /// again.
        /// </summary>
        public EntityID GetID()
        {
            PropertyExpressionInfo p;
            if (!GetProperty("id", out p))
                return null;

            SimplePropertyExpressionInfo<EntityID> peid = p as SimplePropertyExpressionInfo<EntityID>;
            if (peid == null)
                return null;
            return peid.data;
        }

		/// <summary>
		/// Delegates to the engine, which lets an injected "ToString" property override the
		/// entity's own ToString.
		/// </summary>
		public override string ToString()
		{
			return _engine.GetEntityAsString (this);
		}


    }

	public class EntityAttribute : System.Attribute
	{
		public EntityAttribute ()
		{}
	}

	/// <summary>
	/// The base of every node in a resolved path. GetProperty returns false when the name cannot be
	/// resolved, and implementations set prop to null before trying.
	/// </summary>
	public abstract class PropertyExpressionInfo
	{
		protected PropertyExpressionEngine _engine;


		public PropertyExpressionInfo(PropertyExpressionEngine e)
		{
			_engine = e;
		}

		public abstract bool GetProperty(string property, out PropertyExpressionInfo prop);
		public abstract bool IsNull { get; }
		public abstract object BaseData { get; }
		public abstract Type BaseType { get; }

	}
	public class SimplePropertyExpressionInfo<T> : PropertyExpressionInfo
	{
		public T data;

		public SimplePropertyExpressionInfo(T t, PropertyExpressionEngine engine) : base(engine) 
		{
			data = t;
		}

		public override bool GetProperty(string property, out PropertyExpressionInfo prop)
		{
			prop = null;
			return false;
		}
		/// <summary>
		/// Enums are never null, even at value 0. Any other T counts as null when it equals its
		/// default, such as int 0, false or a null string. Process stops at a null node, so a path
		/// ending in an int field holding 0 yields a null value and LiteralClause prints "".
		/// </summary>
		public override bool IsNull {
			get
			{
				if (typeof(T).IsEnum)
					return false;
				return EqualityComparer<T>.Default.Equals(data, default(T));
			}
		}

		public override object BaseData {
			get {
				return data;
			}
		}

		/// <summary>
		/// ToLocalTime treats a Kind of Unspecified as UTC. CreateFromObject marks unspecified
		/// attribute dates as Local for this reason, so they are not shifted here.
		/// </summary>
		public override string ToString ()
		{
			if (data == null) { return ""; }
			if (BaseData is DateTime)
            {
                DateTime d = (DateTime)BaseData;
				return d.ToLocalTime().ToString();
            }
			return data.ToString();
		}
		public override Type BaseType {
			get {
				return typeof(T);
			}
		}
	}
	public class ObjectPropertyExpressionInfo<T> : PropertyExpressionInfo where T:class
	{
		protected T _data;

		public ObjectPropertyExpressionInfo(T data, PropertyExpressionEngine engine) : base(engine) { _data = data; }

		/// <summary>
		/// The scan flag and both maps belong to each instance, so every new wrapper reflects over
		/// T again on its first GetProperty call.
		/// </summary>
		private bool _is_init = false;
		private Dictionary<string, SAPIProperty> _props = new Dictionary<string,SAPIProperty>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, SAPIField> _fields = new Dictionary<string, SAPIField>(StringComparer.InvariantCultureIgnoreCase);


		private class SAPIProperty
		{
			public System.Reflection.PropertyInfo prop;
			public PropertyExpressionAttribute attrib;
		}
		private class SAPIField
		{
			public System.Reflection.FieldInfo field;
			public PropertyExpressionAttribute attrib;
		}
        public override bool GetProperty(string property, out PropertyExpressionInfo prop)
		{
			prop = null;

			if (!_is_init)
			{
				Type type = typeof(T);
				System.Reflection.FieldInfo[] fields = type.GetFields();
				System.Reflection.PropertyInfo[] properties = type.GetProperties();

				// scan the fields for the attribute
				foreach (System.Reflection.FieldInfo field in fields)
				{
					// Attributes are read with inherit set to true. AllowMultiple lets one member
					// be exposed under several names. A name used twice keeps the last member
					// scanned. The maps ignore case.
					object[] attribs = field.GetCustomAttributes(typeof(PropertyExpressionAttribute), true);
					foreach (PropertyExpressionAttribute attrib in attribs.OfType<PropertyExpressionAttribute>())
						_fields[attrib.Name] = new SAPIField() { field = field, attrib = attrib };
				}

				// do the same for properties
				foreach (System.Reflection.PropertyInfo field in properties)
				{
					object[] attribs = field.GetCustomAttributes(typeof(PropertyExpressionAttribute), true);
					foreach (PropertyExpressionAttribute attrib in attribs.OfType<PropertyExpressionAttribute>())
						_props[attrib.Name] = new SAPIProperty() { prop = field, attrib = attrib };
				}

				// mark it to we don't scan it randomly next time.
				_is_init = true;
			}

			return DoGetProperty(property, out prop);
		}

		public override bool IsNull {
			get
			{
				return EqualityComparer<T>.Default.Equals(_data, default(T));
			}
		}

		public override object BaseData {
			get {
				return _data;
			}
		}
		public override Type BaseType 
		{
			get {
				return typeof(T);
			}
		}

		/// <summary>
		/// Lookup order is fields, then properties, then engine-injected properties, so a tagged
		/// field shadows a tagged property of the same name.
		/// </summary>
		protected bool DoGetProperty(string property, out PropertyExpressionInfo prop)
		{
			prop = null;
			if (_fields.ContainsKey (property)) 
			{
				SAPIField f = _fields[property];
				object val = f.field.GetValue(_data);
				return CreateProperty (val, f.field.FieldType, f.attrib.ReturnAs, out prop);
			}
			else if (_props.ContainsKey (property)) 
			{
				SAPIProperty p = _props[property];
				object val = p.prop.GetGetMethod().Invoke(_data,null);
				return CreateProperty (val, p.prop.PropertyType, p.attrib.ReturnAs, out prop);
			}
			//See if we have an expression specific property we want to inject.
			else if (_engine.HandleInjectedProperty(_data,property, out prop))
				return true;

			return false;
		}

		/// <summary>
		/// A null value reports not found. Without ReturnAs, a non-entity value is wrapped by its
		/// declared type: as Simple when that type has no tagged members, otherwise as Object. For
		/// example, a string field becomes SimplePropertyExpressionInfo&lt;string&gt;. Entities,
		/// and values whose attribute sets ReturnAs, become EntityPropertyExpressionInfo of
		/// ReturnAs or of the declared type.
		/// </summary>
		private bool CreateProperty(object value, Type field_type, Type return_as, out PropertyExpressionInfo prop)
		{
			prop = null;
			if (value == null)
				return false;
			
			if (return_as == null && !(value is ISynergyEntity))
			{
				return_as = field_type;
				Type simple_generic = null;
				var fields = return_as.GetFields().Where (
					(x => x.GetCustomAttributes(typeof(PropertyExpressionAttribute), true).Any ()));
				var props = return_as.GetProperties().Where (
					               (x => x.GetCustomAttributes(typeof(PropertyExpressionAttribute), true).Any ()));
				if (!fields.Any() && !props.Any())
					simple_generic = typeof(SimplePropertyExpressionInfo<>);
				else
					simple_generic = typeof(ObjectPropertyExpressionInfo<>);

				System.Reflection.ConstructorInfo cons = simple_generic.MakeGenericType(return_as).GetConstructor
					(new Type[] { return_as, typeof(PropertyExpressionEngine) });

				if (cons == null)
					throw new Exception("Unable to get constructor for prop_type " + simple_generic.ToString());

				prop = cons.Invoke(new object[] { value, _engine }) as PropertyExpressionInfo;
				return true;
			}
			// ReturnAs is accepted only on entity values or EntityID values; any other value
			// throws.
			if (!(value is ISynergyEntity) && value.GetType() != typeof(EntityID))
				throw new Exception("Invalid configuration - ReturnAs can't be used when not the value is not EntityID");
			
			if (return_as == null)
				return_as = field_type;

			Type t = typeof(EntityPropertyExpressionInfo<>).MakeGenericType(return_as);

			System.Reflection.ConstructorInfo c = t.GetConstructor
				(new Type[] { typeof(EntityID), typeof(PropertyExpressionEngine) });
			if ( c == null)
				throw new Exception("Unable to get constructor for EntityPropertyExpressionInfo<" + return_as.ToString() + ">");

			// An EntityID becomes a lazily loaded wrapper. An entity whose attributes are null is
			// rebuilt from its id, so a later load brings its attributes too. Any other entity is
			// wrapped as the instance it is.
			if (value is EntityID)
				prop = c.Invoke(new object[] { value, _engine}) as PropertyExpressionInfo;
			else if (value is IHasAttributes && ((IHasAttributes)value).attributes == null)
			{
				ISynergyEntity d = (ISynergyEntity)value;
				prop = c.Invoke(new object[] { d.id, _engine }) as PropertyExpressionInfo;
			}
			if (prop == null)
			{
				c = t.GetConstructor(new Type[]{return_as, typeof(PropertyExpressionEngine)});
				if (c == null)
					throw new Exception("Unable to get constructor for EntityPropertyExpressionInfo<" + return_as.ToString() + ">");
				prop = c.Invoke(new object[] { value, _engine }) as PropertyExpressionInfo;
			}
			return true;
		}

		/// <summary>
		/// The maps are filled by the first GetProperty call, so this list is empty before any
		/// lookup.
		/// </summary>
		public List<string> GetProperties()
		{
			List<string> ret = new List<string>();
			ret.AddRange(_fields.Keys.ToList());
			ret.AddRange(_props.Keys.ToList());
			return ret;
		}
		
		public override string ToString ()
		{
			if (_data == null) { return ""; }
			return _data.ToString();
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public class PropertyExpressionAttribute : System.Attribute
	{
		private string _name;

		public PropertyExpressionAttribute(string name)
		{
			_name = name;
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// The entity type used to wrap an EntityID value, letting the path continue into the
		/// referenced entity.
		/// </summary>
		public Type ReturnAs { get; set; }
	}
	public abstract class PropertyExpressionEngine
	{
		/// <summary>
		/// Keys have the form "TypeName.property", built from the short Type.Name of the exact
		/// runtime type and compared case-sensitively. Base-class registrations do not apply to
		/// subclasses, and same-named types in different namespaces share entries.
		/// </summary>
		private readonly Dictionary<string, Delegate> _injected_properties = new Dictionary<string, Delegate>();

		public abstract void Setup();
        /// <summary>
        /// The cast to T turns an entity of another type into null.
        /// </summary>
        public virtual ISynergyEntity GetEntity<T>(EntityID id) where T :class, ISynergyEntity
        {
            return GetEntityByType(id, typeof(T), GetDatabase()) as T;
        }

        public abstract ISynergyEntity GetEntityByType(EntityID id, Type t, IDatabase db);

        /// <summary>
        /// Braces are stripped, so "{a.b}" and "a.b" resolve alike. A key matches when it prefixes
        /// the expression, ignoring case, and is followed by the end or a '.': key "user" matches
        /// "user.name" but not "username". Keys are tried in dictionary order. With
        /// return_blank_on_no_match, the first matching key that fails yields "" without trying
        /// other keys.
        /// </summary>
        public bool Process(Dictionary<string, object> inputs, string property_expression, out PropertyExpressionInfo value, bool return_blank_on_no_match = false)
		{
			value = null;

            var pstring = property_expression.Replace("{", "").Replace("}", "");

			foreach (string key in inputs.Keys) 
			{
                if (pstring.StartsWith(key, StringComparison.CurrentCultureIgnoreCase) && (pstring.Length == key.Length || pstring[key.Length] == '.'))
				{
					PropertyExpressionInfo input = CreateFromObject(inputs[key]);
                    if (String.Compare(pstring, key, true) == 0)
                    {
                        value = input;
                        return true;
                    }
					if (Process (key, input, pstring, out value)) 
						return true;
					else if (return_blank_on_no_match)
					{
						value = new SimplePropertyExpressionInfo<string> ("", this);
						return true;
					}
				}
			}


			return false;
		}

		/// <summary>
		/// Builds an empty wrapper for a type. Simple types get their default value, or "" for
		/// string, while entity and object wrappers get null data.
		/// </summary>
		public PropertyExpressionInfo CreateFromType(Type t)
		{
			bool simple = false;
			if (t.IsPrimitive)
				simple = true;
			else if (t == typeof(string))
				simple = true;
			else if (t == typeof(EntityID))
				simple = true;
			else if (t == typeof(DateTime))
				simple = true;
			else if (t.IsValueType)
				simple = true;

			if (simple)
			{
				Type simple_generic = typeof(SimplePropertyExpressionInfo<>);
				Type simple_gen = simple_generic.MakeGenericType(t);
				System.Reflection.ConstructorInfo cons = simple_gen.GetConstructor
					(new Type[] { t, typeof(PropertyExpressionEngine) });

				object default_value = t == typeof(string) ? "" : Activator.CreateInstance(t);
				return cons.Invoke(new object[] { default_value, this }) as PropertyExpressionInfo;
			}

			var ifaces = t.GetInterfaces();
			if (ifaces.Contains(typeof(ISynergyEntity)))
			{
				Type g = typeof(EntityPropertyExpressionInfo<>);
				Type g2 = g.MakeGenericType(t);

				System.Reflection.ConstructorInfo cons = g2.GetConstructor
					(new Type[] { t, typeof(PropertyExpressionEngine) });
				return cons.Invoke(new object[] { null, this }) as PropertyExpressionInfo;
			}
			Type generic = typeof(ObjectPropertyExpressionInfo<>);
			Type genc = generic.MakeGenericType(t);
			System.Reflection.ConstructorInfo con = genc.GetConstructor
				(new Type[] { t, typeof(PropertyExpressionEngine) });
			return con.Invoke(new object[] { null, this }) as PropertyExpressionInfo;
		}

        /// <summary>
        /// Null becomes an empty-string wrapper. AttributeValue is unwrapped to its Value, and
        /// unspecified dates are marked Local so ToString shows them unshifted. The generic wrapper
        /// is closed over the runtime type, which guarantees the (value, engine) constructor lookup
        /// matches.
        /// </summary>
        public PropertyExpressionInfo CreateFromObject(object o)
        {
            if (o == null)
                return new SimplePropertyExpressionInfo<String>("", this);
            AttributeValue av = o as AttributeValue;
            
            if (av != null)
            {
                object v = av.Value;
                if (v is DateTime)
                {
                    DateTime d = (DateTime)v;
                        if (d.Kind == DateTimeKind.Unspecified)
                        v = DateTime.SpecifyKind(d,DateTimeKind.Local);
                }
                o = v;
            }
			Type t = o.GetType();

			Type g = null;
			if (t.IsPrimitive || t.IsEnum || o is string || o is EntityID || o is DateTime || t.IsValueType)
				g = typeof(SimplePropertyExpressionInfo<>);
            else if (o is ISynergyEntity)
                g = typeof(EntityPropertyExpressionInfo<>);
            else if (o is AttributedImportEntity)
                g = typeof(AttributedImportEntityPropertyExpressionInfo<>);
			else
				g = typeof(ObjectPropertyExpressionInfo<>);

			Type t2 = g.MakeGenericType(t);
			System.Reflection.ConstructorInfo c = t2.GetConstructor
				(new Type[] { t, typeof(PropertyExpressionEngine) });
			return c.Invoke(new object[] { o, this }) as PropertyExpressionInfo;
		}

        /// <summary>
        /// Walks segments after the first. When a segment is not found and is not the last, it is
        /// retried joined with the next one, so "a.b.c" can reach a property literally named "b.c".
        /// A null or IsNull node ends the walk with success and a null value. An unknown last
        /// segment leaves curr null, so the result is also true with a null value.
        /// </summary>
        protected bool Process(string name, PropertyExpressionInfo input, string property_expression, out PropertyExpressionInfo value)
        {
            value = null;
            string[] parts = property_expression.Split('.');
            if (parts.Length == 0)
                return false;
            if (String.Compare(parts[0], name, true) != 0)
                return false;

            PropertyExpressionInfo curr = input;
            PropertyExpressionInfo last = input;

			for (int i = 1; i < parts.Length; i++)
			{
				string t = parts [i];
				if (!last.GetProperty (t, out curr) && i != parts.Length - 1) {
					t = parts[i] + "." + parts[i+1];
					if(!last.GetProperty(t, out curr))
						return false;
					i++;
				}
				if (curr == null || curr.IsNull) {
					value = null;
					return true;
				}
				last = curr;
			}
			value = curr;
			return true;
        }


        /// <summary>
        /// The base engine has no database, so GetEntity and injected functors receive null unless
        /// a subclass overrides this.
        /// </summary>
        protected virtual IDatabase GetDatabase()
        {
            return null;
        }

        /// <summary>
        /// Registers a computed property for objects whose runtime type name is DataType's name.
        /// Registering the same name again replaces the earlier functor.
        /// </summary>
        public void InjectProperty<DataType, OutputType>(string property, Func<DataType, IDatabase, OutputType> functor)
        {
            Delegate d = functor;
            string key = typeof(DataType).Name + "." + property;
            _injected_properties[key] = d;
        }

        public bool HandleInjectedProperty(object data, string property, out PropertyExpressionInfo prop)
        {
            prop = null;
            if (data == null)
                return false;
            string key = data.GetType().Name + "." + property;
            if (!_injected_properties.ContainsKey(key))
                return false;
            // The functor is called with the object and the engine's database. CreateFromObject
            // never returns null here, since a null result becomes an empty string, so an injected
            // property always counts as found.
            object ret = _injected_properties[key].DynamicInvoke(data, GetDatabase());
			prop = CreateFromObject(ret);
			return prop != null;
        }

        /// <summary>
        /// Reading BaseData triggers the lazy entity load. A missing entity prints as "", and an
        /// injected "ToString" for the entity's type replaces the entity's own ToString.
        /// </summary>
        public string GetEntityAsString<T>(EntityPropertyExpressionInfo<T> entity_info) where T : class, ISynergyEntity
        {
            if (entity_info.BaseData == null)
                return "";
            string inject_property = "ToString";
            PropertyExpressionInfo p;
            if (!HandleInjectedProperty(entity_info.BaseData, inject_property, out p))
                return entity_info.BaseData.ToString();
            else
                return p.BaseData.ToString();
        }
	}
}
