/*
 * Licensable feature modules, serialized by member name. Each member also carries a LicenseID
 * attribute holding a GUID string, and most carry a Description with display text.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Contracts.Data
{
    [DataContract]
    public enum LicenseModule
    {
        /// <summary>
        /// Base and DevelopmentFeatures have no Description attribute, so code that shows
        /// descriptions needs a fallback for these two.
        /// </summary>
        [EnumMember]
        [LicenseID("6C976704-7D25-4892-B6EA-23F96352A7EE")]
        Base,
        [EnumMember]
        [LicenseID("1326F003-0ADD-4424-BFCC-2129D7AE58C1")]
        [Description("Advanced data management")]
        AdvancedDataManagement,
        [EnumMember]
        [LicenseID("9D9984D3-AA69-409B-897F-B56969050683")]
        DevelopmentFeatures,
        [EnumMember]
        [LicenseID("5490F2F3-20CC-41D2-A71E-CADE46267CC7")]
        [Description("File Replication Servers")]
        FileReplicationServer,
        [EnumMember]
        [LicenseID("3EB1AB11-9700-47C4-ACC3-DBAF16616CDB")]
        [Description("Connector for Workflow Max")]
        ConnectorForWorkflowMax,
        [EnumMember]
        [LicenseID("59CA7F41-DE35-4084-858C-4CDAB7A23D7F")]
        [Description("Connector for Outlook")]
        ConnectorForOutlook,
        [EnumMember]
        [LicenseID("A54DF3A4-872A-4E68-B512-3FDC6BCB8E00")]
        [Description("Email Only")]
        EmailOnly,
        [EnumMember]
        [LicenseID("2BDAB61D-B241-43AA-AB02-DD0A2C7B4130")]
        [Description("Concurrent Licensing")]
        ConcurrentLicensing,
        [EnumMember]
        [LicenseID("2D02D8D4-858C-4BB8-9A3E-D58DA9CFD32A")]
        [Description("Workflow")]
        Workflow,
        [EnumMember]
        [LicenseID("E8E2AA6C-19B6-483A-8A3D-8A673F29F9F6")]
        [Description("Export")]
        Export,
        /// <summary>
        /// Last, at 10; the implicit values run from Base at 0 to here. New modules go at the end
        /// so stored integers keep their meaning, and renaming a member changes its serialized name
        /// but not its LicenseID string.
        /// </summary>
        [EnumMember]
        [LicenseID("F4C2DDFC-CB8A-4754-881D-C8B724C22249")]
        [Description("Enterprise Licensing")]
        EnterpriseLicensing
    }
}
