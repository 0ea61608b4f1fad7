/*
 * Asks a three-way question in a fixed-size dialog. Each button carries a DialogResult, so
 * clicking it closes a modally shown dialog and returns OK, No or Cancel without click handlers;
 * the Yes button reports OK. On Load the button captions are replaced with localized strings.
 */
namespace com.rensaro {
    using com.rensaro.helper.model.Localization;
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class YesNoCancelDialog : KryptonForm {
        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonLabel kryptonLabel1;
        private KryptonButton CancelButton;
        private KryptonButton NoButton;
        private KryptonButton OkButton;
        private MenunLocalization menu;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(YesNoCancelDialog));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.CancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.NoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.OkButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)this.kryptonPanel).BeginInit();
            this.kryptonPanel.SuspendLayout();
            base.SuspendLayout();
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
            this.kryptonPanel.Controls.Add(this.CancelButton);
            this.kryptonPanel.Controls.Add(this.NoButton);
            this.kryptonPanel.Controls.Add(this.OkButton);
            this.kryptonPanel.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.kryptonPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
            this.kryptonPanel.Size = new System.Drawing.Size(0xdd, 0x6b);
            this.kryptonPanel.StateCommon.Color1 = System.Drawing.Color.FromArgb(0x26, 0x26, 0x26);
            this.kryptonPanel.TabIndex = 0;
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CancelButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelButton.Location = new System.Drawing.Point(0x8a, 0x38);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.CancelButton.Size = new System.Drawing.Size(0x4e, 0x16);
            this.CancelButton.StateCommon.Back.Image = (System.Drawing.Image)manager.GetObject("CancelButton.StateCommon.Back.Image");
            this.CancelButton.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.CancelButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.CancelButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.CancelButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CancelButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.CancelButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.CancelButton.TabIndex = 7;
            this.CancelButton.Text = "&Cancel";
            this.CancelButton.Values.ExtraText = "";
            this.CancelButton.Values.Image = null;
            this.CancelButton.Values.ImageStates.ImageCheckedNormal = null;
            this.CancelButton.Values.ImageStates.ImageCheckedPressed = null;
            this.CancelButton.Values.ImageStates.ImageCheckedTracking = null;
            this.CancelButton.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.CancelButton.Values.Text = "&Cancel";
            this.NoButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NoButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.NoButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NoButton.Location = new System.Drawing.Point(0x4a, 0x39);
            this.NoButton.Name = "NoButton";
            this.NoButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.NoButton.Size = new System.Drawing.Size(0x39, 0x16);
            this.NoButton.StateCommon.Back.Image = (System.Drawing.Image)manager.GetObject("NoButton.StateCommon.Back.Image");
            this.NoButton.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.NoButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.NoButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.NoButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.NoButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NoButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.NoButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.NoButton.TabIndex = 7;
            this.NoButton.Text = "&No";
            this.NoButton.Values.ExtraText = "";
            this.NoButton.Values.Image = null;
            this.NoButton.Values.ImageStates.ImageCheckedNormal = null;
            this.NoButton.Values.ImageStates.ImageCheckedPressed = null;
            this.NoButton.Values.ImageStates.ImageCheckedTracking = null;
            this.NoButton.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.NoButton.Values.Text = "&No";
            this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OkButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OkButton.Location = new System.Drawing.Point(11, 0x39);
            this.OkButton.Name = "OkButton";
            this.OkButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.OkButton.Size = new System.Drawing.Size(0x39, 0x16);
            this.OkButton.StateCommon.Back.Image = (System.Drawing.Image)manager.GetObject("OkButton.StateCommon.Back.Image");
            this.OkButton.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.OkButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.OkButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.OkButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.OkButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.OkButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.OkButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "&Yes";
            this.OkButton.Values.ExtraText = "";
            this.OkButton.Values.Image = null;
            this.OkButton.Values.ImageStates.ImageCheckedNormal = null;
            this.OkButton.Values.ImageStates.ImageCheckedPressed = null;
            this.OkButton.Values.ImageStates.ImageCheckedTracking = null;
            this.OkButton.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.OkButton.Values.Text = "&Yes";
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 0x17);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Inherit;
            this.kryptonLabel1.Size = new System.Drawing.Size(0x58, 0x11);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "kryptonLabel1";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "kryptonLabel1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0x26, 0x26, 0x26);
            base.ClientSize = new System.Drawing.Size(0xdd, 0x6b);
            base.Controls.Add(this.kryptonPanel);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "YesNoCancelDialog";
            this.Load += new System.EventHandler(this.ShowInfor2_Load);
            ((System.ComponentModel.ISupportInitialize)this.kryptonPanel).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        public YesNoCancelDialog() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Puts the question text in the label and centers the dialog on screen. The parameterless
        /// constructor keeps the placeholder label text and the default position.
        /// </summary>
        public YesNoCancelDialog(string information) {
            this.InitializeComponent();
            this.kryptonLabel1.Text = information;
            base.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Runs after construction, so these captions overwrite the designer's "&amp;Yes",
        /// "&amp;No" and "&amp;Cancel". The localization object is kept in the menu field.
        /// </summary>
        private void ShowInfor2_Load(object sender, EventArgs e) {
            this.menu = new MenunLocalization();
            this.menu.InitMenumString();
            this.OkButton.Text = this.menu.YesButton;
            this.NoButton.Text = this.menu.NoButton;
            this.CancelButton.Text = this.menu.CancelButton;
        }
    }
}
