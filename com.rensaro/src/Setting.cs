using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using com.imaging.appbase.model.param;
using com.rensaro.controls.slider;
using com.rensaro.helper.model.Localization;
using com.rensaro.helper.model.param;

namespace com.rensaro
{
    /// <summary>
    /// Edits one tone-mapping preset of the batch window, BatchWay.BatchParams1, 2 or 3 as
    /// ToneType says. OK writes the sliders into the preset's param; Cancel leaves it as it was.
    /// </summary>
    public class Setting : KryptonForm
    {
        /// <summary>
        /// Vertical spacing of rows; the button row and dialog height follow from it.
        /// </summary>
        private const int RowHeight = 30;

        private MenunLocalization menu;
        private int rows;
        private MSlider sliderStrength;
        private MSlider sliderBrightness;
        private MSlider sliderSaturation;
        private MSlider sliderGamma;
        private MSlider sliderLight;
        private MSlider sliderR;
        private MSlider sliderG;
        private MSlider sliderB;
        private MSlider sliderBlackPoint;
        private MSlider sliderWhitePoint;

        /// <summary>
        /// FastToneCompression (LTB) shows strength, brightness and saturation; the other methods
        /// show strength, brightness, gamma and light. The colour offsets and the black and white
        /// point follow for all.
        /// </summary>
        public Setting(TonemapParam.Methods method)
        {
            InitializeComponent();
            menu = new MenunLocalization();
            menu.InitMenumString();
            this.Text = menu.SettingWindowTittle;
            this.btnOK.Text = menu.OKButton;
            this.btnCancel.Text = menu.CancelButton;
            sliderStrength = addRow(menu.SettingWindowStrength, 100, 0);
            sliderBrightness = addRow(menu.SettingWindowBrightness, 100, 0);
            if (method == TonemapParam.Methods.FastToneCompression)
            {
                sliderSaturation = addRow(menu.SettingWindowSaturation, 100, 0);
            }
            else
            {
                sliderGamma = addRow(menu.SettingWindowGamma, 100, 0);
                sliderLight = addRow(menu.SettingWindowLight, 100, 0);
            }
            // The colour sliders are centred on 50, which is no offset.
            sliderR = addRow(menu.ToneMappingWindowPostProcessR, 100, -50);
            sliderG = addRow(menu.ToneMappingWindowPostProcessG, 100, -50);
            sliderB = addRow(menu.ToneMappingWindowPostProcessB, 100, -50);
            sliderBlackPoint = addRow(menu.ToneMappingWindowPostProcessBlackPoint, 255, 0);
            sliderWhitePoint = addRow(menu.ToneMappingWindowPostProcessWhitePoint, 255, 0);
            // Buttons sit 8 below the last row. With FastToneCompression there are 8 rows: 16 +
            // 240 + 8 = 264, so the client area is 304 high. With the other methods there are 9
            // rows: 294 and 334.
            int y = 16 + rows * RowHeight + 8;
            this.btnOK.Location = new Point(214, y);
            this.btnCancel.Location = new Point(304, y);
            this.ClientSize = new Size(400, y + 40);
        }

        /// <summary>
        /// 1 LTB, 2 LTE, 3 FTC, as BatchWay's ToneNum; set before the dialog is shown.
        /// </summary>
        public int ToneType { get; set; }

        private Params Preset
        {
            get
            {
                switch (ToneType)
                {
                    case 1:
                        return BatchWay.BatchParams1.param;
                    case 2:
                        return BatchWay.BatchParams2.param;
                    // Covers 3 and any other value, including 0 when ToneType was never set.
                    default:
                        return BatchWay.BatchParams3.param;
                }
            }
        }

        /// <summary>
        /// A name label, a slider from 0 to max and a label that shows the value plus offset.
        /// </summary>
        private MSlider addRow(string name, int max, int offset)
        {
            int y = 16 + rows * RowHeight;
            KryptonLabel label = new KryptonLabel();
            label.Location = new Point(16, y);
            label.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            label.Text = name;
            KryptonLabel value = new KryptonLabel();
            value.Location = new Point(340, y);
            value.StateCommon.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            MSlider slider = new MSlider();
            slider.Location = new Point(110, y - 2);
            slider.Size = new Size(220, 20);
            slider.Max = max;
            // The value label is only written from this handler, so it is attached before the
            // first Value is set.
            slider.ValueChanged += (s, e) => value.Text = (slider.Value + offset).ToString();
            // Starts each slider where value plus offset is 0: 50 for the colour rows, 0 for the
            // rest.
            slider.Value = -offset;
            this.kryptonPanel.Controls.Add(label);
            this.kryptonPanel.Controls.Add(slider);
            this.kryptonPanel.Controls.Add(value);
            // Counted only after the row is placed, so the next row lands RowHeight lower.
            rows++;
            return slider;
        }

        /// <summary>
        /// Runs after the constructor has built the rows, so the sliders match the method passed
        /// in.
        /// </summary>
        private void Setting_Load(object sender, EventArgs e)
        {
            Params p = Preset;
            sliderStrength.Value = p.Intensity;
            sliderBrightness.Value = p.Lum;
            // Only one of the two branches' sliders exists, so null saturation marks the gamma and
            // light layout.
            if (sliderSaturation != null)
            {
                // Saturation runs 0..2, the slider 0..100, as in the tone-mapping window.
                sliderSaturation.Value = (int)(p.Saturation * 50);
            }
            else
            {
                sliderGamma.Value = p.Gamma;
                sliderLight.Value = p.Light;
            }
            sliderR.Value = p.Roffset + 50;
            sliderG.Value = p.Goffset + 50;
            sliderB.Value = p.Boffset + 50;
            sliderBlackPoint.Value = p.BlackPoint;
            sliderWhitePoint.Value = p.WhitePoint;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Params p = Preset;
            p.Intensity = sliderStrength.Value;
            p.Lum = sliderBrightness.Value;
            if (sliderSaturation != null)
            {
                // 100 gives 2.0 and 50 gives 1.0.
                p.Saturation = sliderSaturation.Value / 50f;
            }
            else
            {
                p.Gamma = sliderGamma.Value;
                p.Light = sliderLight.Value;
            }
            // Maps the slider's 0..100 to an offset of -50..50.
            p.Roffset = sliderR.Value - 50;
            p.Goffset = sliderG.Value - 50;
            p.Boffset = sliderB.Value - 50;
            p.BlackPoint = sliderBlackPoint.Value;
            p.WhitePoint = sliderWhitePoint.Value;
            // Set before Close so that the caller's ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the preset on this path.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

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
            this.components = new Container();
            this.kryptonManager = new KryptonManager(this.components);
            this.kryptonPanel = new KryptonPanel();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2007Black;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnOK);
            this.kryptonPanel.Controls.Add(this.btnCancel);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PanelBackStyle = PaletteBackStyle.PanelClient;
            this.kryptonPanel.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.ButtonStyle = ButtonStyle.Standalone;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 22);
            this.btnOK.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonStyle = ButtonStyle.Standalone;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 22);
            this.btnCancel.StateCommon.Content.ShortText.Color1 = Color.FromArgb(170, 170, 170);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // Setting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(38, 38, 38);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.Setting_Load);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        #endregion
    }
}
