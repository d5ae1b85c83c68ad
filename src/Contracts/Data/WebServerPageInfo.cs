/*
 * Describes a web server page by an optional id, a type, a name and content, with a flag marking
 * the default page.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class WebServerPageInfo
    {
        [DataMember]
        public long? id;
        [DataMember]
        public bool is_default;
        [DataMember]
        public WebServerPageType type;

        public String Default
        {
            get
            {
                // Returns the text DEFAULT for the default page and an empty string otherwise.
                if (!is_default)
                    return String.Empty;
                else
                    return "DEFAULT";
            }
        }

        public override string ToString()
        {
            // The page shows as its name, which starts as an empty string on new instances.
            return name;
        }

        [DataMember]
        public string content = String.Empty;

        [DataMember]
        public string name = String.Empty;
    }
}
