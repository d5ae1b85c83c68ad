/*
 * Extends the base CADPublishPageParams with a name and a unit type, making named page sizes that
 * render as text. ToCADPublishPageParams turns one back into a plain base object. The derived
 * custom item always starts from the default size and margins, and its text is just its name.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    public class PageParamsItem : CADPublishPageParams
    {
        /// <summary>
        /// The defaults give a 210 by 297 page with zero margins; the unit is not fixed here and
        /// always comes from the caller.
        /// </summary>
        public const double DEFAULT_PAPER_WIDTH = 210.0;
        public const double DEFAULT_PAPER_HEIGHT = 297.0;
        public const double DEFAULT_LEFT_MARGIN = 0.0;
        public const double DEFAULT_RIGHT_MARGIN = 0.0;
        public const double DEFAULT_TOP_MARGIN = 0.0;
        public const double DEFAULT_BOTTOM_MARGIN = 0.0;

        public PageParamsItem(double width, double height, string name, PaperSizeUnitType unit, double left_margin = DEFAULT_LEFT_MARGIN, double right_margin = DEFAULT_RIGHT_MARGIN, double top_margin = DEFAULT_TOP_MARGIN, double bottom_margin = DEFAULT_BOTTOM_MARGIN) 
            : base(width, height, left_margin, right_margin, top_margin, bottom_margin)
        {
            Name = name;
            UnitType = unit;
        }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public PaperSizeUnitType UnitType { get; set; }

        public override string ToString()
        {
            // A null Name becomes an empty string. F formatting uses the current culture, so 210
            // by 297 typically reads "210.00 x 297.00", followed by the unit's enum name.
            return (Name ?? "") + " (" + PaperWidth.ToString("F") + " x " + PaperHeight.ToString("F") + " " + UnitType.ToString() + ")";
        }

        public CADPublishPageParams ToCADPublishPageParams()
        {
            // Copies the size and margins into a new base-class object, leaving Name and UnitType
            // behind.
            return new CADPublishPageParams(PaperWidth, PaperHeight, LeftMargin, RightMargin, TopMargin, BottomMargin);
        }
    }

    public class CustomPageParamsItem : PageParamsItem
    {
        public CustomPageParamsItem(string name, PaperSizeUnitType unit_type)
            : base(DEFAULT_PAPER_WIDTH, DEFAULT_PAPER_HEIGHT, name, unit_type, DEFAULT_LEFT_MARGIN, DEFAULT_RIGHT_MARGIN, DEFAULT_TOP_MARGIN, DEFAULT_BOTTOM_MARGIN)
        {           
        }

        public override string ToString()
        {
            // Shows only the name and drops the size and unit, so a null Name returns null.
            return Name;
        }
    }   
}
