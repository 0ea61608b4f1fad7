// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), written from the project's
// callers: only the enums, styling objects and values they use. Styling is stored state; a few
// colours, fonts, texts and images are passed on to the owning WinForms control.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Imitates Krypton palette enums and styling objects as stored state, with each enum holding
    /// only some of Krypton's values. A state object built with a control target pushes colour,
    /// font, text or image onto that control. Built with null, it only keeps them. Borders, second
    /// colours, alignments, image states, extra texts and transparent colours are stored only,
    /// whereas Krypton draws with them.
    /// </summary>
    public enum PaletteMode
    {
        Global,
        Inherit,
        Office2007Black,
        Office2007Silver,
        Office2010Black,
        Office2010Silver
    }

    public enum PaletteModeManager
    {
        Office2007Black,
        Office2010Black
    }

    public enum PaletteBackStyle
    {
        ControlClient,
        ControlAlternate,
        ControlRibbon,
        PanelClient,
        PanelAlternate,
        PanelCustom1
    }

    public enum PaletteBorderStyle
    {
        ControlClient,
        ButtonLowProfile
    }

    public enum ButtonStyle
    {
        Standalone,
        ButtonSpec,
        InputControl,
        ListItem
    }

    public enum LabelStyle
    {
        NormalControl,
        ItalicControl
    }

    public enum InputControlStyle
    {
        Standalone,
        Custom1
    }

    public enum InheritBool
    {
        /// <summary>
        /// Only False exists here; Krypton's InheritBool also has Inherit and True.
        /// </summary>
        False
    }

    [System.Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        All = 15,
        Inherit = 16
    }

    public enum PaletteImageStyle
    {
        CenterMiddle,
        BottomRight
    }

    public enum PaletteRelativeAlign
    {
        Center
    }

    public enum PaletteRectangleAlign
    {
        Control
    }

    public enum HeaderStyle
    {
        Primary,
        Secondary
    }

    public enum HeaderGroupCollapsedTarget
    {
        CollapsedToPrimary
    }

    /// <summary>
    /// Background. With a target control, Color1 becomes its BackColor and Image its
    /// BackgroundImage; without one it is stored only.
    /// </summary>
    public class PaletteBack
    {
        private readonly Control target;
        private Color color1;
        private Image image;

        internal PaletteBack(Control target)
        {
            this.target = target;
        }

        public Color Color1
        {
            get
            {
                return this.color1;
            }
            set
            {
                this.color1 = value;
                if (this.target != null)
                {
                    this.target.BackColor = value;
                }
            }
        }

        public Color Color2 { get; set; }

        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                if (this.target != null)
                {
                    // The image is always centred, whatever ImageStyle and ImageAlign hold,
                    // whereas Krypton places it by those two.
                    this.target.BackgroundImageLayout = ImageLayout.Center;
                    this.target.BackgroundImage = value;
                }
            }
        }

        public PaletteImageStyle ImageStyle { get; set; }

        public PaletteRectangleAlign ImageAlign { get; set; }
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public InheritBool Draw { get; set; }

        public PaletteDrawBorders DrawBorders { get; set; }
    }

    /// <summary>
    /// Text style. With a target control, Color1 becomes its ForeColor and Font its Font.
    /// </summary>
    public class PaletteText
    {
        private readonly Control target;
        private Color color1;
        private Font font;

        internal PaletteText(Control target)
        {
            this.target = target;
        }

        public Color Color1
        {
            get
            {
                return this.color1;
            }
            set
            {
                this.color1 = value;
                if (this.target != null)
                {
                    this.target.ForeColor = value;
                }
            }
        }

        public Color Color2 { get; set; }

        public Font Font
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
                if (this.target != null)
                {
                    this.target.Font = value;
                }
            }
        }

        public PaletteRelativeAlign TextH { get; set; }

        public PaletteRelativeAlign TextV { get; set; }
    }

    /// <summary>
    /// Content: ShortText (buttons, labels) or Color1/Font directly (text and combo boxes), both
    /// passed on to the target like PaletteText.
    /// </summary>
    public class PaletteContent
    {
        private readonly PaletteText direct;

        internal PaletteContent(Control target)
        {
            this.ShortText = new PaletteText(target);
            this.direct = new PaletteText(target);
        }

        public PaletteText ShortText { get; private set; }

        public Color Color1
        {
            get
            {
                return this.direct.Color1;
            }
            set
            {
                this.direct.Color1 = value;
            }
        }

        public Font Font
        {
            get
            {
                return this.direct.Font;
            }
            set
            {
                this.direct.Font = value;
            }
        }
    }

    public class PaletteTriple
    {
        internal PaletteTriple(Control target)
        {
            this.Back = new PaletteBack(target);
            this.Border = new PaletteBorder();
            this.Content = new PaletteContent(target);
        }

        public PaletteBack Back { get; private set; }

        public PaletteBorder Border { get; private set; }

        public PaletteContent Content { get; private set; }
    }

    /// <summary>
    /// KryptonForm states, stored only.
    /// </summary>
    public class PaletteForm
    {
        internal PaletteForm()
        {
            this.Back = new PaletteBack(null);
            this.Border = new PaletteBorder();
            this.Header = new PaletteTriple(null);
        }

        public PaletteBack Back { get; private set; }

        public PaletteBorder Border { get; private set; }

        public PaletteTriple Header { get; private set; }
    }

    public class PaletteHeaderGroup
    {
        internal PaletteHeaderGroup(Control group, Control heading)
        {
            this.Back = new PaletteBack(group);
            this.HeaderPrimary = new PaletteTriple(heading);
        }

        public PaletteBack Back { get; private set; }

        public PaletteTriple HeaderPrimary { get; private set; }
    }

    public class PaletteComboBox
    {
        internal PaletteComboBox(Control target)
        {
            this.ComboBox = new PaletteTriple(target);
            this.DropBack = new PaletteBack(null);
            this.Item = new PaletteTriple(null);
        }

        public PaletteTriple ComboBox { get; private set; }

        public PaletteBack DropBack { get; private set; }

        public PaletteTriple Item { get; private set; }
    }

    /// <summary>
    /// Values of labels, check boxes and radio buttons: Text is the owner's Text, Image is shown
    /// as the owner's Image.
    /// </summary>
    public class LabelValues
    {
        private readonly Control owner;
        private Image image;

        internal LabelValues(Control owner)
        {
            this.owner = owner;
            this.ExtraText = "";
        }

        public string Text
        {
            get
            {
                return this.owner.Text;
            }
            set
            {
                this.owner.Text = value;
            }
        }

        public string ExtraText { get; set; }

        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                Label label = this.owner as Label;
                if (label != null)
                {
                    label.Image = value;
                }
                else
                {
                    ((ButtonBase)this.owner).Image = value;
                }
            }
        }

        public Color ImageTransparentColor { get; set; }
    }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }

        public Image ImageCheckedPressed { get; set; }

        public Image ImageCheckedTracking { get; set; }

        public Image ImageDisabled { get; set; }

        public Image ImageNormal { get; set; }

        public Image ImagePressed { get; set; }

        public Image ImageTracking { get; set; }
    }

    public class ButtonValues : LabelValues
    {
        internal ButtonValues(ButtonBase owner)
            : base(owner)
        {
            this.ImageStates = new ImageStates();
        }

        public ImageStates ImageStates { get; private set; }
    }

    /// <summary>
    /// Header values. With a target (the primary heading), Heading is its Text and Image its
    /// Image; otherwise stored only.
    /// </summary>
    public class HeaderValuesBase
    {
        private readonly Label target;
        private string heading;
        private Image image;

        internal HeaderValuesBase(Label target)
        {
            this.target = target;
            this.Description = "";
        }

        public string Heading
        {
            get
            {
                return this.target != null ? this.target.Text : this.heading;
            }
            set
            {
                this.heading = value;
                if (this.target != null)
                {
                    this.target.Text = value;
                }
            }
        }

        public string Description { get; set; }

        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                if (this.target != null)
                {
                    this.target.Image = value;
                }
            }
        }
    }
}
