namespace com.rensaro
{
    partial class ShowInformationDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowInformationDialog));
            this.ShowInformation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.OkButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.CancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // ShowInformation
            // 
            this.ShowInformation.AccessibleDescription = null;
            this.ShowInformation.AccessibleName = null;
            resources.ApplyResources(this.ShowInformation, "ShowInformation");
            this.ShowInformation.BackgroundImage = null;
            this.ShowInformation.Font = null;
            this.ShowInformation.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.ShowInformation.Name = "ShowInformation";
            this.ShowInformation.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.ShowInformation.StateNormal.ShortText.Color1 = System.Drawing.Color.Gainsboro;
            this.ShowInformation.Text = " ";
            this.ShowInformation.Values.ExtraText = resources.GetString("ShowInformation.Values.ExtraText");
            this.ShowInformation.Values.Image = null;
            this.ShowInformation.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("ShowInformation.Values.ImageTransparentColor")));
            this.ShowInformation.Values.Text = resources.GetString("ShowInformation.Values.Text");
            this.ShowInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.ShowInformation_Paint);
            // 
            // OkButton
            // 
            this.OkButton.AccessibleDescription = null;
            this.OkButton.AccessibleName = null;
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.BackgroundImage = null;
            this.OkButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = null;
            this.OkButton.Name = "OkButton";
            this.OkButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.OkButton.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("OkButton.StateCommon.Back.Image")));
            this.OkButton.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.OkButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.OkButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.OkButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.OkButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.OkButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.OkButton.Values.ExtraText = resources.GetString("OkButton.Values.ExtraText");
            this.OkButton.Values.Image = null;
            this.OkButton.Values.ImageStates.ImageCheckedNormal = null;
            this.OkButton.Values.ImageStates.ImageCheckedPressed = null;
            this.OkButton.Values.ImageStates.ImageCheckedTracking = null;
            this.OkButton.Values.ImageStates.ImageDisabled = null;
            this.OkButton.Values.ImageStates.ImageNormal = null;
            this.OkButton.Values.ImageStates.ImagePressed = null;
            this.OkButton.Values.ImageStates.ImageTracking = null;
            this.OkButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("OkButton.Values.ImageTransparentColor")));
            this.OkButton.Values.Text = resources.GetString("OkButton.Values.Text");
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.CancelButton.StateCommon.Back.Image = ((System.Drawing.Image)(resources.GetObject("CancelButton.StateCommon.Back.Image")));
            this.CancelButton.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.CancelButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.CancelButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.CancelButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.CancelButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.CancelButton.Values.ExtraText = resources.GetString("CancelButton.Values.ExtraText");
            this.CancelButton.Values.Image = null;
            this.CancelButton.Values.ImageStates.ImageCheckedNormal = null;
            this.CancelButton.Values.ImageStates.ImageCheckedPressed = null;
            this.CancelButton.Values.ImageStates.ImageCheckedTracking = null;
            this.CancelButton.Values.ImageStates.ImageDisabled = null;
            this.CancelButton.Values.ImageStates.ImageNormal = null;
            this.CancelButton.Values.ImageStates.ImagePressed = null;
            this.CancelButton.Values.ImageStates.ImageTracking = null;
            this.CancelButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("CancelButton.Values.ImageTransparentColor")));
            this.CancelButton.Values.Text = resources.GetString("CancelButton.Values.Text");
            this.CancelButton.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // ShowInformationDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(38, 38, 38);
            this.BackgroundImage = null;
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ShowInformation);
            this.DoubleBuffered = true;
            this.Font = null;
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(71));
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowInformationDialog";
            this.StateActive.Back.Color1 = System.Drawing.Color.FromArgb(4, 4, 4);
            this.StateActive.Back.Color2 = System.Drawing.Color.FromArgb(38, 38, 38);
            this.StateActive.Header.Back.Color1 = System.Drawing.Color.FromArgb(4, 4, 4);
            this.StateActive.Header.Back.Color2 = System.Drawing.Color.FromArgb(44, 44, 44);
            this.StateActive.Header.Border.Color1 = System.Drawing.Color.FromArgb(4, 4, 4);
            this.StateActive.Header.Border.Color2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.StateActive.Header.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(44, 44, 44);
            this.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Header.Back.Color1 = System.Drawing.Color.Black;
            this.StateCommon.Header.Back.Color2 = System.Drawing.Color.Black;
            this.StateCommon.Header.Border.Color1 = System.Drawing.Color.Black;
            this.StateCommon.Header.Border.Color2 = System.Drawing.Color.Black;
            this.StateCommon.Header.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.ControlText;
            this.Load += new System.EventHandler(this.ShowInformationDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel ShowInformation;
        private ComponentFactory.Krypton.Toolkit.KryptonButton OkButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton CancelButton;
    }
}
