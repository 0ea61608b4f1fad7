using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.args;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util;
using com.rensaro.helper.manager;
using com.rensaro.helper.model.Localization;
using com.rensaro.image.util;

namespace com.rensaro
{
    /// <summary>
    /// The main window: opens and merges images, shows the tone-mapped result, and saves it.
    /// </summary>
    public partial class MainWindow : KryptonForm
    {
        /// <summary>
        /// True unless a stored licence authorises; the free version reduces each merged image.
        /// </summary>
        public static bool IsFreeVersion = true;
        public static bool isJPTrialVersion;
        /// <summary>
        /// The open batch window; BatchWay clears it when it closes.
        /// </summary>
        public static BatchWay mBatchForm;

        /// <summary>
        /// The kinds Save As offers, in the order of SaveAs's kind.
        /// </summary>
        private static readonly string[] SaveKinds = { "JPEG|*.jpg", "PNG|*.png", "BMP|*.bmp", "16-bit TIFF|*.tif", "Radiance HDR|*.hdr", "OpenEXR|*.exr", "32-bit TIFF|*.tif" };

        private const string OpenFilter = "Images|*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif;*.tif;*.tiff;*.hdr;*.exr;*.crw;*.cr2;*.nef;*.mrw;*.arw;*.dng;*.pef;*.orf;*.raw;*.srf;*.raf;*.rw2";

        private MenunLocalization menu;

        public bool _TmoWindowShow;
        private bool finalTonemap;
        public ImageUtil.ImageRotateAngle Angle { get; set; }
        public bool isNewImage { get; set; }
        public int InitSmoothValue { get; set; }
        public bool TmoWindowSmall { get; set; }
        public bool TmoWindowOrgSize { get; set; }
        /// <summary>
        /// The bitmap shown and saved. Whoever replaces it disposes the old one.
        /// </summary>
        public Bitmap Result { get; set; }
        public Bitmap RotateImage { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            menu = new MenunLocalization();
            menu.InitMenumString();
            this.Text = menu.MainWindowTittle;
            this.fileMenu.Text = menu.MainWindowMenuFile;
            this.openItem.Text = menu.MainWindowMenuOpen;
            this.saveAsItem.Text = menu.MainWindowMenuSaveAs;
            this.exitItem.Text = menu.MainWindowMenuExit;
            this.helpMenu.Text = menu.MainWindowMenuHelp;
            this.aboutItem.Text = menu.MainWindowMenuAbout;
            this.imageMenu.Text = menu.MainWindowMenuImage;
            this.toneMappingItem.Text = menu.MainWindowMenuToneMapping;
            this.smoothItem.Text = menu.MainWindowMenuSmooth;
            this.toolsMenu.Text = menu.MainWindowMenuTools;
            this.batchItem.Text = menu.MainWindowMenuBatch;
            GlobalManager.getProcessorManager().registerProcessCompletedEventHandler(ProcessCompleted);
            Disposed += (s, e) => GlobalManager.getProcessorManager().removeProcessCompletedEventHandler(ProcessCompleted);
        }

