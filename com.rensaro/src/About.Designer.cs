namespace com.rensaro
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class About : KryptonForm
    {
        private string m_langu = com.rensaro.helper.manager.ImageHelper.getConfigureManager().getHDRConfig().ProductLanguage.Trim();

        public About(MainWindow mainWindow)
        {
            this.InitializeComponent();
            this.mainWin = mainWindow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(About));
            this.kryptonManager = new KryptonManager(this.components);
            this.PanelMain = new KryptonPanel();
            this.LabelVersion = new KryptonLabel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.kryptonButton7 = new KryptonButton();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.PanelMain.BeginInit();
            this.PanelMain.SuspendLayout();
            base.SuspendLayout();
            this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2007Black;
            this.PanelMain.Controls.Add(this.LabelVersion);
            this.PanelMain.Controls.Add(this.linkLabel2);
            this.PanelMain.Controls.Add(this.linkLabel1);
            this.PanelMain.Controls.Add(this.kryptonButton7);
            this.PanelMain.Controls.Add(this.kryptonLabel2);
            this.PanelMain.Controls.Add(this.kryptonLabel1);
            this.PanelMain.Dock = DockStyle.Fill;
            this.PanelMain.Location = new Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.PaletteMode = PaletteMode.Global;
            this.PanelMain.PanelBackStyle = PaletteBackStyle.ControlRibbon;
            this.PanelMain.Size = new Size(0x18a, 0xe5);
            this.PanelMain.StateCommon.Color1 = Color.FromArgb(0x2c, 0x2c, 0x2c);
            this.PanelMain.StateCommon.Color2 = Color.Black;
            this.PanelMain.StateNormal.Color1 = Color.FromArgb(0x2c, 0x2c, 0x2c);
            this.PanelMain.StateNormal.Color2 = Color.Black;
            this.PanelMain.TabIndex = 0;
            this.LabelVersion.LabelStyle = LabelStyle.NormalControl;
            this.LabelVersion.Location = new Point(0x67, 10);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.PaletteMode = PaletteMode.Global;
            this.LabelVersion.Size = new Size(0xa8, 0x12);
            this.LabelVersion.TabIndex = 9;
            this.LabelVersion.Text = "HDR Darkroom Version1.1.0";
            this.LabelVersion.Values.ExtraText = "";
            this.LabelVersion.Values.Image = null;
            this.LabelVersion.Values.Text = "HDR Darkroom Version1.1.0";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = Color.Transparent;
            this.linkLabel2.Font = new Font("SimSun", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabel2.LinkColor = Color.Silver;
            this.linkLabel2.Location = new Point(0x2e, 0x90);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(0x134, 14);
            this.linkLabel2.TabIndex = 8;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = " http://www.vendor-cn.example/hdr-tutorial.htm";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Font = new Font("SimSun", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.linkLabel1.LinkColor = Color.Silver;
            this.linkLabel1.Location = new Point(0x63, 0x4a);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(0xc4, 14);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.partner-jp.example/";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.kryptonButton7.ButtonStyle = ButtonStyle.Standalone;
            this.kryptonButton7.Location = new Point(0x9f, 0xb0);
            this.kryptonButton7.Name = "kryptonButton7";
            this.kryptonButton7.PaletteMode = PaletteMode.Office2010Black;
            this.kryptonButton7.Size = new Size(0x42, 0x16);
            this.kryptonButton7.StateCommon.Back.Image = (Image) manager.GetObject("kryptonButton7.StateCommon.Back.Image");
            this.kryptonButton7.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.kryptonButton7.StateCommon.Border.Draw = InheritBool.False;
            this.kryptonButton7.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.kryptonButton7.StateCommon.Content.ShortText.Color1 = Color.DarkGray;
            this.kryptonButton7.StateCommon.Content.ShortText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.kryptonButton7.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.kryptonButton7.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.kryptonButton7.TabIndex = 5;
            this.kryptonButton7.Text = "O&K";
            this.kryptonButton7.Values.ExtraText = "";
            this.kryptonButton7.Values.Image = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedNormal = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedPressed = null;
            this.kryptonButton7.Values.ImageStates.ImageCheckedTracking = null;
            this.kryptonButton7.Values.ImageTransparentColor = Color.FromArgb(0x1b, 0x1b, 0x1b);
            this.kryptonButton7.Values.Text = "O&K";
            this.kryptonButton7.Click += new EventHandler(this.kryptonButton7_Click);
            this.kryptonLabel2.LabelStyle = LabelStyle.NormalControl;
            this.kryptonLabel2.Location = new Point(0x97, 0x70);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = PaletteMode.Global;
            this.kryptonLabel2.Size = new Size(0x54, 0x12);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = Color.DarkGray;
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Text = "Surpport Link";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Surpport Link";
            this.kryptonLabel1.LabelStyle = LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new Point(0x87, 0x2a);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = PaletteMode.Global;
            this.kryptonLabel1.Size = new Size(0x6d, 0x12);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.DarkGray;
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "Visit Our Website:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Visit Our Website:";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x26, 0x26, 0x26);
            base.ClientSize = new Size(0x18a, 0xe5);
            base.Controls.Add(this.PanelMain);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x192, 0x107);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x192, 0x107);
            base.Name = "About";
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Back.Color1 = Color.FromArgb(0x26, 0x26, 0x26);
            base.StateCommon.Back.ImageStyle = PaletteImageStyle.BottomRight;
            base.StateCommon.Header.Back.Image = Properties.Resources.HeadBack;
            base.StateCommon.Header.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.Text = "About";
            this.Load += new EventHandler(this.About_Load);
            this.PanelMain.EndInit();
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
