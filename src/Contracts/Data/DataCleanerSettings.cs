/*
 * Holds the data cleaner's settings, retention policies and exceptions, and turns them to and from
 * an XML string with DataContractSerializer. DataRetentionPolicy is abstract, and KnownType lists
 * its two subclasses so a policies list can carry either one when it is read back. Any new
 * subclass must be listed there as well. Each policy keeps its value in a serialized field and
 * wraps it in a property with a display name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.ComponentModel;

namespace Contracts.Data
{
    [DataContract]
    public class DataCleanerSettings
    {
        /// <summary>
        /// These initializers apply only to instances built with new; a deserialized object gets
        /// its values from the payload alone.
        /// </summary>
        [DataMember]
        public int interval_in_minutes = 0;

        [DataMember]
        public bool enabled = false;

        [DataMember]
        public int disk_percentage_used_before_run;

        [DataMember]
        public List<DataRetentionPolicy> policies;

        [DataMember]
        public DataCleaningExceptionsCollection Exceptions;

        /// <summary>
        /// Encodes data as UTF-8 bytes into a memory stream and rewinds to position 0. Without the
        /// rewind, ReadObject would start at the end of the stream and find nothing. A null string
        /// makes GetBytes throw.
        /// </summary>
        public static DataCleanerSettings Deserialize(string data)
        {
            var serializer = new DataContractSerializer(typeof(DataCleanerSettings));

            using (Stream stream = new MemoryStream())
            {
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(data);

                stream.Write(byteArray, 0, byteArray.Length);
                stream.Position = 0;

                return serializer.ReadObject(stream) as DataCleanerSettings;
            }
        }

        /// <summary>
        /// Writes the XML into memory and decodes the bytes as UTF-8, so the resulting string can
        /// be read back by Deserialize.
        /// </summary>
        public static string Serialize(DataCleanerSettings settings)
        {
            var serializer = new DataContractSerializer(typeof(DataCleanerSettings));

            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, settings);

                return System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }

    [DataContract]
    [KnownType(typeof(LastUsedDataRetentionPolicy))]
    [KnownType(typeof(MinimumSizeDataRetentionPolicy))]
    public abstract class DataRetentionPolicy
    {
        [DataMember]
        public bool active = false;

        public abstract string GetName();
                
        /// <summary>
        /// This property is not a data member; only the active field is serialized, and this
        /// wrapper gives it a display label.
        /// </summary>
        [DisplayName("Active?")]
        public bool IsActive
        {
            get { return active; }
            set { active = value; }
        }
    }

    [DataContract]
    public class LastUsedDataRetentionPolicy : DataRetentionPolicy
    {
        public override string GetName()
        {
            return "Clean unused files";
        }
        
        [DisplayName("Keep if used within (in days)")]
        public int NumberOfDays
        {
            get { return number_of_days; }
            set { number_of_days = value; }
        }

        [DataMember]
        public int number_of_days = 10;
    }

    [DataContract]
    public class MinimumSizeDataRetentionPolicy : DataRetentionPolicy
    {
        public override string GetName()
        {
            return "Clean small files";
        }
        
        [DisplayName("Keep if greater than (in kbs)")]
        public int Size
        {
            get {return size_in_kb;}
            set {size_in_kb = value;}
        }

        [DataMember]
        public int size_in_kb = 1024;
    }

    [DataContract]
    public class DataCleaningExceptionsCollection
    {
        [DataMember]
        public List<EntityID> JobIDs;

        [DataMember]
        public List<string> FileExtensions;

        [DataMember]
        public List<EntityID> FolderIDs;
    }
}
