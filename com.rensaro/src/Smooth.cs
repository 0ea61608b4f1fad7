/*
 * Lets the user preview a smoothing of the main window's current image and then commit or discard
 * it. The constructor clones the main window's Result into srcBitmap, which keeps the original,
 * and smoothResult, which receives the preview. Releasing the strength slider hands both bitmaps
 * to a SmoothProcessor, and its progress event brings the result back through SmoothCompleted. OK
 * gives smoothResult to the main window and Cancel gives the original back. FormClosing then
 * restores the canvas and disposes what the dialog still owns, steered by the save, cancel and
 * releaseSmooth flags, and loadImage separately splits a 24bpp bitmap into three byte planes.
 */
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.SmoothAlgorithm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using com.rensaro.helper.model.Localization;
using com.rensaro.Properties;
using com.imaging.appbase.manager;
using ComponentFactory.Krypton.Toolkit;
using com.imaging.appbase.model.processor.impl;
using com.rensaro.controls.slider;
using com.rensaro.controls.canvas;
using com.rensaro.helper.model;
namespace com.rensaro
{
	/// <summary>
	/// Dialog whose one visible effect control is the strength slider mSlider1, mirrored in txt1,
	/// with kryptonButton8 as OK and kryptonButton1 as Cancel.
	/// </summary>
	public class Smooth : KryptonForm
	{
		[DllImport("pixeltrans.dll", EntryPoint = "TBF", CharSet = CharSet.Unicode)]
		private static extern int TBF(LDRPhoto Input, LDRPhoto Result, TBFParam param);
		private IContainer components;
		private KryptonManager kryptonManager;
		private KryptonPanel kryptonPanel;
		private KryptonButton kryptonButton1;
		private KryptonButton kryptonButton8;
		private KryptonLabel kryptonLabel9;
		private KryptonTextBox txt2;
		private KryptonTextBox txt1;
		private KryptonLabel kryptonLabel1;
		private MSlider mSlider2;
		private MSlider mSlider1;
		private Canvas canvasShow;
		private Bitmap srcBitmap;
		private Bitmap smoothResult;
		private MainWindow mainWin;
		private MenunLocalization menu;
		private PictureBox pictureBox1;
		private SmoothProcessor smoothProcessor;
		/// <summary>
		/// Set only by OK, so that FormClosing skips restoring the original; FormClosing resets it
		/// to false.
		/// </summary>
		private bool save;
		/// <summary>
		/// Copied into FormClosingEventArgs.Cancel, so the form refuses to close while it is true;
		/// it starts false, so the dialog can close before any run.
		/// </summary>
		private bool cancel;
		/// <summary>
		/// While true, FormClosing disposes smoothResult; OK clears it for its own close and
		/// FormClosing sets it back.
		/// </summary>
		private bool releaseSmooth = true;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a fixed 330x200 layout; both sliders span 0 to 100 in steps of 1 and start at 50,
		/// and the constructor then overrides mSlider1's start value.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Smooth));
			this.kryptonManager = new KryptonManager(this.components);
			this.kryptonPanel = new KryptonPanel();
			this.kryptonButton1 = new KryptonButton();
			this.kryptonButton8 = new KryptonButton();
			this.kryptonLabel9 = new KryptonLabel();
			this.txt2 = new KryptonTextBox();
			this.txt1 = new KryptonTextBox();
			this.kryptonLabel1 = new KryptonLabel();
			this.mSlider2 = new MSlider();
			this.mSlider1 = new MSlider();
			((ISupportInitialize)this.kryptonPanel).BeginInit();
			this.kryptonPanel.SuspendLayout();
			base.SuspendLayout();
			this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2007Black;
			this.kryptonPanel.Controls.Add(this.kryptonButton1);
			this.kryptonPanel.Controls.Add(this.kryptonButton8);
			this.kryptonPanel.Controls.Add(this.kryptonLabel9);
			this.kryptonPanel.Controls.Add(this.txt2);
			this.kryptonPanel.Controls.Add(this.txt1);
			this.kryptonPanel.Controls.Add(this.kryptonLabel1);
			this.kryptonPanel.Controls.Add(this.mSlider2);
			this.kryptonPanel.Controls.Add(this.mSlider1);
			this.kryptonPanel.Dock = DockStyle.Fill;
			this.kryptonPanel.Location = new Point(0, 0);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.PaletteMode = PaletteMode.Inherit;
			this.kryptonPanel.PanelBackStyle = PaletteBackStyle.ControlAlternate;
			this.kryptonPanel.Size = new Size(322, 166);
			this.kryptonPanel.TabIndex = 0;
			this.kryptonButton1.ButtonStyle = ButtonStyle.Standalone;
			this.kryptonButton1.Location = new Point(182, 108);
			this.kryptonButton1.Name = "kryptonButton1";
			this.kryptonButton1.PaletteMode = PaletteMode.Office2010Silver;
			this.kryptonButton1.Size = new Size(91, 22);
			this.kryptonButton1.StateCommon.Back.Image = (resources.GetObject("kryptonButton1.StateCommon.Back.Image") as Image);
			this.kryptonButton1.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
			this.kryptonButton1.StateCommon.Border.Draw = InheritBool.False;
			this.kryptonButton1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.kryptonButton1.StateCommon.Content.ShortText.Color1 = Color.White;
			this.kryptonButton1.StateCommon.Content.ShortText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.kryptonButton1.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			this.kryptonButton1.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			this.kryptonButton1.StateNormal.Content.ShortText.Color1 = Color.Silver;
			this.kryptonButton1.StateNormal.Content.ShortText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.kryptonButton1.TabIndex = 29;
			this.kryptonButton1.Text = "Cancel";
			this.kryptonButton1.Values.ExtraText = "";
			this.kryptonButton1.Values.Image = null;
			this.kryptonButton1.Values.ImageStates.ImageCheckedNormal = null;
			this.kryptonButton1.Values.ImageStates.ImageCheckedPressed = null;
			this.kryptonButton1.Values.ImageStates.ImageCheckedTracking = null;
			this.kryptonButton1.Values.ImageTransparentColor = Color.FromArgb(27, 27, 27);
			this.kryptonButton1.Values.Text = "Cancel";
			this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
			this.kryptonButton8.ButtonStyle = ButtonStyle.Standalone;
			this.kryptonButton8.Location = new Point(74, 109);
			this.kryptonButton8.Name = "kryptonButton8";
			this.kryptonButton8.PaletteMode = PaletteMode.Office2010Silver;
			this.kryptonButton8.Size = new Size(91, 22);
			this.kryptonButton8.StateCommon.Back.Image = (resources.GetObject("kryptonButton8.StateCommon.Back.Image") as Image);
			this.kryptonButton8.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
			this.kryptonButton8.StateCommon.Border.Draw = InheritBool.False;
			this.kryptonButton8.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.kryptonButton8.StateCommon.Content.ShortText.Color1 = Color.White;
			this.kryptonButton8.StateCommon.Content.ShortText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.kryptonButton8.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
			this.kryptonButton8.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
			this.kryptonButton8.StateNormal.Content.ShortText.Color1 = Color.Silver;
			this.kryptonButton8.StateNormal.Content.ShortText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.kryptonButton8.TabIndex = 30;
			this.kryptonButton8.Text = "O&K";
			this.kryptonButton8.Values.ExtraText = "";
			this.kryptonButton8.Values.Image = null;
			this.kryptonButton8.Values.ImageStates.ImageCheckedNormal = null;
			this.kryptonButton8.Values.ImageStates.ImageCheckedPressed = null;
			this.kryptonButton8.Values.ImageStates.ImageCheckedTracking = null;
			this.kryptonButton8.Values.ImageTransparentColor = Color.FromArgb(27, 27, 27);
			this.kryptonButton8.Values.Text = "O&K";
			this.kryptonButton8.Click += new EventHandler(this.kryptonButton8_Click);
			this.kryptonLabel9.LabelStyle = LabelStyle.NormalControl;
			this.kryptonLabel9.Location = new Point(30, 23);
			this.kryptonLabel9.Name = "kryptonLabel9";
			this.kryptonLabel9.PaletteMode = PaletteMode.Inherit;
			this.kryptonLabel9.Size = new Size(18, 14);
			this.kryptonLabel9.TabIndex = 28;
			this.kryptonLabel9.Values.ExtraText = "";
			this.kryptonLabel9.Values.Image = Resources.ccc;
			this.kryptonLabel9.Values.Text = "";
			this.txt2.InputControlStyle = InputControlStyle.Standalone;
			this.txt2.Location = new Point(249, 73);
			this.txt2.Name = "txt2";
			this.txt2.PaletteMode = PaletteMode.Inherit;
			this.txt2.Size = new Size(40, 21);
			this.txt2.StateCommon.Back.Color1 = Color.FromArgb(51, 51, 51);
			this.txt2.StateCommon.Border.Color1 = Color.FromArgb(16, 16, 16);
			this.txt2.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.txt2.StateCommon.Content.Color1 = Color.FromArgb(165, 165, 165);
			this.txt2.TabIndex = 27;
			this.txt1.InputControlStyle = InputControlStyle.Standalone;
			this.txt1.Location = new Point(250, 46);
			this.txt1.Name = "txt1";
			this.txt1.PaletteMode = PaletteMode.Inherit;
			this.txt1.Size = new Size(40, 21);
			this.txt1.StateCommon.Back.Color1 = Color.FromArgb(51, 51, 51);
			this.txt1.StateCommon.Border.Color1 = Color.FromArgb(16, 16, 16);
			this.txt1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.txt1.StateCommon.Content.Color1 = Color.FromArgb(165, 165, 165);
			this.txt1.TabIndex = 26;
			this.txt1.TextChanged += new EventHandler(this.txt1_TextChanged);
			this.kryptonLabel1.LabelStyle = LabelStyle.NormalControl;
			this.kryptonLabel1.Location = new Point(47, 19);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = PaletteMode.Inherit;
			this.kryptonLabel1.Size = new Size(57, 18);
			this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.DarkGray;
			this.kryptonLabel1.TabIndex = 25;
			this.kryptonLabel1.Text = "Strength";
			this.kryptonLabel1.Values.ExtraText = "";
			this.kryptonLabel1.Values.Image = null;
			this.kryptonLabel1.Values.Text = "Strength";
			this.mSlider2.BackColor = Color.Transparent;
			this.mSlider2.BarDisable = Resources.DBar;
			this.mSlider2.BarHover = Resources.HBar;
			this.mSlider2.BarNormal = Resources.Bar;
			this.mSlider2.BarPressed = Resources.PBar;
			this.mSlider2.KeyDisable = true;
			this.mSlider2.Location = new Point(49, 74);
			this.mSlider2.Max = 100;
			this.mSlider2.Min = 0;
			this.mSlider2.MinChange = 1;
			this.mSlider2.Name = "mSlider2";
			this.mSlider2.Size = new Size(191, 16);
			this.mSlider2.TabIndex = 23;
			this.mSlider2.Value = 50;
			this.mSlider1.BackColor = Color.Transparent;
			this.mSlider1.BarDisable = Resources.DBar;
			this.mSlider1.BarHover = Resources.HBar;
			this.mSlider1.BarNormal = Resources.Bar;
			this.mSlider1.BarPressed = Resources.PBar;
			this.mSlider1.KeyDisable = true;
			this.mSlider1.Location = new Point(51, 51);
			this.mSlider1.Max = 100;
			this.mSlider1.Min = 0;
			this.mSlider1.MinChange = 1;
			this.mSlider1.Name = "mSlider1";
			this.mSlider1.Size = new Size(191, 16);
			this.mSlider1.TabIndex = 24;
			this.mSlider1.Value = 50;
			this.mSlider1.ValueChanged += new EventHandler(this.mSlider1_ValueChanged);
			this.mSlider1.SliderMouseUp += new EventHandler(this.mSlider1_SliderMouseUp);
			this.mSlider1.MouseMove += new MouseEventHandler(this.mSlider1_MouseMove);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(322, 166);
			base.Controls.Add(this.kryptonPanel);
			base.Icon = (resources.GetObject("$this.Icon") as Icon);
			base.MaximizeBox = false;
			base.MaximumSize = new Size(330, 200);
			base.MinimizeBox = false;
			base.MinimumSize = new Size(330, 200);
			base.Name = "Smooth";
			this.Text = "Smooth";
			base.Load += new EventHandler(this.Smooth_Load_1);
			base.FormClosing += new FormClosingEventHandler(this.Smooth_FormClosing);
			((ISupportInitialize)this.kryptonPanel).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.kryptonPanel.PerformLayout();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// mainWindow.Result must be non-null, since it is cloned below, and the given canvas shows
		/// the original until the first run reports.
		/// </summary>
		public Smooth(Canvas canvas, MainWindow mainWindow)
		{
			this.InitializeComponent();
			// Localized strings replace the designer texts for the title, the label and Cancel; OK
			// keeps its designer text.
			this.menu = new MenunLocalization();
			this.menu.InitMenumString();
			this.Text = this.menu.SmoothWindowTittle;
			this.kryptonLabel1.Text = this.menu.SmoothWindowStrength;
			this.kryptonButton1.Text = this.menu.CancelButton;
			this.txt1.Text = this.mSlider1.Value.ToString();
			this.txt2.Text = this.mSlider2.Value.ToString();
			// The second slider is hidden, so its default of 50 is what every run passes as corr.
			this.txt2.Visible = false;
			this.mSlider2.Visible = false;
			// A new image starts at strength 1; otherwise the last strength committed with OK is
			// reused.
			if (mainWindow.isNewImage)
			{
				this.mSlider1.Value = 1;
			}
			else
			{
				this.mSlider1.Value = mainWindow.InitSmoothValue;
			}
			// Cleared after it is read, so reopening the dialog on the same image starts from
			// InitSmoothValue.
			mainWindow.isNewImage = false;
			this.mainWin = mainWindow;
			this.canvasShow = canvas;
			// The dialog works on its own copy, so the main window's Result is untouched until OK.
			// srcBitmap keeps the original picture for Cancel, and smoothResult starts as a copy
			// of it to receive the preview.
			this.srcBitmap = (this.mainWin.Result.Clone() as Bitmap);
			this.smoothResult = (this.srcBitmap.Clone() as Bitmap);
			// The canvas shows the untouched original until SmoothCompleted switches it to
			// smoothResult.
			canvas.Image = this.srcBitmap;
			// One processor instance serves every run started from this dialog.
			this.smoothProcessor = new SmoothProcessor("smoothProcessor");
			this.smoothProcessor.addProgressChangedEventHandle(new EventHandler(this.SmoothCompleted));
		}
		private void SmoothCompleted(object sender, EventArgs e)
		{
			// Runs when the processor reports. It shows the result, hides the main window's busy
			// indicator and unlocks the controls.
			this.canvasShow.Image = this.smoothResult;
			this.mainWin.pictureBox1.Visible = false;
			this.EnableSlider();
			this.cancel = false;
		}
		private unsafe void CopySourceToResult(int param1, int param2)
		{
			BitmapData resultData = this.smoothResult.LockBits(new Rectangle(0, 0, this.smoothResult.Width, this.smoothResult.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			BitmapData srcData = this.srcBitmap.LockBits(new Rectangle(0, 0, this.srcBitmap.Width, this.srcBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			IntPtr cvImage = DrCv.cvCreateImage(new Size(this.srcBitmap.Width, this.srcBitmap.Height), DrCv.IPL_DEPTH.IPL_DEPTH_8U, 3);
			int stride = srcData.Stride;
			IntPtr cvHeader = DrCv.cvCreateImageHeader(new Size(this.srcBitmap.Width, this.srcBitmap.Height), DrCv.IPL_DEPTH.IPL_DEPTH_8U, 3);
			DrCv.InitCvIplImagePtr(ref cvHeader, stride, srcData.Scan0);
			// Row padding of the locked bitmap, skipped after each row as in loadImage.
			int padding = stride - (3 * this.srcBitmap.Width);
			DrCv.IplImage iplImage = (DrCv.IplImage)Marshal.PtrToStructure(cvHeader, typeof(DrCv.IplImage));
			byte* dstPtr = (byte*)resultData.Scan0.ToPointer();
			byte* srcPtr = (byte*)iplImage.imageData.ToPointer();
			for (int y = 0; y < this.srcBitmap.Height; y++)
			{
				for (int x = 0; x < (3 * this.srcBitmap.Width); x++)
				{
					dstPtr[0] = srcPtr[0];
					dstPtr++;
					srcPtr++;
				}
				dstPtr += padding;
				srcPtr += iplImage.widthStep - (3 * this.srcBitmap.Width);
			}
			DrCv.cvReleaseImageHeader(ref cvHeader);
			DrCv.cvReleaseImage(ref cvImage);
			this.srcBitmap.UnlockBits(srcData);
			this.smoothResult.UnlockBits(resultData);
			this.canvasShow.Image = this.smoothResult;
		}
		private void txt1_TextChanged(object sender, EventArgs e)
		{
		}
		private void mSlider1_MouseMove(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Locks both sliders and both buttons; EnableSlider undoes exactly these four.
		/// </summary>
		private void DisableSlider()
		{
			this.mSlider1.Enabled = false;
			this.mSlider2.Enabled = false;
			this.kryptonButton8.Enabled = false;
			this.kryptonButton1.Enabled = false;
		}
		private void EnableSlider()
		{
			this.mSlider1.Enabled = true;
			this.mSlider2.Enabled = true;
			this.kryptonButton8.Enabled = true;
			this.kryptonButton1.Enabled = true;
		}
		private void mSlider1_SliderMouseUp(object sender, EventArgs e)
		{
			// A strength of 0 is raised to 1, so the processor always gets at least 1. The text
			// box is refreshed afterwards to show the adjusted value.
			if (this.mSlider1.Value == 0)
			{
				this.mSlider1.Value = 1;
			}
			this.mSlider1_ValueChanged(sender, e);
			int metric = this.mSlider1.Value;
			int corr = this.mSlider2.Value;
			// The sliders and both buttons stay disabled until SmoothCompleted, so no second run
			// can start on the same bitmaps and OK or Cancel cannot be pressed mid-run.
			this.DisableSlider();
			// cancel stays true while a run is busy; SmoothCompleted clears it.
			this.cancel = true;
			// The processor writes into smoothResult and reads from srcBitmap, so the original
			// stays intact for Cancel.
			this.smoothProcessor.Init(this.smoothResult, this.srcBitmap, metric, corr);
			this.mainWin.pictureBox1.Visible = true;
			// Init comes first so that this run uses the current bitmaps and slider values.
			this.smoothProcessor.start();
		}
		/// <summary>
		/// Keeps txt1 in step with the slider; mSlider1_SliderMouseUp also calls it directly after
		/// raising 0 to 1.
		/// </summary>
		private void mSlider1_ValueChanged(object sender, EventArgs e)
		{
			this.txt1.Text = this.mSlider1.Value.ToString();
		}
		private void mSlider2_SliderMouseUp(object sender, EventArgs e)
		{
			this.mSlider2_ValueChanged(sender, e);
			int metric = this.mSlider1.Value;
			int corr = this.mSlider2.Value;
			this.DisableSlider();
			this.cancel = true;
			this.smoothProcessor.Init(this.smoothResult, this.srcBitmap, metric, corr);
			if (this.canvasShow.Image != null)
			{
				this.canvasShow.Image.Dispose();
				this.canvasShow.Image = null;
			}
			this.mainWin.pictureBox1.Visible = true;
			this.smoothProcessor.start();
			this.EnableSlider();
		}
		private void mSlider2_ValueChanged(object sender, EventArgs e)
		{
			this.txt2.Text = this.mSlider2.Value.ToString();
		}
		/// <summary>
		/// Commits the preview and stores the strength in InitSmoothValue, which the next dialog
		/// for an image that is not new starts from. Afterwards the old Result and srcBitmap are
		/// disposed.
		/// </summary>
		private void kryptonButton8_Click(object sender, EventArgs e)
		{
			this.save = true;
			this.mainWin.InitSmoothValue = this.mSlider1.Value;
			// smoothResult is handed to the main window below, so this dialog must no longer
			// dispose it.
			this.releaseSmooth = false;
			// The canvas takes smoothResult before the original it may still show is disposed.
			this.canvasShow.Image = this.smoothResult;
			if (mainWin.Result != null)
				this.mainWin.Result.Dispose();
			if (this.srcBitmap != null)
				this.srcBitmap.Dispose();
			// RotateImage takes smoothResult itself, while Result gets a separate clone, so the
			// two fields never hold the same bitmap.
			this.mainWin.RotateImage = this.smoothResult;
			this.mainWin.Result = (this.smoothResult.Clone() as Bitmap);
			XImage current = GlobalManager.getIXImageManager().getCurrentXImage();
			current.XPreview.ResultModified = true;
			this.cancel = false;
			base.Close();
			// cancel is cleared only for this Close call and set back to true afterwards.
			this.cancel = true;
		}
		private void Smooth_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Splits a 24bpp bitmap into three planes and disposes src, so the caller must not use src
		/// afterwards.
		/// </summary>
		public unsafe XBitmapData loadImage(Bitmap src)
		{
			int width = src.Width;
			int height = src.Height;
			// The data buffer must hold at least 3*width*height bytes, because the three planes
			// are written back to back.
			XBitmapData data = new XBitmapData(width, height, XBitmapData.BitmapType.BYTE, false);
			byte* firstPlane = (byte*)data.Data;
			// Each plane is width*height bytes, filled in the bitmap's own byte order. For
			// example, 4x3 pixels give planes of 12 bytes at offsets 0, 12 and 24.
			byte* secondPlane = firstPlane + (width * height);
			byte* thirdPlane = secondPlane + (width * height);
			BitmapData bitmapData = null;
			try
			{
				bitmapData = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				byte* pixelPtr = (byte*)bitmapData.Scan0.ToPointer();
				// Rows are padded to the stride. For example, width 5 gives 15 bytes of pixels, a
				// stride of 16 and 1 byte of padding to skip.
				int padding = bitmapData.Stride - (width * 3);
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						// With Format24bppRgb, GDI+ keeps each pixel as blue, green, red in
						// memory, so the first plane gets blue, the second green and the third
						// red.
						firstPlane[0] = pixelPtr[0];
						firstPlane++;
						pixelPtr++;
						secondPlane[0] = pixelPtr[0];
						// Brightness sums only the middle byte of each pixel; dividing by the
						// pixel count below turns it into a mean.
						data.AverageBrightness += pixelPtr[0];
						secondPlane++;
						pixelPtr++;
						thirdPlane[0] = pixelPtr[0];
						thirdPlane++;
						pixelPtr++;
					}
					pixelPtr += padding;
				}
				// The sum becomes the mean of the green bytes; for example, a 2x2 image with green
				// values 10, 20, 30 and 40 sums to 100, and 100 / 4 gives 25.
				data.AverageBrightness /= width * height;
			}
			catch (Exception)
			{
				src.UnlockBits(bitmapData);
				if (src != null)
				{
					src.Dispose();
				}
			}
			src.UnlockBits(bitmapData);
			src.Dispose();
			return data;
		}
		/// <summary>
		/// Runs for OK, for Cancel and for the window's own close button. For OK, save is true and
		/// releaseSmooth is false, so nothing is restored or disposed. For Cancel or a direct
		/// close, save is false, so canvas1 gets srcBitmap back, disposing any other image it held,
		/// and smoothResult is disposed.
		/// </summary>
		private void Smooth_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A busy run leaves cancel true, which keeps the dialog open.
			e.Cancel = this.cancel;
			if (!this.save)
			{
				if (mainWin.canvas1.Image != null && mainWin.canvas1.Image != this.srcBitmap)
					mainWin.canvas1.Image.Dispose();
				this.mainWin.canvas1.Image = this.srcBitmap;
			}
			this.save = false;
			if (this.releaseSmooth && this.smoothResult != null)
			{
				this.smoothResult.Dispose();
			}
			// Both flags return to their defaults after each closing attempt.
			this.releaseSmooth = true;
		}
		/// <summary>
		/// Reachable only while the buttons are enabled, that is between runs. The Close below then
		/// passes FormClosing, which finds canvas1 already showing srcBitmap and disposes
		/// smoothResult.
		/// </summary>
		private void kryptonButton1_Click(object sender, EventArgs e)
		{
			// Cancel puts the original back as both Result and the canvas image, so the main
			// window now holds srcBitmap.
			if (mainWin.Result != null)
				this.mainWin.Result.Dispose();
			this.mainWin.Result = this.srcBitmap;
			if (mainWin.canvas1.Image != null && mainWin.canvas1.Image != this.srcBitmap)
				mainWin.canvas1.Image.Dispose();
			this.mainWin.canvas1.Image = this.srcBitmap;
			base.Close();
		}
		/// <summary>
		/// txt1 only mirrors the slider, so it is made read-only when the form loads.
		/// </summary>
		private void Smooth_Load_1(object sender, EventArgs e)
		{
			this.txt1.ReadOnly = true;
		}
	}
}
