// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), not the real library:
// each control is the WinForms control it stands for, with the Krypton members the forms set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Values

    /// <summary>
    /// Text and image of a label-like control; they land on the control itself.
    /// </summary>
    public class LabelValues
    {
        private readonly Control owner;
        private readonly Func<Image> getImage;
        private readonly Action<Image> setImage;

        public LabelValues(Control owner, Func<Image> getImage, Action<Image> setImage)
        {
            this.owner = owner;
            this.getImage = getImage;
            this.setImage = setImage;
        }

        public string Text
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }

        /// <summary>
        /// ExtraText is only stored and never shown in this stub, unlike Krypton, which draws it
        /// beside Text.
        /// </summary>
        public string ExtraText { get; set; }

        public Image Image
        {
            get { return this.getImage(); }
            set { this.setImage(value); }
        }
    }

    /// <summary>
    /// These checked-state images are only stored and never drawn here, whereas Krypton shows them
    /// for a checked button.
    /// </summary>
    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }

        public Image ImageCheckedPressed { get; set; }

        public Image ImageCheckedTracking { get; set; }
    }

    public class ButtonValues : LabelValues
    {
        public ButtonValues(ButtonBase owner)
            : base(owner, () => owner.Image, image => owner.Image = image)
        {
            this.ImageStates = new ImageStates();
        }

        public ImageStates ImageStates { get; private set; }
    }

    internal static class Styles
    {
        /// <summary>
        /// The font a label style gives: bold for titles and bold labels, italic for italic ones.
        /// </summary>
        public static Font LabelFont(Font font, LabelStyle style)
        {
            switch (style)
            {
                case LabelStyle.BoldControl:
                case LabelStyle.TitleControl:
                    return new Font(font, FontStyle.Bold);
                case LabelStyle.ItalicControl:
                    return new Font(font, FontStyle.Italic);
                default:
                    return font;
            }
        }
    }

    #endregion

    #region KryptonForm

    public class KryptonForm : Form
    {
        public KryptonForm()
        {
            this.StateCommon = new PaletteForm();
        }

        public PaletteForm StateCommon { get; private set; }
    }

    #endregion

    #region Buttons and labels

    public class KryptonButton : Button
    {
        private ButtonStyle buttonStyle;

        public KryptonButton()
        {
            this.Values = new ButtonValues(this);
            this.StateCommon = new PaletteTriple(text => this.Font = text.Font ?? this.Font);
        }

        public ButtonValues Values { get; private set; }

        public PaletteTriple StateCommon { get; private set; }

        /// <summary>
        /// Setting PaletteMode has no effect in this stub; in Krypton it selects the palette the
        /// control draws with.
        /// </summary>
        public PaletteMode PaletteMode { get; set; }

        public ButtonStyle ButtonStyle
        {
            get { return this.buttonStyle; }
            set
            {
                this.buttonStyle = value;
                // ButtonStyle here only picks the WinForms FlatStyle, Standalone giving Standard
                // and every other style Flat, where Krypton takes the look from the palette.
                this.FlatStyle = value == ButtonStyle.Standalone ? FlatStyle.Standard : FlatStyle.Flat;
            }
        }
    }

    public class KryptonLabel : Label
    {
        private LabelStyle labelStyle;

        public KryptonLabel()
        {
            this.AutoSize = true;
            this.Values = new LabelValues(this, () => this.Image, image => this.Image = image);
            this.StateCommon = new PaletteContent(text => this.TextAlign = text.Alignment);
            this.StateNormal = new PaletteContent(text => this.TextAlign = text.Alignment);
        }

        public LabelValues Values { get; private set; }

        public PaletteContent StateCommon { get; private set; }

        public PaletteContent StateNormal { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        public LabelStyle LabelStyle
        {
            get { return this.labelStyle; }
            set
            {
                this.labelStyle = value;
                // Only the font changes here, made bold or italic from the current font; in
                // Krypton the label style takes its font and colours from the palette.
                this.Font = Styles.LabelFont(this.Font, value);
            }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        private LabelStyle labelStyle;

        public KryptonCheckBox()
        {
            this.AutoSize = true;
            this.Values = new LabelValues(this, () => this.Image, image => this.Image = image);
        }

        public LabelValues Values { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        public LabelStyle LabelStyle
        {
            get { return this.labelStyle; }
            set
            {
                this.labelStyle = value;
                this.Font = Styles.LabelFont(this.Font, value);
            }
        }
    }

    #endregion

    #region Input controls

    public class KryptonTextBox : TextBox
    {
        public PaletteMode PaletteMode { get; set; }

        /// <summary>
        /// InputControlStyle is stored but ignored here, unlike Krypton, which draws the input in
        /// that style.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonRichTextBox : RichTextBox
    {
        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }

        public ButtonStyle UpDownButtonStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox
    {
        /// <summary>
        /// The combo box the Krypton control wraps: here the control itself.
        /// </summary>
        public ComboBox ComboBox
        {
            get { return this; }
        }

        public PaletteMode PaletteMode { get; set; }

        public InputControlStyle InputControlStyle { get; set; }

        public PaletteBackStyle DropBackStyle { get; set; }

        public ButtonStyle DropButtonStyle { get; set; }

        public ButtonStyle ItemStyle { get; set; }
    }

    public class KryptonListBox : ListBox
    {
        /// <summary>
        /// The list box the Krypton control wraps: here the control itself.
        /// </summary>
        public ListBox ListBox
        {
            get { return this; }
        }

        public PaletteMode PaletteMode { get; set; }

        public PaletteBackStyle BackStyle { get; set; }

        /// <summary>
        /// This BorderStyle hides ListBox.BorderStyle, so setting it leaves the WinForms border as
        /// it was; Krypton draws the border in the palette style named.
        /// </summary>
        public new PaletteBorderStyle BorderStyle { get; set; }

        public ButtonStyle ItemStyle { get; set; }
    }

    #endregion

    #region Panels

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteMode PaletteMode { get; set; }

        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit()
        {
            this.SuspendLayout();
        }

        public void EndInit()
        {
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A one-pixel edge line, horizontal or vertical as it is docked.
    /// </summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge()
        {
            this.BackColor = SystemColors.ControlDark;
            this.TabStop = false;
        }

        public PaletteMode PaletteMode { get; set; }

        public PaletteBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// Orientation is only stored and does not change the drawing; the edge fills its whole
        /// area in ControlDark, so its direction comes from its size, where Krypton draws the line
        /// by Orientation.
        /// </summary>
        public Orientation Orientation { get; set; }
    }

    #endregion

    #region KryptonTreeView

    /// <summary>
    /// A tree view that, when owner-drawn, draws its own nodes: the selected one on a gradient
    /// (or flat) band in the colours set, the others as plain text, with +/- signs for parents.
    /// </summary>
    public class KryptonTreeView : TreeView
    {
        public bool DrawFocus { get; set; }

        public bool EnableVistaCheckBoxes { get; set; }

        public bool EnableVistaSigns { get; set; }

        public bool EnableVisualSigns { get; set; }

        public bool FlatDesign { get; set; }

        public Color FlatDesignColor { get; set; }

        public Color FlatDesignColorLostFocus { get; set; }

        public LinearGradientMode GradientDirection { get; set; }

        public Color GradientStartColor { get; set; }

        public Color GradientMiddleColor { get; set; }

        public Color GradientEndColor { get; set; }

        public Color GradientStartColorLostFocus { get; set; }

        public Color GradientMiddleColorLostFocus { get; set; }

        public Color GradientEndColorLostFocus { get; set; }

        public Color GradientStartColorStyled { get; set; }

        public Color GradientMiddleColorStyled { get; set; }

        public Color GradientEndColorStyled { get; set; }

        public Color NodeFocusColor { get; set; }

        public Color NodeTextColor { get; set; }

        public bool PersistentColors { get; set; }

        public bool UseStyledColors { get; set; }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            if (this.DrawMode != TreeViewDrawMode.OwnerDrawAll || e.Node.Bounds.IsEmpty)
            {
                return;
            }

            Graphics g = e.Graphics;
            Rectangle row = new Rectangle(0, e.Node.Bounds.Y, this.ClientSize.Width, e.Node.Bounds.Height);
            using (Brush back = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(back, row);
            }

            if (e.Node.Nodes.Count > 0)
            {
                Rectangle sign = new Rectangle(e.Node.Bounds.X - 14, row.Y + row.Height / 2 - 4, 8, 8);
                g.DrawRectangle(SystemPens.ControlDark, sign);
                g.DrawLine(SystemPens.ControlText, sign.X + 2, sign.Y + 4, sign.X + 6, sign.Y + 4);
                if (!e.Node.IsExpanded)
                {
                    g.DrawLine(SystemPens.ControlText, sign.X + 4, sign.Y + 2, sign.X + 4, sign.Y + 6);
                }
            }

            Font font = e.Node.NodeFont ?? this.Font;
            Rectangle text = e.Node.Bounds;
            text.Width = TextRenderer.MeasureText(g, e.Node.Text, font).Width + 4;
            Color fore = this.ForeColor;
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                bool active = this.Focused || this.PersistentColors;
                this.FillSelection(g, text, active);
                if (active)
                {
                    fore = this.NodeTextColor;
                }

                if (this.DrawFocus)
                {
                    using (Pen pen = new Pen(this.NodeFocusColor))
                    {
                        g.DrawRectangle(pen, text.X, text.Y, text.Width - 1, text.Height - 1);
                    }
                }
            }

            TextRenderer.DrawText(g, e.Node.Text, font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        private void FillSelection(Graphics g, Rectangle area, bool active)
        {
            if (this.FlatDesign)
            {
                using (Brush flat = new SolidBrush(active ? this.FlatDesignColor : this.FlatDesignColorLostFocus))
                {
                    g.FillRectangle(flat, area);
                }

                return;
            }

            Color[] colors = this.UseStyledColors
                ? new[] { this.GradientStartColorStyled, this.GradientMiddleColorStyled, this.GradientEndColorStyled }
                : active
                    ? new[] { this.GradientStartColor, this.GradientMiddleColor, this.GradientEndColor }
                    : new[] { this.GradientStartColorLostFocus, this.GradientMiddleColorLostFocus, this.GradientEndColorLostFocus };
            using (LinearGradientBrush brush = new LinearGradientBrush(area, colors[0], colors[2], this.GradientDirection))
            {
                brush.InterpolationColors = new ColorBlend { Colors = colors, Positions = new[] { 0f, 0.5f, 1f } };
                g.FillRectangle(brush, area);
            }
        }
    }

    #endregion
}
