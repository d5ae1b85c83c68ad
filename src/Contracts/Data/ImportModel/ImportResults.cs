/*
 * Tallies the outcome of an import for each entity type name: counts of new, updated and unchanged
 * entities, plus lists of error messages. The increment, decrement and AddError methods key each
 * dictionary by Type.Name, so callers pass the CLR type of the imported entity, while
 * GetImportsOfType and GetErrorsOfType take that name as a string. The total_ properties recompute
 * their sums on every read. ToString turns everything into one summary line per type followed by a
 * grand total line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ImportResults
    {
        [DataMember]
        public Dictionary<string, int> new_entities_by_type { get; set; }
        
        [DataMember]
        public Dictionary<string, int> updated_entities_by_type { get; set; }

        [DataMember]
        public Dictionary<string, int> no_changes_entities_by_type { get; set; }

        /// <summary>
        /// Each key maps to the messages added by AddError; the Count of its list is that type's
        /// error count.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<string>> errors_by_type { get; set; }

        //helper properties that give a summary of the stuff in the dictionaries
        public int total_imports
        {
            get
            {
                // Computed on each read; Sum throws if any of the three dictionaries has been set
                // to null, since their setters are public.
                return new_entities_by_type.Sum(kvp => kvp.Value) +
                       updated_entities_by_type.Sum(kvp => kvp.Value) +
                       no_changes_entities_by_type.Sum(kvp => kvp.Value);
            }
        }

        public int total_new
        {
            get { return new_entities_by_type.Sum(kvp => kvp.Value); }
        }

        public int total_updated
        {
            get { return updated_entities_by_type.Sum(kvp => kvp.Value); }
        }
        
        public int total_no_changes
        {
            get { return no_changes_entities_by_type.Sum(kvp => kvp.Value); }
        }

        public int total_errors
        {
            // Counts messages rather than types: two errors for Contact and one for Project give
            // 3.
            get { return errors_by_type.Sum(kvp => kvp.Value.Count); }
        }

        /// <summary>
        /// Returns the total number of import items in all 3 types (new, updated, or no changes) for this type
        /// </summary>
        /// <param name="type">A type string like "Project", "Contact", or "Company"</param>
        /// <returns></returns>
        public int GetImportsOfType(string type)
        {
            // A type missing from a dictionary adds nothing, so an unknown type returns 0; errors
            // are not part of this sum.
            int sum = 0;
            if (new_entities_by_type.ContainsKey(type)) sum += new_entities_by_type[type];
            if (updated_entities_by_type.ContainsKey(type)) sum += updated_entities_by_type[type];
            if (no_changes_entities_by_type.ContainsKey(type)) sum += no_changes_entities_by_type[type];

            return sum;
        }

        /// <summary>
        /// Returns the number of errors that occurred for this type
        /// </summary>
        /// <param name="type">A type string like "Project", "Contact", or "Company"</param>
        /// <returns></returns>
        public int GetErrorsOfType(string type)
        {
            int sum = 0;
            // A missing key and a null list both give 0.
            if (errors_by_type.ContainsKey(type) && errors_by_type[type] != null) sum += errors_by_type[type].Count;

            return sum;
        }

        public ImportResults()
        {
            // All four dictionaries start empty so the totals, lookups and ToString work before
            // anything is counted.
            new_entities_by_type = new Dictionary<string, int>();
            updated_entities_by_type = new Dictionary<string, int>();
            no_changes_entities_by_type = new Dictionary<string, int>();
            errors_by_type = new Dictionary<string, List<string>>();
        }

        public void IncrementNewEntities(Type type)
        {
            // The first call for a type creates its entry with 1, and each later call adds 1.
            if (!new_entities_by_type.ContainsKey(type.Name))
                new_entities_by_type[type.Name] = 1;
            else
                new_entities_by_type[type.Name]++;
        }

        public void IncrementUpdatedEntities(Type type)
        {
            if (!updated_entities_by_type.ContainsKey(type.Name))
                updated_entities_by_type[type.Name] = 1;
            else
                updated_entities_by_type[type.Name]++;
        }


        /// <summary>
        /// Walks the union of keys from all four dictionaries, so a type that has only errors still
        /// gets a line; the type "Project" is printed as "Job".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            //just outputBuilder a nice summary of the import
            foreach (string type in new_entities_by_type.Keys.Union(updated_entities_by_type.Keys).Union(errors_by_type.Keys).Union(no_changes_entities_by_type.Keys))
            {
                int new_count = new_entities_by_type.ContainsKey(type) ? new_entities_by_type[type] : 0;
                int updated_count = updated_entities_by_type.ContainsKey(type) ? updated_entities_by_type[type] : 0;
                int no_changes_count = no_changes_entities_by_type.ContainsKey(type) ? no_changes_entities_by_type[type] : 0;
                int error_count = errors_by_type.ContainsKey(type) ? errors_by_type[type].Count : 0;

                // Placeholders are not in argument order: {2} is the error count, {3} the updated
                // count and {4} the no-changes count. For example, Contact with 2 new, 1 updated,
                // 0 unchanged and 1 error prints "Contact: 2 new, 1 updated, 0 no changes, 1
                // errors", and every line ends in \r\n.
                sb.AppendFormat("{0}: {1} new, {3} updated, {4} no changes, {2} errors\r\n",
                     (type == "Project") ? "Job" : type, new_count, error_count, updated_count, no_changes_count);
            }

            // Same placeholder mapping for the totals: {1} is total_errors, {2} total_updated and
            // {3} total_no_changes.
            sb.AppendFormat("Total: {0} new, {2} updated, {3} no changes, {1} errors\r\n", total_new, total_errors, total_updated, total_no_changes);

            return sb.ToString();
        }

        /// <summary>
        /// The first message for a type creates a one-item list and later messages are appended;
        /// repeated messages are kept.
        /// </summary>
        public void AddError(Type type, string message)
        {
            if (!errors_by_type.ContainsKey(type.Name))
                errors_by_type[type.Name] = new List<string>() { message };
            else
                errors_by_type[type.Name].Add(message);
        }

        /// <summary>
        /// Never goes below 0: a missing entry, or a count already below 1, is set to 0, so
        /// decrementing a type that was never counted adds a 0 entry for it.
        /// </summary>
        public void DecrementNewEntities(Type type)
        {
            if (!new_entities_by_type.ContainsKey(type.Name) || new_entities_by_type[type.Name] < 1)
                new_entities_by_type[type.Name] = 0;
            else
                new_entities_by_type[type.Name]--;
        }

        /// <summary>
        /// Applies the same floor at 0 as DecrementNewEntities, but to the updated counts.
        /// </summary>
        public void DecrementUpdatedEntities(Type type)
        {
            if (!updated_entities_by_type.ContainsKey(type.Name) || updated_entities_by_type[type.Name] < 1)
                updated_entities_by_type[type.Name] = 0;
            else
                updated_entities_by_type[type.Name]--;
        }

        public void IncrementNoChangesEntities(Type type)
        {
            // Same create-at-1-then-add-1 rule as IncrementNewEntities, applied to unchanged
            // entities.
            if (!no_changes_entities_by_type.ContainsKey(type.Name))
                no_changes_entities_by_type[type.Name] = 1;
            else
                no_changes_entities_by_type[type.Name]++;
        }
    }
}
