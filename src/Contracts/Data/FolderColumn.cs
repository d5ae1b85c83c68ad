/*
 * Serialized settings for one folder column: the attribute shown, its sort position and order,
 * visibility, width and column type.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class FolderColumn
    {
        [DataMember]
        public AttributeInfo attribute_info;
        [DataMember]
        public int sort_index;
        [DataMember]
        public bool visible;
        [DataMember]
        public int width;
        [DataMember]
        public FolderColumnType column_type;
        [DataMember]
        public FolderSort sort;
    }
}
