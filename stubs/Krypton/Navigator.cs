// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Navigator), not the real library:
// a navigator is a tab control whose pages show and switch; its buttons and header are settable values.
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    #region Enums

    public enum NavigatorMode { BarCheckButtonGroupOutside }

    public enum ButtonDisplay { Logic, Hide }

    public enum CloseButtonAction { None }

    public enum ContextButtonAction { None }

    #endregion

    #region Navigator values

    public class NavigatorButtons
    {
        public NavigatorButtons()
        {
            this.CloseButton = new ButtonSpecAny();
            this.ContextButton = new ButtonSpecAny();
            this.NextButton = new ButtonSpecAny();
            this.PreviousButton = new ButtonSpecAny();
        }

        public ButtonSpecAny CloseButton { get; private set; }

        public ButtonSpecAny ContextButton { get; private set; }

        public ButtonSpecAny NextButton { get; private set; }

        public ButtonSpecAny PreviousButton { get; private set; }

        public CloseButtonAction CloseButtonAction { get; set; }

        public ButtonDisplay CloseButtonDisplay { get; set; }

        public ContextButtonAction ContextButtonAction { get; set; }

        public ButtonDisplay ContextButtonDisplay { get; set; }
    }

    public class NavigatorHeader
    {
        public NavigatorHeader()
        {
            this.HeaderValuesPrimary = new HeaderValues(null);
            this.HeaderValuesSecondary = new HeaderValues(null);
        }

        public HeaderValues HeaderValuesPrimary { get; private set; }

        public HeaderValues HeaderValuesSecondary { get; private set; }
    }

    /// <summary>
    /// The pages of a navigator: its tab pages.
    /// </summary>
    public class KryptonPageCollection
    {
        private readonly TabControl owner;

        public KryptonPageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(KryptonPage[] pages)
        {
            this.owner.TabPages.AddRange(pages);
        }
    }

    #endregion

    #region KryptonNavigator / KryptonPage

    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        private NavigatorMode navigatorMode;

        public KryptonNavigator()
        {
            this.Button = new NavigatorButtons();
            this.Header = new NavigatorHeader();
            this.Pages = new KryptonPageCollection(this);
            this.StateCommon = new PaletteNavigator();
        }

        public NavigatorButtons Button { get; private set; }

        public NavigatorHeader Header { get; private set; }

        public KryptonPageCollection Pages { get; private set; }

        public PaletteNavigator StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        /// <summary>
        /// The bar modes show the page selectors as buttons.
        /// </summary>
        public NavigatorMode NavigatorMode
        {
            get { return this.navigatorMode; }
            // Any mode only turns the tab strip into buttons here; Krypton's navigator draws its
            // own check-button bar.
            set
            {
                this.navigatorMode = value;
                this.Appearance = TabAppearance.Buttons;
            }
        }

        public void BeginInit()
        {
            this.SuspendLayout();
        }

        public void EndInit()
        {
            this.ResumeLayout(false);
        }
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        public KryptonPage()
        {
            this.StateCommon = new PaletteNavigator();
        }

        public PaletteNavigator StateCommon { get; private set; }

        public bool LastVisibleSet { get; set; }

        public string ToolTipTitle { get; set; }

        public string UniqueName { get; set; }

        public void BeginInit()
        {
            this.SuspendLayout();
        }

        public void EndInit()
        {
            this.ResumeLayout(false);
        }
    }

    #endregion
}
