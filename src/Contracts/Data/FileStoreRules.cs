/*
 * Defines file store binding rules and the rule sets that hold them. Each rule subclass clones
 * itself by creating its own type, copying its pattern and calling CopyTo for the shared fields. A
 * rule set clones by cloning each of its rules, so the copy shares no rule objects with the
 * original. GetOrderedRules sorts rules by rule_order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class FileStoreBindingCatchAllRule : FileStoreBindingRule
    {
        /// <summary>
        /// CopyTo runs first because it copies rule_order; setting int.MaxValue afterwards makes
        /// the clone sort after every rule with a lower order in GetOrderedRules.
        /// </summary>
        public override FileStoreBindingRule Clone()
        {
            var rule = new FileStoreBindingCatchAllRule();

            CopyTo(rule);

            rule.rule_order = int.MaxValue;

            return rule;
        }
    }

    [DataContract]
    [KnownType(typeof(FileStoreBindingCatchAllRule))]
    [KnownType(typeof(FileStoreBindingFileNameRule))]
    [KnownType(typeof(FileStoreBindingFolderNameRule))]
    public abstract class FileStoreBindingRule
    {
        [DataMember]
        public int id;

        [DataMember]
        public EntityID created_by_id;

        [DataMember]
        public DateTime create_time;

        [DataMember]
        public string rule_name;

        [DataMember]
        public int rule_set_id;

        [DataMember]
        public int rule_order;

        [DataMember]
        public FileStoreBindingRuleType rule_type;

        [DataMember]
        public HashSet<long> file_stores;

        public abstract FileStoreBindingRule Clone();

        /// <summary>
        /// file_stores is copied into a new HashSet so the clone's set can change without touching
        /// this one; a null file_stores makes the HashSet constructor throw.
        /// </summary>
        protected void CopyTo(FileStoreBindingRule rule)
        {
            rule.id = id;
            rule.created_by_id = created_by_id;
            rule.create_time = create_time;
            rule.file_stores = new HashSet<long>(file_stores);
            rule.id = id;
            rule.rule_name = rule_name;
            rule.rule_order = rule_order;
            rule.rule_set_id = rule_set_id;
            rule.rule_type = rule_type;
        }
    }

    [DataContract]
    public class FileStoreBindingFileNameRule : FileStoreBindingRule
    {     
        [DataMember]
        public string pattern;

        public override FileStoreBindingRule Clone()
        {
            var rule = new FileStoreBindingFileNameRule();

            rule.pattern = pattern;

            CopyTo(rule);

            return rule;
        }
    }

    [DataContract]
    public class FileStoreBindingFolderNameRule : FileStoreBindingRule
    {
        [DataMember]
        public string pattern;

        public override FileStoreBindingRule Clone()
        {
            var rule = new FileStoreBindingFolderNameRule();

            rule.pattern = pattern;

            CopyTo(rule);

            return rule;
        }
    }

    [DataContract]
    public class FileStoreRuleSet
    {
        [DataMember]
        public int id = -1;
        [DataMember]
        public string name;
        [DataMember]
        public EntityID created_by_id;
        [DataMember]
        public DateTime created_date;
        [DataMember]
        public List<FileStoreBindingRule> rules;

        /// <summary>
        /// Reads rules once into a local and returns null, not an empty sequence, when rules is
        /// null. OrderBy is deferred and stable, so rules with equal rule_order keep their list
        /// order, and changes made to the list before enumeration still show.
        /// </summary>
        public IOrderedEnumerable<FileStoreBindingRule> GetOrderedRules()
        {
            var current_rules = rules;

            if (current_rules == null)
            {
                return null;
            }

            return current_rules.OrderBy(r => r.rule_order);
        }

        /// <summary>
        /// rules?. keeps a null list null; otherwise each rule is cloned through its own Clone
        /// override.
        /// </summary>
        public FileStoreRuleSet Clone()
        {
            return new FileStoreRuleSet()
            {
                id = id,
                name = name,
                created_by_id = created_by_id,
                created_date = created_date,
                rules = rules?.Select(x => x.Clone()).ToList(),
            };
        }

        public override string ToString()
        {
            return name;
        }
    }
}
