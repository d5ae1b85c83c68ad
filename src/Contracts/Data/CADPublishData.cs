/*
 * Describes a CAD publish request as data-contract objects. A CADPublishData names the output, its
 * destination folder and change data, and lists CADPublishLayout entries. Each entry points at a
 * source file, a layout within it and the CADPublishSettings to export it with. The settings hold
 * page size and margins, a plot device and media, frame options and hatch handling.
 * CADLayoutFileInfo and its sheet-numbered subclass pair a file with a layout name. All of these
 * types only hold state; none of them runs the publish.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class CADPublishData
    {
        /// <summary>
        /// Stores the list reference as given, so later changes the caller makes to publish_info
        /// show through PublishLayoutInfo.
        /// </summary>
        public CADPublishData(string published_name, List<CADPublishLayout> publish_info, FileChangeData change_data, EntityID destination_folder_id)
        {
            PublishedName = published_name;
            PublishLayoutInfo = publish_info;
            ChangeData = change_data;
            DestinationFolderID = destination_folder_id;
        }

        [DataMember]
        public string PublishedName { get; set; }
        [DataMember]
        public FileChangeData ChangeData { get; set; }
        [DataMember]
        public EntityID DestinationFolderID { get; set; }
        [DataMember]
        public List<CADPublishLayout> PublishLayoutInfo { get; set; }        
    }

    [DataContract]
    public class CADLayoutFileInfo
    {
        /// <summary>
        /// Pairs a file with the name of a layout; both are stored as given, with no checks.
        /// </summary>
        public CADLayoutFileInfo(FileInfo file_info, string layout_name)
        {
            FileInfo = file_info;
            LayoutName = layout_name;
        }

        [DataMember]
        public FileInfo FileInfo { get; set; }
        [DataMember]
        public string LayoutName { get; set; }        
    }

    [DataContract]
    public class CADLayoutSheetFileInfo : CADLayoutFileInfo
    {
        /// <summary>
        /// The base constructor sets FileInfo and LayoutName first, then the sheet number is added,
        /// kept as a string.
        /// </summary>
        public CADLayoutSheetFileInfo(FileInfo file_info, string layout_name, string sheet_number)
            : base(file_info, layout_name)
        {
            SheetNumber = sheet_number;
        }

        [DataMember]
        public string SheetNumber { get; set; }        
    }

    [DataContract]
    public class CADPublishLayout
    {
        public CADPublishLayout(EntityID source_file_id, string layout_name, CADPublishSettings settings)
        {
            SourceFileID = source_file_id;
            SourceLayoutName = layout_name;
            Settings = settings;
        }

        [DataMember]
        public EntityID SourceFileID { get; set; }
        [DataMember]
        public string SourceLayoutName { get; set; }
        [DataMember]
        public CADPublishSettings Settings { get; set; }
    }

    [DataContract]
    public class CADPublishSettings
    {
        /// <summary>
        /// Default hatch export modes used by the parameterless constructor, one per hatch kind, so
        /// solid, gradient and other hatches can each be exported differently.
        /// </summary>
        public const TeighaExportHatchesType DEF_SOLID_HATCH_TYPE = TeighaExportHatchesType.kPdfPaths;
        public const TeighaExportHatchesType DEF_GRADIENT_HATCH_TYPE = TeighaExportHatchesType.kBitmap;
        public const TeighaExportHatchesType DEF_OTHER_HATCH_TYPE = TeighaExportHatchesType.kDrawing;
        /// <summary>
        /// Declared as int but assigned to the ushort HatchDPI; the compiler accepts this because
        /// the constant 72 lies within the ushort range of 0 to 65535.
        /// </summary>
        public const int DEF_HATCH_DPI = 72;

        /// <summary>
        /// Gives a new instance the DEF_ values for DPI, compression and hatches.
        /// DataContractSerializer does not call this constructor when reading, so a member missing
        /// from a payload is left at zero, false or null rather than these defaults.
        /// </summary>
        public CADPublishSettings() {
            ImagesDPI = DEF_IMAGE_DPI;
            GeometryDPI = DEF_GEOM_DPI;
            UseDCTCompression = DEF_USE_DCT_COMPRESSION;
            SolidHatchesType = DEF_SOLID_HATCH_TYPE;
            GradientHatchesType = DEF_GRADIENT_HATCH_TYPE;
            OtherHatchesType = DEF_OTHER_HATCH_TYPE;
            HatchDPI = DEF_HATCH_DPI;
        }

        /// <summary>
        /// These constants are declared after the constructor but can still be used there, because
        /// const values are fixed at compile time.
        /// </summary>
        public const ushort DEF_IMAGE_DPI = 300;
        public const ushort DEF_GEOM_DPI = 2400;
        public const bool DEF_USE_DCT_COMPRESSION = true;

        [DataMember]
        public ushort ImagesDPI { get; set; }
        [DataMember]
        public ushort GeometryDPI { get; set; }
        [DataMember]
        public bool UseDCTCompression { get; set; }
        /// <summary>
        /// The constructor does not set this, so it starts at its type's default. PlotDeviceInfo,
        /// PageParams, PlotRotation, PlotStyleFileID and both frame settings also start at their
        /// defaults until the caller sets them.
        /// </summary>
        [DataMember]
        public TeighaPDFExportFlags ExportFlags { get; set; }
        [DataMember]
        public CADPublishPlotDeviceInfo PlotDeviceInfo { get; set; }
        [DataMember]
        public CADPublishPageParams PageParams { get; set; }
        [DataMember]
        public TeighaPlotRotation PlotRotation { get; set; }
        [DataMember]
        public EntityID PlotStyleFileID { get; set; }
        [DataMember]
        public CADPublishFrameSetting OLEFrame { get; set; }
        [DataMember]
        public CADPublishFrameSetting ImageFrame { get; set; }
        [DataMember]
        public TeighaExportHatchesType SolidHatchesType { get; set; }
        [DataMember]
        public TeighaExportHatchesType GradientHatchesType { get; set; }
        [DataMember]
        public TeighaExportHatchesType OtherHatchesType { get; set; }
        [DataMember]
        public ushort HatchDPI { get; set; }
        /// <summary>
        /// Stays false unless it is set, since the constructor leaves it alone.
        /// </summary>
        [DataMember]
        public bool KeepUnloadedXrefs {get;set;}
    }

    [DataContract]
    public class CADPublishPlotDeviceInfo
    {
        /// <summary>
        /// Device and media names are stored as given, and null is accepted for either.
        /// </summary>
        public CADPublishPlotDeviceInfo(string name, string media_name)
        {
            DeviceName = name;
            MediaName = media_name;
        }

        [DataMember]
        public string DeviceName { get; set; }
        [DataMember]
        public string MediaName { get; set; }
    }

    [DataContract]
    public class CADPublishPageParams
    {
        /// <summary>
        /// Leaves all six sizes at 0, for callers that set the properties one by one.
        /// </summary>
        public CADPublishPageParams()
        {
        }

        /// <summary>
        /// Values are stored as given; nothing checks their units or sign, or whether the margins
        /// fit the paper.
        /// </summary>
        public CADPublishPageParams(double width, double height, double left_margin, double right_margin, double top_margin, double bottom_margin)
        {
            PaperWidth = width;
            PaperHeight = height;
            LeftMargin = left_margin;
            RightMargin = right_margin;
            TopMargin = top_margin;
            BottomMargin = bottom_margin;
        }

        [DataMember]
        public double PaperWidth { get; set; }
        [DataMember]
        public double PaperHeight { get; set; }
        [DataMember]
        public double LeftMargin { get; set; }
        [DataMember]
        public double RightMargin { get; set; }
        [DataMember]
        public double TopMargin { get; set; }
        [DataMember]
        public double BottomMargin { get; set; }
    }
}
