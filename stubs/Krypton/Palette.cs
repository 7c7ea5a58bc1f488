// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), not the real library:
// the style enums, the palette state values the forms set, KryptonManager and KryptonPalette.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Enums

    public enum PaletteMode { Global, ProfessionalSystem }

    public enum PaletteModeManager { SparkleBlue }

    public enum ButtonStyle { Standalone, ListItem, InputControl, NavigatorMini, ButtonSpec, LowProfile }

    public enum InputControlStyle { Standalone }

    public enum LabelStyle { NormalPanel, NormalControl, ItalicControl, BoldControl, TitleControl, AlternateControl, SuperTip }

    public enum HeaderStyle { Primary, Secondary }

    public enum HeaderGroupCollapsedTarget { CollapsedToPrimary }

    public enum PaletteBackStyle { ControlClient, InputControlStandalone, PanelAlternate, ControlAlternate, GridSheet, PanelClient, ControlGroupBox }

    /// <summary>
    /// Only Near and Center exist here, and Alignment relies on them being 0 and 1: Near, Center
    /// gives 1 &lt;&lt; 4, MiddleLeft. Krypton's own enum also has Inherit and Far.
    /// </summary>
    public enum PaletteBorderStyle { ControlClient, InputControlStandalone, ControlAlternate }

    public enum VisualOrientation { Top, Bottom }

    public enum PaletteRelativeAlign { Near, Center }

    public enum PaletteRelativeEdgeAlign { Inherit, Near }

    public enum PaletteButtonOrientation { Inherit, Auto }

    #endregion

    #region Palette states

    /// <summary>
    /// Font and alignment of a text; the owning control applies them when they change.
    /// </summary>
    public class PaletteText
    {
        private readonly Action<PaletteText> changed;
        private Font font;
        private PaletteRelativeAlign textH = PaletteRelativeAlign.Near;
        private PaletteRelativeAlign textV = PaletteRelativeAlign.Center;

        public PaletteText(Action<PaletteText> changed)
        {
            this.changed = changed;
        }

        public Font Font
        {
            get { return this.font; }
            set { this.font = value; this.Changed(); }
        }

        public PaletteRelativeAlign TextH
        {
            get { return this.textH; }
            set { this.textH = value; this.Changed(); }
        }

        public PaletteRelativeAlign TextV
        {
            get { return this.textV; }
            set { this.textV = value; this.Changed(); }
        }

        /// <summary>
        /// The alignment as WinForms names it (Near/Center map to Left/Center and Top/Middle).
        /// </summary>
        public ContentAlignment Alignment
        {
            get { return (ContentAlignment)((1 << (int)this.textH) << (4 * (int)this.textV)); }
        }

        private void Changed()
        {
            if (this.changed != null)
            {
                this.changed(this);
            }
        }
    }

    public class PaletteContent
    {
        public PaletteContent(Action<PaletteText> changed)
        {
            this.ShortText = new PaletteText(changed);
            this.LongText = new PaletteText(changed);
        }

        public PaletteText ShortText { get; private set; }

        public PaletteText LongText { get; private set; }
    }

    public class PaletteTriple
    {
        public PaletteTriple(Action<PaletteText> changed)
        {
            this.Content = new PaletteContent(changed);
        }

        public PaletteContent Content { get; private set; }
    }

    public class PaletteForm
    {
        public PaletteForm()
        {
            this.Header = new PaletteTriple(null);
        }

        public PaletteTriple Header { get; private set; }
    }

    public class PaletteMetrics
    {
        public Padding PageButtonSpecPadding { get; set; }
    }

    public class PaletteNavigator
    {
        public PaletteNavigator()
        {
            this.Metrics = new PaletteMetrics();
        }

        public PaletteMetrics Metrics { get; private set; }
    }

    public class PaletteGridBack
    {
        public PaletteBackStyle BackStyle { get; set; }
    }

    public class GridStyle
    {
        public GridStyle()
        {
            this.StateCommon = new PaletteGridBack();
        }

        public PaletteGridBack StateCommon { get; private set; }
    }

    public class GridStyles
    {
        public GridStyles()
        {
            this.GridCommon = new GridStyle();
            this.GridCustom1 = new GridStyle();
            this.GridList = new GridStyle();
            this.GridSheet = new GridStyle();
        }

        public GridStyle GridCommon { get; private set; }

        public GridStyle GridCustom1 { get; private set; }

        public GridStyle GridList { get; private set; }

        public GridStyle GridSheet { get; private set; }
    }

    #endregion

    #region KryptonPalette / KryptonManager

    /// <summary>
    /// A palette definition. The stand-in keeps an imported definition as XML; it does not
    /// restyle the controls from it.
    /// </summary>
    public class KryptonPalette : Component
    {
        public KryptonPalette(IContainer container)
        {
            container.Add(this);
            this.GridStyles = new GridStyles();
        }

        public GridStyles GridStyles { get; private set; }

        internal XmlDocument Definition { get; private set; }

        /// <summary>
        /// Imports a palette definition given as its XML text.
        /// </summary>
        public void Import(string palette)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(palette);
            this.Definition = document;
        }
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public KryptonPalette GlobalPalette { get; set; }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    #endregion
}
