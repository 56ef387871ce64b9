// Stand-in for DevComponents.DotNetBar (a commercial WinForms control suite that can't be had here).
// Only GroupPanel and the style members the designers set: a GroupBox with a caption; the style values are kept, not drawn.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { PanelBorder, PanelText }
    public enum eCornerType { Square, Rounded }
    /// <summary>
    /// Only Office2007 here; DotNetBar's eDotNetBarStyle has more styles, such as Office2003.
    /// </summary>
    public enum eDotNetBarStyle { Office2007 }
    public enum eStyleBorderType { Solid }
    public enum eStyleTextAlignment { Near, Center }

    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderLeftWidth { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : System.Windows.Forms.GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        /// <summary>
        /// Only stored, as GroupBox draws the caption anyway; in DotNetBar it sets whether the
        /// title box is drawn.
        /// </summary>
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}
