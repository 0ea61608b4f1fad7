/*
 * Shows an expiry notice in a dark Krypton-styled window with two clickable web addresses and an
 * OK button. Clicking a link opens its address through the shell, and OK closes the form. Layout
 * and styling come entirely from InitializeComponent, which the constructor must call before any
 * control exists.
 */
namespace com.rensaro {
    using com.rensaro.Properties;
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class Remind : KryptonForm {
        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonLabel kryptonLabel2;
        private KryptonButton kryptonButton7;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private KryptonLabel kryptonLabel3;

        public Remind() {
            this.InitializeComponent();
        }

        private void kryptonButton7_Click(object sender, EventArgs e) {
            base.Close();
        }

        private void kryptonLinkLabel1_LinkClicked(object sender, EventArgs e) {
            Process.Start("http://www.photo-tools.example");
        }

        private void kryptonLinkLabel2_LinkClicked(object sender, EventArgs e) {
            Process.Start("http://www.photo-tools.example/forum/index.php");
        }

        /// <summary>
        /// Process.Start hands the address to the shell, so it opens in the default browser.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://www.photo-tools.example");
        }

        /// <summary>
        /// Same as linkLabel1_LinkClicked, for the forum page.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://www.photo-tools.example/forum/index.php");
        }

        /// <summary>
        /// Disposes the container holding the Krypton manager before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control in a panel docked to fill the form and sets a black global palette.
        /// It wires the two LinkLabel handlers and the OK button, and loads the button background
        /// and the icon from the form's resources.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(Remind));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.kryptonButton7 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)this.kryptonPanel).BeginInit();
            this.kryptonPanel.SuspendLayout();
            base.SuspendLayout();
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
            this.kryptonPanel.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel.Controls.Add(this.linkLabel2);
            this.kryptonPanel.Controls.Add(this.linkLabel1);
            this.kryptonPanel.Controls.Add(this.kryptonButton7);
            this.kryptonPanel.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(0x18a, 0xe5);
            this.kryptonPanel.StateCommon.Color1 = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.kryptonPanel.TabIndex = 0;
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 0x20);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(0x17e, 20);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.kryptonLabel3.TabIndex = 9;
            this.kryptonLabel3.Text = "Your software has expired, for the purchase, please visit our website:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Your software has expired, for the purchase, please visit our website:";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Font = new System.Drawing.Font("SimSun", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.linkLabel2.LinkColor = System.Drawing.Color.Silver;
            this.linkLabel2.Location = new System.Drawing.Point(0x2c, 140);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(0x12d, 14);
            this.linkLabel2.TabIndex = 8;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "http://www.photo-tools.example/forum/index.php";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("SimSun", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.linkLabel1.LinkColor = System.Drawing.Color.Silver;
            this.linkLabel1.Location = new System.Drawing.Point(0x66, 0x4a);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0xbd, 14);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.photo-tools.example";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.kryptonButton7.Location = new System.Drawing.Point(160, 0xb0);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.kryptonButton7.Size = new System.Drawing.Size(0x42, 0x1d);
            this.kryptonButton7.StateCommon.Back.Image = (System.Drawing.Image)manager.GetObject("kryptonButton7.StateCommon.Back.Image");
            this.kryptonButton7.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.kryptonButton7.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonButton7.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonButton7.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.kryptonButton7.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonButton7.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonButton7.TabIndex = 5;
            this.kryptonButton7.Text = "O&K";
            this.kryptonButton7.Values.ExtraText = "";
            this.kryptonButton7.Values.Image = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton7.Values.ImageTransparentColor = System.Drawing.Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.kryptonButton7.Values.Text = "O&K";
            this.kryptonButton7.Click += new EventHandler(this.kryptonButton7_Click);
            this.kryptonLabel2.Location = new System.Drawing.Point(150, 0x6d);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(0x54, 20);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Text = "Surpport Link";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Surpport Link";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0x26, 0x26, 0x26);
            base.ClientSize = new System.Drawing.Size(0x18a, 0xe5);
            base.Controls.Add(this.kryptonPanel);
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.Name = "Remind";
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Back.Color1 = Color.FromArgb(0x26, 0x26, 0x26);
            base.StateCommon.Back.ImageStyle = PaletteImageStyle.BottomRight;
            base.StateCommon.Header.Back.Image = Resources.HeadBack;
            base.StateCommon.Header.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.Text = "Remind";
            ((System.ComponentModel.ISupportInitialize)this.kryptonPanel).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
