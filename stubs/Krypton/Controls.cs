// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), written from the project's
// callers: each control is its plain WinForms control plus the styling members they set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Imitates Krypton Toolkit controls as their plain WinForms bases. Each constructor creates
    /// its state and value objects. It passes the control itself as the target where colours,
    /// fonts, texts or images should reach it, and null where they are only stored. Style and
    /// palette-mode properties keep their values only, whereas Krypton controls draw with the
    /// chosen palette and styles.
    /// </summary>
    public class KryptonForm : Form
    {
        public KryptonForm()
        {
            this.StateCommon = new PaletteForm();
            this.StateActive = new PaletteForm();
        }

        public PaletteBackStyle GroupBackStyle { get; set; }

        public PaletteBorderStyle GroupBorderStyle { get; set; }

        public PaletteForm StateCommon { get; private set; }

        public PaletteForm StateActive { get; private set; }
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Stored only here; in Krypton, setting it changes the palette of every control whose
        /// PaletteMode is Global.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            this.Values = new ButtonValues(this);
            this.StateCommon = new PaletteTriple(this);
            this.StateNormal = new PaletteTriple(this);
            // Pressed styling has no target, so it is stored only and never shows when the button
            // is pressed, unlike Krypton.
            this.StatePressed = new PaletteTriple(null);
        }

        public ButtonStyle ButtonStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public ButtonValues Values { get; private set; }

        public PaletteTriple StateCommon { get; private set; }

        public PaletteTriple StateNormal { get; private set; }

        public PaletteTriple StatePressed { get; private set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            this.AutoSize = true;
            this.Values = new LabelValues(this);
            this.StateCommon = new PaletteContent(this);
            this.StateNormal = new PaletteContent(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public LabelValues Values { get; private set; }

        public PaletteContent StateCommon { get; private set; }

        public PaletteContent StateNormal { get; private set; }

        /// <summary>
        /// Auto-sizing also fits the image, so an icon-only label stays visible.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (this.Image != null)
            {
                size = new Size(Math.Max(size.Width, this.Image.Width), Math.Max(size.Height, this.Image.Height));
            }
            return size;
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            this.AutoSize = true;
            this.Values = new LabelValues(this);
            this.StateCommon = new PaletteContent(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public LabelValues Values { get; private set; }

        public PaletteContent StateCommon { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            this.AutoSize = true;
            this.Values = new LabelValues(this);
            this.StateCommon = new PaletteContent(this);
        }

        public LabelStyle LabelStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public LabelValues Values { get; private set; }

        public PaletteContent StateCommon { get; private set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            this.StateCommon = new PaletteTriple(this);
        }

        public InputControlStyle InputControlStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public PaletteTriple StateCommon { get; private set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            this.StateCommon = new PaletteComboBox(this);
            this.StateDisabled = new PaletteComboBox(null);
        }

        public PaletteBackStyle DropBackStyle { get; set; }

        public ButtonStyle DropButtonStyle { get; set; }

        public ButtonStyle ItemStyle { get; set; }

        public InputControlStyle InputControlStyle { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public PaletteComboBox StateCommon { get; private set; }

        public PaletteComboBox StateDisabled { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            this.StateCommon = new PaletteBack(this);
            this.StateNormal = new PaletteBack(this);
        }

        public PaletteMode PaletteMode { get; set; }

        public PaletteBackStyle PanelBackStyle { get; set; }

        public PaletteBack StateCommon { get; private set; }

        public PaletteBack StateNormal { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The client area of a header group.
    /// </summary>
    public class KryptonGroupPanel : KryptonPanel
    {
    }

    /// <summary>
    /// A heading strip over its own child container, Panel. Text is the primary heading.
    /// </summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly Label heading;

        public KryptonHeaderGroup()
        {
            this.heading = new Label();
            this.heading.AutoSize = false;
            this.heading.Dock = DockStyle.Top;
            this.heading.Height = 25;
            this.heading.TextAlign = ContentAlignment.MiddleLeft;
            this.Panel = new KryptonGroupPanel();
            this.Panel.Dock = DockStyle.Fill;
            // Docked in reverse order of adding, so the heading takes the top and Panel the rest.
            this.Controls.Add(this.Panel);
            this.Controls.Add(this.heading);
            this.ValuesPrimary = new HeaderValuesBase(this.heading);
            this.ValuesSecondary = new HeaderValuesBase(null);
            this.StateCommon = new PaletteHeaderGroup(this, this.heading);
        }

        public override string Text
        {
            // The base constructor may use Text before the heading exists.
            get
            {
                return this.ValuesPrimary != null ? this.ValuesPrimary.Heading : base.Text;
            }
            set
            {
                if (this.ValuesPrimary != null)
                {
                    this.ValuesPrimary.Heading = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        public KryptonGroupPanel Panel { get; private set; }

        public HeaderValuesBase ValuesPrimary { get; private set; }

        public HeaderValuesBase ValuesSecondary { get; private set; }

        public PaletteHeaderGroup StateCommon { get; private set; }

        public HeaderGroupCollapsedTarget CollapseTarget { get; set; }

        public PaletteBackStyle GroupBackStyle { get; set; }

        public PaletteBorderStyle GroupBorderStyle { get; set; }

        public HeaderStyle HeaderStylePrimary { get; set; }

        public HeaderStyle HeaderStyleSecondary { get; set; }

        /// <summary>
        /// Stored only, and no secondary header is ever created, whereas Krypton shows or hides the
        /// secondary header by this value.
        /// </summary>
        public bool HeaderVisibleSecondary { get; set; }

        public PaletteMode PaletteMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonGroup : Panel
    {
    }
}
