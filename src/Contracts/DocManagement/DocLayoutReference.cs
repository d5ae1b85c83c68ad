/*
 * Names one layout of a source drawing together with its sheet number. DataContractSerializer
 * builds instances without calling the constructor and fills the public properties directly.
 */
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public class DocLayoutReference
    {
        [DataMember]
        public string SourceDrawingPath { get; set; }
        [DataMember]
        public string LayoutName { get; set; }
        [DataMember]
        public string SheetNumber { get; set; }

        public DocLayoutReference(string source_drawing_path, string layout_name, string sheet_number)
        {
            SourceDrawingPath = source_drawing_path;
            LayoutName = layout_name;
            SheetNumber = sheet_number;
        }
    }
}
