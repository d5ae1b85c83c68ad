/*
 * Defines the kinds of input a script can ask for, each derived from ScriptInput and each holding
 * the chosen value in serializable members. Every kind reports through HasValue whether a usable
 * value is set. Every kind's Clone builds a new instance from the same name, description, optional
 * flag and configuration, then carries over the chosen value. PrimitiveScriptInput can also turn
 * its text into a start and end time when it describes a date range, either relative to the
 * current time or as two fixed days.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	/// <summary>
	/// Holds a primitive value as text in type_value, with value_type telling how to read it.
	/// GetDateRange is the one reader of that text within this class.
	/// </summary>
	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class PrimitiveScriptInput : ScriptInput
    {
        [DataMember] public PrimitiveScriptInputType value_type;
        /// <summary>
        /// The empty default applies only when a constructor runs. After data-contract
        /// deserialization a missing value leaves null, which HasValue treats the same as empty.
        /// </summary>
        [DataMember] public string type_value = "";

        public PrimitiveScriptInput(string name, string description, bool is_optional, PrimitiveScriptInputType value_type)
            : base(name, description, is_optional)
        {
            this.value_type = value_type;
        }

		public override bool HasValue {
			get {
				// Whitespace-only text counts as no value, so GetDateRange then keeps its MinValue
				// to MaxValue defaults.
				return !string.IsNullOrWhiteSpace(type_value);
			}
		}

        public override ScriptInput Clone ()
        {
            return new PrimitiveScriptInput(name, description, is_optional, value_type) {
                type_value = this.type_value
            };
        }

        public override string ToString ()
        {
            switch (value_type) {
            default:
                return base.ToString();
            }
        }

        // This method expects the format of the date range string (type_value) to be...
        // If relative, 2 Sections each being (+|-)(<Duration>)(H|W|D|M|Y). One describing start date, and one enddate. Order is irrelevant, operation provided by symbol. e.g. -1M;+3D
        // If absolute, nD to mD, where date in form dd/MM/yyyy. e.g. 13/03/2012 to 13/03/2013

        public void GetDateRange(out DateTime start_date_time, out DateTime end_date_time)
        {
            // These defaults span all time. They are returned unchanged, and not converted to UTC,
            // when there is no value or when value_type is neither of the two date-range kinds.
            start_date_time = DateTime.MinValue;
            end_date_time = DateTime.MaxValue;

            if (HasValue) {
                if (value_type == PrimitiveScriptInputType.DateRange || value_type == PrimitiveScriptInputType.DateRangeWithFuture) {
                    // A leading sign selects the relative form, and both ends start at the local
                    // current time. A minus part moves only the start back, a plus part moves only
                    // the end forward, parts of the same sign add up, and a part with neither sign
                    // is skipped. Example: -1M;+3D gives start = now minus one month and end = now
                    // plus three days; with only -2W, the end stays at now.
                    if (type_value.StartsWith("-") || type_value.StartsWith("+")) {
                        start_date_time = DateTime.Now;
                        end_date_time = DateTime.Now;
                        var split = type_value.Split(new[] { ';' });
                        DateTimeUnit unit;
                        foreach (var t in split) {
                            var t2 = t.Trim();
                            if (t2.StartsWith("-")) {
                                // Everything between the sign and the last character is the
                                // number, and the last character is the unit, so -10D gives 10 and
                                // D. A part like -D with no digits makes int.Parse throw
                                // FormatException. A lone - makes Substring throw
                                // ArgumentOutOfRangeException.
                                int duration = int.Parse(t2.Substring(1, t2.Length - 2));
                                // Upper-casing lets lower-case units such as d match the enum
                                // names.
                                string duration_exp = t2.Substring(t2.Length - 1).ToUpper();

                                if (!Enum.TryParse(duration_exp, out unit)) {
                                    throw new Exception("Invalid duration unit: " + duration_exp);
                                }

                                start_date_time = DateTimeAddition(start_date_time, -duration, unit);
                            }
                            if (t2.StartsWith("+")) {
                                int duration = int.Parse(t2.Substring(1, t2.Length - 2));
                                string duration_exp = t2.Substring(t2.Length - 1).ToUpper();

                                if (!Enum.TryParse(duration_exp, out unit)) {
                                    throw new Exception("Invalid duration unit: " + duration_exp);
                                }

                                end_date_time = DateTimeAddition(end_date_time, duration, unit);
                            }
                        }
                    } else {
                        // Without a leading sign, the text must be two dd/MM/yyyy dates joined by
                        // " to ". The part before the first " to " is the start, and everything
                        // after its four characters is the end; surrounding spaces are trimmed.
                        var index = type_value.IndexOf(" to ");
                        if (index < 0) {
                            throw new Exception("Invalid data string!");
                        }

                        var from_date_string = type_value.Substring(0, index).Trim();
                        var end_date_string = type_value.Substring(index + 4).Trim();

                        // ParseExact with the invariant culture demands a two-digit day and month
                        // and a four-digit year, and throws FormatException otherwise. The order
                        // of the two dates is not checked, so a start later than the end is
                        // returned as given.
                        start_date_time = DateTime.ParseExact(from_date_string, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        end_date_time = DateTime.ParseExact(end_date_string, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Both forms end in UTC. Relative results come from DateTime.Now, are local
                    // and convert directly. Parsed dates have unspecified kind, which
                    // ToUniversalTime treats as local, so midnight of each day is shifted by the
                    // machine's offset.
                    start_date_time = start_date_time.ToUniversalTime();
                    end_date_time = end_date_time.ToUniversalTime();
                }
            }
        }

        /// <summary>
        /// Applies a signed amount in the given unit. W is taken as seven days, while M and Y use
        /// calendar months and years, so adding one month to the 31st of a month lands on the last
        /// day of a shorter month.
        /// </summary>
        private DateTime DateTimeAddition(DateTime orignal_date_time, int duration, DateTimeUnit unit)
        {
            switch (unit) {
            case DateTimeUnit.H:
                return orignal_date_time.AddHours(duration);
            case DateTimeUnit.W:
                return orignal_date_time.AddDays(duration * 7);
            case DateTimeUnit.D:
                return orignal_date_time.AddDays(duration);
            case DateTimeUnit.M:
                return orignal_date_time.AddMonths(duration);
            case DateTimeUnit.Y:
                return orignal_date_time.AddYears(duration);
            // Reached when the unit parsed to a value that names no member of DateTimeUnit.
            default:
                throw new ArgumentOutOfRangeException("unit");
            }
        }

        /// <summary>
        /// The names must stay single letters, because GetDateRange reads exactly one trailing
        /// character, upper-cases it and parses it by name.
        /// </summary>
        enum DateTimeUnit
        {
            H = 0,
            W,
            D,
            M,
            Y
        }
    }

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class EntityScriptInput : ScriptInput
	{
		[DataMember] public EntityID entity_id;
        /// <summary>
        /// The Contact default holds only until the constructor overwrites it. The data-contract
        /// serializer runs neither constructors nor initializers, so a missing entity_type stays at
        /// default(EntityType).
        /// </summary>
        [DataMember] public EntityType entity_type = EntityType.Contact;

		public EntityScriptInput(string name, string description, bool is_optional, EntityType entity_type)
			: base (name, description, is_optional)
		{
            this.entity_type = entity_type;
		}

		public override bool HasValue {
			get {
				// Only entity_id decides HasValue; entity_type is configuration set at
				// construction.
				return entity_id != null;
			}
		}

		public override ScriptInput Clone ()
		{
			return new EntityScriptInput(name, description, is_optional, entity_type) {
                entity_id = entity_id
			};
		}
	}

	[DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class WorkflowScriptInput : ScriptInput
    {
        [DataMember] public EntityID entity_id;
        [DataMember] public WorkflowType workflow_type;

        public WorkflowScriptInput(string name, string description, bool is_optional, WorkflowType workflow_type)
            : base(name, description, is_optional)
        {
            this.workflow_type = workflow_type;
        }

        public override bool HasValue {
            get {
                // As with EntityScriptInput, only the chosen id counts, and workflow_type is
                // configuration.
                return entity_id != null;
            }
        }

        public override ScriptInput Clone ()
        {
            return new WorkflowScriptInput(name, description, is_optional, workflow_type) {
                entity_id = entity_id
            };
        }
    }

	[DataContract]
    public class EmailTemplateScriptInput : ScriptInput
    {
        public EmailTemplateScriptInput (string name, string description, bool is_optional) : base (name, description, is_optional)
        {
        }

        [DataMember] public string template_name { get; set; }

        public override bool HasValue {
            get {
                return !string.IsNullOrWhiteSpace(template_name);
            }
        }

        public override ScriptInput Clone ()
        {
            return new EmailTemplateScriptInput(name, description, is_optional) {
                template_name = this.template_name
            };
        }
    }

	[DataContract]
    public class CompanyScriptInput : ScriptInput
    {
        public CompanyScriptInput (string name, string description, bool is_optional) : base (name, description, is_optional)
        {
        }

        [DataMember] public EntityID company_id { get; set; }
        [DataMember] public string company_name { get; set; }

        public override bool HasValue {
            get {
                // company_name is only a label kept beside the id; a name without an id still
                // counts as no value.
                return company_id != null;
            }
        }

        public override ScriptInput Clone ()
        {
            return new CompanyScriptInput(name, description, is_optional) {
                company_id = this.company_id,
                company_name = this.company_name
            };
        }
    }

	[DataContract]
    public class JobScriptInput : ScriptInput
    {
        public JobScriptInput (string name, string description, bool is_optional) : base (name, description, is_optional)
        {
        }

        [DataMember] public EntityID job_id { get; set; }
        [DataMember] public string job_name { get; set; }

        public override bool HasValue {
            get {
                // job_name does not take part in HasValue; only job_id does.
                return job_id != null;
            }
        }

        public override ScriptInput Clone ()
        {
            return new JobScriptInput(name, description, is_optional) {
                job_id = this.job_id,
                job_name = this.job_name
            };
        }
    }

	[DataContract]
    public class ContactScriptInput : ScriptInput
    {
        [DataMember]
        public AllowableContactSources source;

        public ContactScriptInput(string name, string description, bool is_optional, AllowableContactSources contact_sources, bool allow_variable)
            : base(name, description, is_optional)
        {
            this.contact_sources = contact_sources;
            this.allow_variable = allow_variable;
        }

        [DataMember] public bool allow_variable { get; set; }
        [DataMember] public AllowableContactSources contact_sources { get; set; }
        [DataMember] public System.Collections.Generic.List<EntityID> entity_ids { get; set; }
        [DataMember] public string variable_string { get; set; }

        public bool OnlyOneSource
        {
            get {
                // True when contact_sources equals exactly one member defined on
                // AllowableContactSources. A value that matches no defined member, such as an
                // undeclared combination, gives false.
                return System.Enum.GetValues(typeof(AllowableContactSources)).Cast<object>().Any(v => contact_sources == (AllowableContactSources)v);
            }
        }

        public override bool HasValue {
            get {
                // A value exists when the first id is non-null or variable_string has non-blank
                // text. Only the first entry is checked, so [null, id] with no variable text
                // counts as empty, while [id, null] counts as set.
                return (entity_ids != null && entity_ids.Count > 0 && entity_ids[0] != null) || !string.IsNullOrWhiteSpace(variable_string);
            }
        }

        public override ScriptInput Clone ()
        {
            return new ContactScriptInput(name, description, is_optional, contact_sources, allow_variable) {
                entity_ids = this.entity_ids,
                variable_string = this.variable_string,
                source = source
            };
        }
    }

	[DataContract]
    public class AttributesScriptInput : ScriptInput
    {
        /// <summary>
        /// Starts as an empty dictionary so HasValue can call Any without a null check. If null is
        /// assigned, HasValue throws ArgumentNullException.
        /// </summary>
        [DataMember] public System.Collections.Generic.Dictionary<EntityID, string> values = new System.Collections.Generic.Dictionary<EntityID, string>();

        public AttributesScriptInput(string name, string description, bool is_optional)
            : base(name, description, is_optional)
        {
        }

        public override bool HasValue {
            get {
                return values.Any();
            }
        }

        public override ScriptInput Clone ()
        {
            return new AttributesScriptInput(name, description, is_optional) {
                values = this.values
            };
        }
    }

	[DataContract]
    public class DashboardScriptInput : ScriptInput
    {
        [DataMember]
        public bool global_gadgets_only;

        [DataMember]
        public string html;

        public DashboardScriptInput(string name, string description, bool is_optional, string html)
            : base(name, description, is_optional)
        {
            this.html = html;
        }

        public override bool HasValue {
            get {
                // Only html decides HasValue; global_gadgets_only is carried along by Clone.
                return !string.IsNullOrWhiteSpace(html);
            }
        }

        public override ScriptInput Clone ()
        {
            return new DashboardScriptInput(name, description, is_optional, html) {
                global_gadgets_only = this.global_gadgets_only
            };
        }
    }

	[DataContract]
    public class AttributeListScriptInput : ScriptInput
    {
        public AttributeListScriptInput(string name, string description, bool is_optional, AttributeSearchContext context, bool is_single = false)
            : base(name, description, is_optional)
        {
            Context = context;
            this.is_single = is_single;
        }

        [DataMember] public AttributeSearchContext Context { get; set; }

        [DataMember] public bool is_single = false;
        [DataMember] public System.Collections.Generic.List<EntityID> attribute_ids = new System.Collections.Generic.List<EntityID>();

        public override bool HasValue {
            get {
                // One entry is enough for a value; the count is not compared with is_single.
                return attribute_ids.Any();
            }
        }

        public override ScriptInput Clone ()
        {
            return new AttributeListScriptInput(name, description, is_optional, Context, is_single) {
                attribute_ids = this.attribute_ids
            };
        }
    }

	[DataContract]
	public class ListScriptInput : ScriptInput
	{
		[DataMember] public string current_value;
		[DataMember] public string[] options;

		public ListScriptInput(string name, string description, bool is_optional, string[] options)
			: base (name, description, is_optional)
		{
			this.options = options;
		}

		public override bool HasValue {
			get {
				// Any non-blank text counts; current_value is not checked against options.
				return !string.IsNullOrWhiteSpace(current_value);
			}
		}

		public override ScriptInput Clone ()
		{
			return new ListScriptInput(name, description, is_optional, options) {
				current_value = this.current_value
			};
		}
	}

	/// <summary>
	/// This script input type is linked to an enumerated type. Provide one when creating
	/// a script input of this type.
	/// </summary>
	[DataContract]
	public class EnumScriptInput : ScriptInput
	{
		/// <summary>
		/// Marked only for Json.NET and not as a data member, so the data-contract serializer
		/// leaves it out. Clone passes it back to the constructor, which rebuilds options from it.
		/// </summary>
		[JsonProperty("type")] Type _type;

		[DataMember] public string[] options;
		/// <summary>
		/// -1 means nothing is selected. HasValue accepts any index from 0 up, without checking it
		/// against the length of options.
		/// </summary>
		[DataMember] public int selected_index = -1;

		public EnumScriptInput(string name, string description, bool is_optional, Type type)
			: base (name, description, is_optional)
		{
			this._type = type;
			options = General.GetEnumDescriptiveNames(type);
		}

		public override bool HasValue {
			get {
				return selected_index > -1;
			}
		}

		public override ScriptInput Clone ()
		{
			return new EnumScriptInput(name, description, is_optional, _type) {
				selected_index = this.selected_index
			};
		}
	}

	[DataContract]
    public class ContactsScriptInput : ScriptInput
    {
        [DataMember]
        public AllowableContactSources source;

        public ContactsScriptInput(string name, string description, bool is_optional, AllowableContactSources contact_sources, bool allow_variable)
            : base(name, description, is_optional)
        {
            this.contact_sources = contact_sources;
            this.allow_variable = allow_variable;
            // Created here so that Clone can add entries to the new instance's list straight away.
            values = new System.Collections.Generic.List<ContactScriptInput>();
        }

        [DataMember] public bool allow_variable { get; set; }
        [DataMember] public AllowableContactSources contact_sources { get; set; }
        [DataMember] public System.Collections.Generic.List<ContactScriptInput> values { get; set; }

        public bool OnlyOneSource
        {
            get {
                return System.Enum.GetValues(typeof(AllowableContactSources)).Cast<object>().Any(v => contact_sources == (AllowableContactSources)v);
            }
        }

        public override bool HasValue {
            get {
                return values != null && values.Any();
            }
        }

        public override ScriptInput Clone ()
        {
            var script = new ContactsScriptInput(name, description, is_optional, contact_sources, allow_variable) {
                source = source
            };
            // Each chosen contact is cloned into the new instance's own list, so the copy holds
            // its own ContactScriptInput objects. A null values list leaves the copy with an empty
            // list.
            if (values != null) {
                foreach (var value in values) {
                    script.values.Add((value.Clone() as ContactScriptInput));
                }
            }
            return script;
        }
    }

	[DataContract]
    public class FileStoreScriptInput : ScriptInput
    {
        public FileStoreScriptInput (string name, string description, bool is_optional) : base (name, description, is_optional)
        {
            // info_list starts empty. HasValue still checks for null, because the public setter
            // can assign one.
            info_list = new System.Collections.Generic.List<FileStoreInfo>();
        }

        [DataMember] public System.Collections.Generic.List<FileStoreInfo> info_list { get; set; }

        public override bool HasValue {
            get {
                return info_list != null && info_list.Any();
            }
        }

        public override ScriptInput Clone() {
            return new FileStoreScriptInput(name, description, is_optional) {
                info_list = this.info_list
            };
        }
    }

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class FileConverterScriptInput : ScriptInput {
		[DataMember] public long ConverterID = -1;
		[DataMember] public string ConverterName = "";

		public FileConverterScriptInput(string name, string desc, bool optional) : base(name, desc, optional) {
		}

		public override bool HasValue {
			get {
				// -1 marks no converter. Any ID from 0 up counts as chosen, and ConverterName is
				// not part of HasValue.
				return ConverterID >= 0;
			}
		}

		public override ScriptInput Clone() {
			return new FileConverterScriptInput(name, description, is_optional) {
				ConverterID = ConverterID,
				ConverterName = ConverterName
			};
		}
	}
}