        private void openItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = OpenFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Open(dialog.FileNames);
            }
        }

        /// <summary>
        /// Merges the bracket (or opens the single .hdr/.exr) in the background; ProcessCompleted
        /// shows the result.
        /// </summary>
        public void Open(string[] files)
        {
            setBusy(true);
            GlobalManager.getProcessorManager().runAlignMergeProcessor(files, AlignParam.xyShiftOnly);
        }

        private void ProcessCompleted(object sender, EventArgs e)
        {
            ProgressArgs args = (ProgressArgs)e;
            // Tone-map runs report here too; they belong to the tone-mapping window, except the
            // one doFinalTonemap starts.
            bool final = finalTonemap && args.ProgType == ProgressArgs.ProgressType.ToneMap;
            if (args.ProgType != ProgressArgs.ProgressType.MergeLoad && !final)
                return;
            finalTonemap = false;
            setBusy(false);
            if (args.Error)
            {
                canvas1.Image = Result;
                HDRMessageBox.HDRShowError(errorText(args.ExceptionInfo), "");
                return;
            }
            XImage image = GlobalManager.getIXImageManager().getCurrentXImage();
            if (final)
            {
                Bitmap result = (Bitmap)image.ShowImage.Clone();
                ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(ImageHelper.getParamManager().Current(), ref result, Angle);
                showResult(result);
                return;
            }
            if (IsFreeVersion)
                image.GetFreeVersionXImage();
            Angle = ImageUtil.ImageRotateAngle.Rotate0;
            isNewImage = true;
            showResult((Bitmap)image.ShowImage.Clone());
            // The items that need a result follow it.
            setBusy(false);
        }

        private string errorText(Exception e)
        {
            ImageException ie = e as ImageException;
            switch (ie == null ? ImageException.ExceptionType.MergeEx : ie.ID)
            {
                case ImageException.ExceptionType.MergeDiffSizeEx:
                    return menu.MainWindowErrorDifferentSize;
                case ImageException.ExceptionType.InputEx:
                case ImageException.ExceptionType.XBitmapCreateEx:
                    return menu.MainWindowErrorCanNotRead;
                case ImageException.ExceptionType.TmoEx:
                    return menu.ToneMappingWindowErrorMessageTmoFailed;
                default:
                    return menu.MainWindowErrorMergeFailed;
            }
        }

        private void showResult(Bitmap result)
        {
            Bitmap old = Result;
            Result = result;
            canvas1.Image = result;
            canvas1.Center();
            if (old != null && old != result)
                old.Dispose();
        }

        private void setBusy(bool busy)
        {
            pictureBox1.Location = new Point((ClientSize.Width - pictureBox1.Width) / 2, (ClientSize.Height - pictureBox1.Height) / 2);
            pictureBox1.Visible = busy;
            pictureBox1.BringToFront();
            openItem.Enabled = !busy;
            saveAsItem.Enabled = !busy && Result != null;
            toneMappingItem.Enabled = !busy && Result != null;
            smoothItem.Enabled = !busy && Result != null;
        }

        private void saveAsItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = string.Join("|", SaveKinds);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        SaveAs(dialog.FileName, dialog.FilterIndex - 1);
                    }
                    catch (Exception)
                    {
                        HDRMessageBox.HDRShowError(menu.MainWindowErrorSaveFailed, "");
                    }
                }
            }
        }

        /// <summary>
        /// kind indexes SaveKinds: the shown result as JPEG, PNG, BMP or 16-bit TIFF, or the HDR
        /// data as .hdr, .exr or 32-bit TIFF.
        /// </summary>
        public void SaveAs(string path, int kind)
        {
            IOutputManager output = GlobalManager.getOutputManager();
            XBitmapData hdr = GlobalManager.getIXImageManager().getCurrentXImage().XBitmap;
            switch (kind)
            {
                case 0:
                    output.saveJpeg(Result, path, 95);
                    break;
                case 1:
                    output.save(Result, path, ImageFormat.Png);
                    break;
                case 2:
                    output.save(Result, path, ImageFormat.Bmp);
                    break;
                case 3:
                    output.saveTiff16Image(Result, path);
                    break;
                case 4:
                    output.saveHDR(hdr, path);
                    break;
                case 5:
                    output.saveEXR(hdr, path);
                    break;
                default:
                    output.saveTiff32(hdr, path);
                    break;
            }
        }

        /// <summary>
        /// The tone-mapping window works on the current image while this window is hidden.
        /// </summary>
        private void toneMappingItem_Click(object sender, EventArgs e)
        {
            TonemapWindow2 window = new TonemapWindow2(this);
            _TmoWindowShow = true;
            window.Show();
            Hide();
        }

        /// <summary>
        /// Tone-maps the full image with the current settings in the background; ProcessCompleted
        /// then applies the post work flow with the rotation, shows the result and keeps it.
        /// </summary>
        public void doFinalTonemap(ImageUtil.ImageRotateAngle angle)
        {
            XImage image = GlobalManager.getIXImageManager().getCurrentXImage();
            image.XBitmap.TonemapParameter = ImageHelper.getParamManager().Current().ToTonemapParam(image.XBitmap.TonemapParameter);
            Angle = angle;
            finalTonemap = true;
            setBusy(true);
            GlobalManager.getProcessorManager().runToneMapProcessor(image);
        }

        private void smoothItem_Click(object sender, EventArgs e)
        {
            using (Smooth smooth = new Smooth(canvas1, this))
                smooth.ShowDialog(this);
        }

        /// <summary>
        /// One batch window at a time; this window stays hidden until it closes.
        /// </summary>
        private void batchItem_Click(object sender, EventArgs e)
        {
            if (mBatchForm == null)
                mBatchForm = new BatchWay(this);
            mBatchForm.Show();
            Hide();
        }

        private void aboutItem_Click(object sender, EventArgs e)
        {
            using (About about = new About(this))
                about.ShowDialog(this);
        }

        private void exitItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A child window that blanked the canvas while this window was hidden gets the result
        /// back on it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && canvas1.Image == null && Result != null)
                canvas1.Image = Result;
        }
    }
}
