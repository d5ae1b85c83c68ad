/*
 * Rules binding files to a store: catch-all, folder pattern or file pattern, with fixed values 0
 * to 2.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
   [DataContract]
   public enum FileStoreBindingRuleType
   {
       [EnumMember]
       CatchAll = 0,
       [EnumMember]
       FolderPattern = 1,
       [EnumMember]
       FilePattern = 2
   }
}
