/*
 * Root container of an import payload, holding lists of projects, contacts and companies,
 * attribute entities and a test-mode flag. Both constructors leave every list non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    [DataContract]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ModelRoot
    {
        /// <summary>
        /// Projects, Contacts and Companies have private setters, so callers add to these lists in
        /// place rather than replacing them; Attributes alone can be replaced.
        /// </summary>
        [DataMember]
        public IList<Project> Projects { get; private set; }

        [DataMember]
        public IList<Contact> Contacts { get; private set; }

        [DataMember]
        public IList<Company> Companies { get; private set; }

        [DataMember]
        public List<AttributeEntity> Attributes { get; set; }

        /// <summary>
        /// Indicates whether we should just import the data marked with includedInTestMode = true
        /// </summary>
        [DataMember]
        public bool IsTestMode { get; set; }

        public ModelRoot()
        {
            Projects = new List<Project>();
            Contacts = new List<Contact>();
            Companies = new List<Company>();
            Attributes = new List<AttributeEntity>();
        }

        public ModelRoot(IEnumerable<Project> projects, IEnumerable<Contact> contacts, IEnumerable<Company> companies)
        {
            // A null argument becomes an empty list, and ToList builds a new list, so later
            // changes to the caller's collection do not show up here.
            Projects = (projects ?? new List<Project>()).ToList();
            Contacts = (contacts ?? new List<Contact>()).ToList();
            Companies = (companies ?? new List<Company>()).ToList();
            Attributes = new List<AttributeEntity>();
        }
    }
}
