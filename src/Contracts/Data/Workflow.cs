/*
 * Defines the serializable contract types for workflows. A workflow owns a list of states and a
 * list of transitions, and each transition carries activities, conditions and data-capture steps
 * that point to a from-state and a to-state by Guid and by EntityID. The same objects pass through
 * DataContractSerializer and Json.NET, so KnownType attributes name the concrete subclasses behind
 * each abstract base. WorkflowPropertySerialization packs a string-keyed dictionary into a
 * length-prefixed binary stream whose values are DataContract XML, and reads it back in the same
 * order. WorkflowStateConverter writes states to JSON with nested objects flattened, using
 * PushValue to switch itself off on the current thread while it builds the raw token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Contracts.Data
{
    /// <summary>
    /// Base for the three workflow kinds named in KnownType; DataContractSerializer needs those
    /// entries to handle a subclass wherever a Workflow is declared. OptOut makes Json.NET write
    /// every public member, including the computed id_id and id_serverid, not only the DataMember
    /// ones.
    /// </summary>
    [DataContract, JsonObject(Newtonsoft.Json.MemberSerialization.OptOut)]
    [KnownType(typeof(AttributeEnumWorkflow))]
    [KnownType(typeof(TaskTypeWorkflow))]
    [KnownType(typeof(TriggerWorkflow))]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public abstract class Workflow
    {
        /// <summary>
        /// A new workflow starts active, with empty state and transition lists, a fresh guid, a UTC
        /// creation time and a default created_by, so callers can add states without null checks.
        /// id stays null until something assigns it.
        /// </summary>
        public Workflow()
        {
            created_by = new EntityID();
            created_date = DateTime.UtcNow;
            workflow_states = new List<WorkflowState>();
            state_transitions = new List<WorkflowTransition>();
            guid = Guid.NewGuid();
            workflow_name = "Unnamed workflow";
            active = true;
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Flat view of id.ID. The getter returns 0 when id is null. The setter builds a new
        /// EntityID from the value plus the current ServerID and ServerGUID, starting from a
        /// default EntityID when id is null. For example, setting id_id to 42 on a null id yields
        /// an id with ID 42 and default server parts.
        /// </summary>
        public Int64 id_id
        {
            get
            {
                return id == null ? 0 : id.ID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(value, eid.ServerID, eid.ServerGUID);
            }
        }

        /// <summary>
        /// Same pattern as id_id for the server part: it reads 0 on a null id and, when set,
        /// rebuilds id while keeping its ID and ServerGUID.
        /// </summary>
        public int id_serverid
        {
            get
            {
                return id == null ? 0 : id.ServerID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(eid.ID, value, eid.ServerGUID);
            }
        }

        [DataMember]
        public string workflow_name { get; set; }

        [DataMember]
        public string workflow_description { get; set; }

        [DataMember]
        public EntityID created_by { get; set; }

        [DataMember]
        public bool active { get; set; }

        [DataMember]
        public DateTime created_date { get; set; }

        [DataMember]
        public Guid guid { get; set; }

        [DataMember]
        public List<WorkflowState> workflow_states { get; set; }

        [DataMember]
        public List<WorkflowTransition> state_transitions { get; set; }

        [DataMember]
        public String position_data { get; set; }

        /// <summary>
        /// Each concrete subclass returns a fixed value here, so the kind can be read without a
        /// type check.
        /// </summary>
        public abstract WorkflowType workflow_type { get; }

        public override string ToString()
        {
            return workflow_name;
        }
    }

    /// <summary>
    /// Abstract base for the per-kind state types. The JsonConverter attribute hands JSON handling
    /// of states to WorkflowStateConverter.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    [KnownType(typeof(AttributeEnumWorkflowState))]
    [KnownType(typeof(TaskTypeWorkflowState))]
    [KnownType(typeof(TriggerWorkflowState))]
    [JsonConverter(typeof(WorkflowStateConverter))]
    public abstract class WorkflowState
    {
        [DataMember]
        public String description = "";

        [DataMember]
        public bool is_resolution = false;

        /// <summary>
        /// Gives each new state its own unique_id. Subclass constructors run after this one and may
        /// overwrite the value, as StartState does.
        /// </summary>
        public WorkflowState()
        {
            unique_id = Guid.NewGuid();
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Same flat accessors as on Workflow: 0 on a null id, and each setter rebuilds id while
        /// keeping the other two parts.
        /// </summary>
        public Int64 id_id
        {
            get
            {
                return id == null ? 0 : id.ID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(value, eid.ServerID, eid.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return id == null ? 0 : id.ServerID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(eid.ID, value, eid.ServerGUID);
            }
        }

        [DataMember]
        public Guid unique_id { get; set; }

        [DataMember]
        public String position_data { get; set; }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Display name of the state, which ToString returns. Start and trigger states return fixed
        /// text; the other kinds return a stored field that can be null until set.
        /// </summary>
        public abstract string name {get;}
    }

    /// <summary>
    /// The constructor replaces the Guid from the base constructor with Guid.Empty. Every
    /// StartState therefore carries the same identifier, while other states each get a distinct
    /// one.
    /// </summary>
    public class StartState : WorkflowState
    {
        public StartState()
        {
            unique_id = Guid.Empty;
        }

        public override string name
        {
            get { return "Start"; }
        }
    }

    /// <summary>
    /// An edge between two states, holding each endpoint both as a Guid and as an EntityID. The
    /// constructor stamps UTC time and creates the three step lists empty. The ids, the endpoints
    /// and workflow_id stay null or Guid.Empty until set.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class WorkflowTransition
    {
        public WorkflowTransition()
        {
            created_date = DateTime.UtcNow;
            created_by_id = new EntityID();
            activities = new List<WorkflowTransitionActivity>();
            conditions = new List<WorkflowTransitionCondition>();
            data_capture = new List<WorkflowTransitionDataCapture>();
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Flat accessors over id, with the same null handling as the other types in this file.
        /// </summary>
        public Int64 id_id
        {
            get
            {
                return id == null ? 0 : id.ID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(value, eid.ServerID, eid.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return id == null ? 0 : id.ServerID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(eid.ID, value, eid.ServerGUID);
            }
        }

        [DataMember]
        public EntityID created_by_id { get; set; }

        [DataMember]
        public DateTime created_date { get; set; }

        [DataMember]
        public List<WorkflowTransitionActivity> activities { get; set; }

        [DataMember]
        public List<WorkflowTransitionCondition> conditions { get; set; }

        [DataMember]
        public List<WorkflowTransitionDataCapture> data_capture { get; set; }

        [DataMember]
        public Guid from_state_guid { get; set; }

        [DataMember]
        public Guid to_state_guid { get; set; }

        [DataMember]
        public EntityID from_state_id { get; set; }

        [DataMember]
        public EntityID to_state_id { get; set; }

        [DataMember]
        public EntityID workflow_id { get; set; }

        [DataMember]
        public string position_data { get; set; }

        [DataMember]
        public bool fail_on_activity_error { get; set; }
    }

    /// <summary>
    /// One activity attached to a transition. activity_type selects it by Guid, and activity_data
    /// holds its ScriptInput values.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class WorkflowTransitionActivity : BaseEFEntity, IImportTarget
    {
        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Flat accessors over id; they return 0 on a null id and rebuild id when set.
        /// </summary>
        public Int64 id_id
        {
            get
            {
                return id == null ? 0 : id.ID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(value, eid.ServerID, eid.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return id == null ? 0 : id.ServerID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(eid.ID, value, eid.ServerGUID);
            }
        }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public List<ScriptInput> activity_data { get; set; }

        [DataMember]
        public Guid activity_type { get; set; }

        [DataMember]
        public EntityID transition_id { get; set; }

        /// <summary>
        /// Starts with an empty input list and active set to true.
        /// </summary>
        public WorkflowTransitionActivity()
        {
            activity_data = new List<ScriptInput>();
            active = true;
        }

        [DataMember]
        public bool active { get; set; }

        [DataMember]
        public bool error_is_critical { get; set; }

        /// <summary>
        /// Copies the name, type and both flags, and deep-copies each input through
        /// ScriptInput.Clone. id and transition_id are not copied, so the copy belongs to no
        /// transition until one is set. When activity_data is null, the copy keeps the empty list
        /// from its constructor rather than null.
        /// </summary>
        public WorkflowTransitionActivity Clone()
        {
            WorkflowTransitionActivity copy = new WorkflowTransitionActivity();

            copy.name = name;
            copy.activity_type = activity_type;

            if (activity_data != null)
            {
                copy.activity_data = new List<ScriptInput>(activity_data.Select(x => x.Clone()));
            }

            copy.active = active;
            copy.error_is_critical = error_is_critical;
            return copy;
        }
    }

    /// <summary>
    /// One condition attached to a transition, chosen by condition_type with its inputs in
    /// condition_data; it follows the same layout as WorkflowTransitionActivity.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class WorkflowTransitionCondition : BaseEFEntity, IImportTarget
    {
        [DataMember]
        public bool active = true;

        /// <summary>
        /// The field initializer and this constructor both leave active true; condition_data starts
        /// empty.
        /// </summary>
        public WorkflowTransitionCondition()
        {
            condition_data = new List<ScriptInput>();
            active = true;
        }

        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Flat accessors over id, with the same null handling as elsewhere.
        /// </summary>
        public Int64 id_id
        {
            get
            {
                return id == null ? 0 : id.ID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(value, eid.ServerID, eid.ServerGUID);
            }
        }

        public int id_serverid
        {
            get
            {
                return id == null ? 0 : id.ServerID;
            }
            set
            {
                EntityID eid = id ?? new EntityID();
                id = new EntityID(eid.ID, value, eid.ServerGUID);
            }
        }

        [DataMember]
        public List<ScriptInput> condition_data { get; set; }

        [DataMember]
        public Guid condition_type { get; set; }

        [DataMember]
        public String name { get; set; }

        [DataMember]
        public bool is_not { get; set; }

        [DataMember]
        public EntityID transition_id { get; set; }

        /// <summary>
        /// Copies name, type, is_not and active, and deep-copies each input; id and transition_id
        /// start unset on the copy. A null condition_data leaves the copy's empty list in place.
        /// </summary>
        public WorkflowTransitionCondition Clone()
        {
            WorkflowTransitionCondition copy = new WorkflowTransitionCondition();

            copy.name = name;
            copy.condition_type = condition_type;

            if (condition_data != null)
            {
                copy.condition_data = new List<ScriptInput>(condition_data.Select(x => x.Clone()));
            }

            copy.is_not = is_not;
            copy.active = active;
            return copy;
        }
    }

    /// <summary>
    /// Workflow kind bound to an attribute through attribute_id; workflow_type is always Attribute.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeEnumWorkflow : Workflow
    {
        [DataMember]
        public EntityID attribute_id { get; set; }

        public override WorkflowType workflow_type
        {
            get { return WorkflowType.Attribute; }
        }
    }

    /// <summary>
    /// Workflow kind bound to a type through type_id; workflow_type is always TaskType.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TaskTypeWorkflow : Workflow
    {
        [DataMember]
        public EntityID type_id { get; set; }

        public override WorkflowType workflow_type
        {
            get { return WorkflowType.TaskType; }
        }
    }

    /// <summary>
    /// Marks a field with an integer order. AttributeUsage limits it to fields, and the private
    /// setter fixes the value at construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SortOrderAttribute : Attribute
    {
        public SortOrderAttribute(int order)
        {
            SortOrder = order;
        }

        public int SortOrder {get; private set;}
    }

    /// <summary>
    /// Workflow kind identified by an owner entity (owner_id with owner_type) and a trigger_type;
    /// workflow_type is always Trigger.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TriggerWorkflow : Workflow
    {
        [DataMember]
        public EntityID owner_id { get; set; }

        [DataMember]
        public EntityType owner_type { get; set; }

        [DataMember]
        public TriggerType trigger_type { get; set; }

        public override WorkflowType workflow_type
        {
            get { return WorkflowType.Trigger; }
        }
    }

    /// <summary>
    /// State kind whose name is always "Execute".
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TriggerWorkflowState : WorkflowState
    {
        public override string name
        {
            get { return "Execute"; }
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// State kind whose name comes from enum_name, so ToString returns null until enum_name is set.
    /// item_id starts as a default EntityID.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeEnumWorkflowState : WorkflowState
    {
        public AttributeEnumWorkflowState()
        {
            item_id = new EntityID();
        }

        [DataMember]
        public EntityID item_id { get; set; }

        [DataMember]
        public string enum_name { get; set; }

        public override string ToString()
        {
            return name;
        }

        public override string name
        {
            get { return enum_name; }
        }
    }

    /// <summary>
    /// State kind whose name comes from state_name, which may be null. state_id starts as a default
    /// EntityID.
    /// </summary>
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class TaskTypeWorkflowState : WorkflowState
    {
        public TaskTypeWorkflowState()
        {
            state_id = new EntityID();
        }

        [DataMember]
        public EntityID state_id { get; set; }

        [DataMember]
        public string state_name { get; set; }

        public override string ToString()
        {
            return name;
        }

        public override string name
        {
            get { return state_name; }
        }
    }

    /// <summary>
    /// Describes an available activity by name, description, category and target type, keyed by
    /// guid.
    /// </summary>
    [DataContract]
    public class WorkflowActivityInfo
    {
        [DataMember]
        public String activity_name { get; set; }
        
        [DataMember]
        public String activity_description { get; set; }

        [DataMember]
        public String activity_category { get; set; }

        [DataMember]
        public WorkflowActivityTarget target_type { get; set; }

        [DataMember]
        public Guid guid { get; set; }
    }

    /// <summary>
    /// Describes an available condition by name, description and category, keyed by guid.
    /// </summary>
    [DataContract]
    public class WorkflowConditionInfo
    {
        [DataMember]
        public String name { get; set; }

        [DataMember]
        public String description { get; set; }

        [DataMember]
        public String category { get; set; }

        [DataMember]
        public Guid guid { get; set; }
    }

    /// <summary>
    /// Flat summary combining a target entity, the workflow and instance ids, the current state and
    /// the assignee. workflow_info is declared as the abstract Workflow, so the KnownType list on
    /// Workflow lets its subclasses pass through DataContractSerializer.
    /// </summary>
    [DataContract]
    public class WorkflowInstanceInfo
    {
        [DataMember]
        public EntityID target_id { get; set; }

        [DataMember]
        public EntityType target_type { get; set; }

        [DataMember]
        public EntityID workflow_id { get; set; }

        [DataMember]
        public WorkflowType workflow_type { get; set; }

        [DataMember]
        public EntityID workflow_instance_id { get; set; }

        [DataMember]
        public String workflow_name { get; set; }

        [DataMember]
        public String entity_path { get; set; }

        [DataMember]
        public bool is_resolved { get; set; }

        [DataMember]
        public EntityID state_id { get; set; }

        [DataMember]
        public String state_name { get; set; }

        [DataMember]
        public EntityID assignee_id { get; set; }

        /// <summary>
        /// Nullable, so an instance can carry no assignee type.
        /// </summary>
        [DataMember]
        public AssignedEntityType? assignee_type { get; set; }

        [DataMember]
        public Object entity_info { get; set; }

        [DataMember]
        public Workflow workflow_info { get; set; }
    }

    /// <summary>
    /// Abstract base for values captured on a transition; KnownType names the three concrete kinds.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WorkflowTransitionAttributeCapture))]
    [KnownType(typeof(WorkflowTransitionPropertyCapture))]
    [KnownType(typeof(WorkflowTransitionAssociationCapture))]
    public abstract class WorkflowTransitionDataCapture
    {
        [DataMember]
        public EntityID id { get; set; }

        [DataMember]
        public EntityID transition_id { get; set; }

        [DataMember]
        public bool optional { get; set; }

        /// <summary>
        /// The JsonProperty attributes make Json.NET write these computed members as "type" and
        /// "name", even though they are not DataMembers.
        /// </summary>
        [JsonProperty("type")]
        public abstract WorkflowDataCaptureType Type { get; }

        [JsonProperty("name")]
        public abstract string Name { get; }

        /// <summary>
        /// Each subclass returns a new instance carrying its own settings. None of the three copies
        /// id or transition_id.
        /// </summary>
        public abstract WorkflowTransitionDataCapture Clone();
    }

    [DataContract]
    public class WorkflowNonAttributeCaptureData
    {
        [DataMember]
        public byte[] property_bytes;
        
        [DataMember]
        public List<WorkflowTransitionAssociationCapture> associations = new List<WorkflowTransitionAssociationCapture>();
    }

    /// <summary>
    /// Captures an association to an entity of assoc_entity_type. The constructor defaults that
    /// type to File.
    /// </summary>
    [DataContract]
    public class WorkflowTransitionAssociationCapture : WorkflowTransitionDataCapture
    {
        [DataMember]
        public String assoc_default_description { get; set; }

        [DataMember]
        public EntityID assoc_entity_id { get; set; }

        [DataMember]
        public String assoc_desc { get; set; }

        [DataMember]
        public EntityType assoc_entity_type { get; set; }

        public WorkflowTransitionAssociationCapture()
        {
            assoc_entity_type = EntityType.File;
        }

        public override WorkflowDataCaptureType Type
        {
            get
            {
                return WorkflowDataCaptureType.Association;
            }
        }

        public override string Name
        {
            get
            {
                // Built from the enum member name. With the default type, Name is "File
                // association".
                return assoc_entity_type.ToString() + " association";
            }
        }

        /// <summary>
        /// Copies the default description, entity type, optional flag and entity id; assoc_desc, id
        /// and transition_id start unset on the copy.
        /// </summary>
        public override WorkflowTransitionDataCapture Clone()
        {
            return new WorkflowTransitionAssociationCapture()
            {
                assoc_default_description = this.assoc_default_description,
                assoc_entity_type = this.assoc_entity_type,
                optional = this.optional,
                assoc_entity_id = this.assoc_entity_id
            };
        }
    }

    /// <summary>
    /// Captures an attribute value described by attribute. is_broken is a stored flag that this
    /// class only holds.
    /// </summary>
    [DataContract]
    public class WorkflowTransitionAttributeCapture : WorkflowTransitionDataCapture
    {
        [DataMember]
        public AttributeInfo attribute { get; set; }

        [DataMember]
        public bool is_broken { get; set; }

        public override WorkflowDataCaptureType Type
        {
            get
            {
                return WorkflowDataCaptureType.Attribute;
            }
        }

        public override string Name
        {
            get
            {
                // Without an attribute, the fixed text "Unknown attribute" stands in, so Name is
                // never null here.
                if (attribute == null)
                {
                    return "Unknown attribute";
                }
                return attribute.name;
            }
        }

        /// <summary>
        /// Carries over only attribute and optional, so is_broken reads false on the copy.
        /// </summary>
        public override WorkflowTransitionDataCapture Clone()
        {
            return new WorkflowTransitionAttributeCapture()
            {
                attribute = this.attribute,
                optional = this.optional
            };
        }

        /// <summary>
        /// Replaces attribute with the map entry stored under attribute.id. A null attribute does
        /// nothing. A missing key throws when throw_if_not_mapped is true and otherwise leaves
        /// attribute as it was. For example, with a map holding {A → newInfo} and attribute.id
        /// equal to A, attribute becomes newInfo.
        /// </summary>
        public void MapAttributes(Dictionary<EntityID, AttributeInfo> attrib_map, bool throw_if_not_mapped)
        {
            if (attribute == null)
            {
                return;
            }

            EntityID id = attribute.id;
            if (!attrib_map.ContainsKey(id))
            {
                if (throw_if_not_mapped)
                {
                    throw new Exception("Unable to find attribute in map!");
                }
                return;
            }

            attribute = attrib_map[id];
        }
    }

    /// <summary>
    /// Captures a named property. Name returns property_name, so it can be null.
    /// </summary>
    [DataContract]
    public class WorkflowTransitionPropertyCapture : WorkflowTransitionDataCapture
    {
        [DataMember]
        public String property_name { get; set; }

        [DataMember]
        public TransitionPropertyCaptureType property_type { get; set; }

        [DataMember]
        public String extra_data { get; set; }

        public override WorkflowDataCaptureType Type
        {
            get
            {
                return WorkflowDataCaptureType.Property;
            }
        }

        public override string Name
        {
            get
            {
                return property_name;
            }
        }

        public override WorkflowTransitionDataCapture Clone()
        {
            return new WorkflowTransitionPropertyCapture()
            {
                property_name = this.property_name,
                extra_data = this.extra_data,
                property_type = this.property_type,
                optional = this.optional
            };
        }
    }

    /// <summary>
    /// Binary layout: an Int32 count, then for each entry a BinaryWriter string name and an Int32
    /// length. When the length is above 0, the assembly-qualified type name and that many bytes of
    /// DataContract XML follow. For example, {"x": null} is written as count 1, "x", 0.
    /// </summary>
    public static class WorkflowPropertySerialization
    {
        /// <summary>
        /// Null or empty input returns an empty dictionary. Otherwise the code reads count entries;
        /// a repeated name overwrites the earlier value, and a negative count reads nothing.
        /// Entries whose type cannot be resolved keep their key with a null value.
        /// </summary>
        public static Dictionary<String, Object> DeserializeWorkflowProperties(byte[] source_bytes)
        {
            if (source_bytes == null || !source_bytes.Any())
            {
                return new Dictionary<string, object>();
            }
            var kv_pairs = new Dictionary<String, Object>();
            using (var ms = new MemoryStream(source_bytes))
            {
                using (var reader = new BinaryReader(ms))
                {
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; ++i)
                    {
                        string key;
                        object value;
                        DeserializeProperty(reader, out key, out value);
                        kv_pairs[key] = value;
                    }
                }
            }
            return kv_pairs;
        }

        /// <summary>
        /// Null input returns null rather than an empty array; DeserializeWorkflowProperties turns
        /// that null back into an empty dictionary. Entries are written in the dictionary's
        /// enumeration order.
        /// </summary>
        public static byte[] SerializeWorkflowProperties(Dictionary<String, Object> workflow_properties)
        {
            if (workflow_properties == null)
            {
                return null;
            }

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    writer.Write(workflow_properties.Count);
                    foreach (string prop_name in workflow_properties.Keys)
                    {
                        var obj = workflow_properties[prop_name];
                        SerializePropertyToStream(writer, prop_name, obj);
                    }
                }
                // ToArray runs after the writer's using block, so the writer has flushed.
                // MemoryStream.ToArray still works after the stream is closed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Uses the same layout as property dictionaries. Each key is EntityType.ToString() and
        /// each value is the HashSet written as DataContract XML, so DeserializeWorkflowProperties
        /// reads it back with string keys such as "File".
        /// </summary>
        public static byte[] SerializeWorkflowAssociations(Dictionary<EntityType, HashSet<EntityID>> workflow_assocs)
        {
            if (workflow_assocs == null)
            {
                return null;
            }

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    writer.Write(workflow_assocs.Count);
                    foreach (var prop_name in workflow_assocs.Keys)
                    {
                        var obj = workflow_assocs[prop_name];
                        SerializePropertyToStream(writer, prop_name.ToString(), obj);
                    }
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads one entry in the exact order SerializePropertyToStream writes it. A length of 0 or
        /// less means null, and no type name follows in that case.
        /// </summary>
        private static void DeserializeProperty(BinaryReader reader, out String prop_name, out Object obj)
        {
            prop_name = reader.ReadString();

            int length = reader.ReadInt32();
            if (length <= 0)
            {
                obj = null;
                return;
            }

            // The type name and payload are read before the type is resolved. The stream therefore
            // sits at the next entry even when the type is unknown.
            string full_type_name = reader.ReadString();
            var prop_bytes = reader.ReadBytes(length);

            // Passing false makes Type.GetType return null instead of throwing for an unknown
            // name.
            var type = Type.GetType(full_type_name, false);
            if (type == null)
            {
                obj = null;
                return;
            }

            using (var ms = new MemoryStream(prop_bytes))
            {
                var serializer = new DataContractSerializer(type);
                obj = serializer.ReadObject(ms);
            }
        }

        /// <summary>
        /// Writes the name first, then 0 for a null value. Otherwise the value is serialized into a
        /// separate buffer so that its length is known before anything else about it is written.
        /// </summary>
        private static void SerializePropertyToStream(BinaryWriter writer, String prop_name, Object obj)
        {
            writer.Write(prop_name);

            if (obj == null)
            {
                writer.Write(0);
                return;
            }

            using (var ms = new MemoryStream())
            {
                var serializer = new DataContractSerializer(obj.GetType());
                serializer.WriteObject(ms, obj);
                var bytes = ms.ToArray();
                // The length goes before the type name because DeserializeProperty reads the
                // length first to detect null entries.
                writer.Write(bytes.Length);
                writer.Write(obj.GetType().AssemblyQualifiedName);
                writer.Write(bytes);
            }
        }
    }

    /// <summary>
    /// Audit record of one transition. The three read-only properties expose the fields under other
    /// names.
    /// </summary>
    [DataContract]
    public class WorkflowTransitionLog
    {
        [DataMember]
        public string description;

        [DataMember]
        public DateTime transition_time_utc;

        [DataMember]
        public EntityID transitioned_by_id;

        [DataMember]
        public string transitioned_by_name;

        public string Transition {  get { return description; } }
        /// <summary>
        /// ToLocalTime uses the machine's time zone and treats a value of Unspecified kind as UTC.
        /// </summary>
        public DateTime LocalTime {  get { return transition_time_utc.ToLocalTime(); } }
        public string ContactName { get { return transitioned_by_name; } }
    }

    /// <summary>
    /// One property row. Name, Type and Display are read-only aliases of the fields.
    /// </summary>
    [DataContract]
    public class WorkflowPropertyItem
    {
        [DataMember]
        public string property_name;

        [DataMember]
        public EntityID property_id_value;

        [DataMember]
        public string type_name;

        [DataMember]
        public string primitive_value;

        public string Name { get { return property_name; } }
        public string Type { get { return type_name; } }
        public string Display { get { return primitive_value; } }
    }

    /// <summary>
    /// Writes a state with Json.NET's normal contract and then flattens nested objects into the
    /// outer object.
    /// </summary>
    public class WorkflowStateConverter : JsonConverter
    {
        /// <summary>
        /// ThreadStatic makes the flag shared by every converter instance on one thread but
        /// separate between threads. Serializations on other threads keep the converter active.
        /// </summary>
        [ThreadStatic]
        private static bool disabled;
        private bool Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }

        /// <summary>
        /// While Disabled is true, Json.NET sees CanWrite as false and writes the value itself.
        /// This stops the inner FromObject call from reentering WriteJson.
        /// </summary>
        public override bool CanWrite
        {
            // Disable this converter if Disabled is true
            get { return !Disabled; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var token = default(Newtonsoft.Json.Linq.JToken);
            // PushValue sets Disabled for the duration of FromObject and restores the previous
            // value on dispose, even when FromObject throws.
            using (new PushValue<bool>(true, () => Disabled, (canWrite) => Disabled = canWrite))
            {
                token = Newtonsoft.Json.Linq.JToken.FromObject(value, serializer);
            }
            if (token.Type != Newtonsoft.Json.Linq.JTokenType.Object)
            {
                //Not our responsibility, just write the token and be done
                token.WriteTo(writer);
                return;
            }

            // The outer braces are written here; the helper writes only the properties inside
            // them.
            var o = (Newtonsoft.Json.Linq.JObject)token;
            writer.WriteStartObject();
            WriteJson(writer, o);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Recursively inlines every property whose value is a JObject, at any depth; arrays and
        /// scalars are written unchanged. For example, {"description":"",
        /// "id":{"ID":5,"ServerID":1}} is written as {"description":"","ID":5,"ServerID":1}.
        /// </summary>
        private void WriteJson(JsonWriter writer, Newtonsoft.Json.Linq.JObject value)
        {
            foreach (var property in value.Properties())
            {
                if (property.Value is Newtonsoft.Json.Linq.JObject)
                {
                    WriteJson(writer, (Newtonsoft.Json.Linq.JObject)property.Value);
                }
                else
                {
                    property.WriteTo(writer);
                }
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return new StartState();
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(WorkflowState);
        }
    }

    /// <summary>
    /// Scoped override of a value. The constructor saves the current value through getValue and
    /// then applies the new one; Dispose writes the saved value back.
    /// </summary>
    public struct PushValue<T> : IDisposable
    {
        Func<T> getValue;
        Action<T> setValue;
        T oldValue;

        public PushValue(T value, Func<T> getValue, Action<T> setValue)
        {
            // Both delegates are required because the constructor calls them at once.
            if (getValue == null || setValue == null)
            {
                throw new ArgumentNullException();
            }

            this.getValue = getValue;
            this.setValue = setValue;

            this.oldValue = getValue();
            setValue(value);
        }

        public void Dispose()
        {
            // A default-constructed PushValue has no setter, so disposing it does nothing.
            if (setValue != null)
            {
                setValue(oldValue);
            }
        }
    }

    /// <summary>
    /// Plain record pairing a share id and a file id with a name and a display name.
    /// </summary>
    [DataContract]
    public class TDElement
    {
        [DataMember]
        public EntityID share_id;

        [DataMember]
        public EntityID file_id;

        [DataMember]
        public string name;

        [DataMember]
        public string display_name;
    }
}
