/*
 * Runs an interactive tone-mapping preview on the current image and lets the user step through
 * saved parameter sets. The back and forward buttons take a stored parameter set from the param
 * manager, load it into the sliders, put its tonemap parameter on the preview image and start the
 * global tone-map processor. When the processor reports completion, ProcessCompleted copies the
 * preview's ShowImage, applies the post workflow with the current params and the main window's
 * angle, and shares the result with the canvas, four histograms and Result. The rotate buttons
 * change the shared angle and run only the post workflow, without the processor. Closing the form
 * shows the main window again and unregisters both processor handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.image;
using System.Drawing;
using com.imaging.appbase.model;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.manager;
using com.imaging.appbase.util;
using ComponentFactory.Krypton.Navigator;
using System.Drawing.Drawing2D;
using com.rensaro.image.util;
using com.rensaro.helper.util;
using com.rensaro.helper.manager;
using com.rensaro.helper.model.param;
using com.rensaro.helper.model.workflow;
using com.rensaro.helper.model;
using com.rensaro.helper.model.Localization;
using com.imaging.appbase.model.args;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;
using com.rensaro.controls.canvas;
using com.rensaro.controls.slider;
using com.rensaro.controls.histogram;
using com.rensaro.controls.scroll;

namespace com.rensaro
{
    public partial class TonemapWindow2 : KryptonForm
    {
        #region FIELD VAR
        private bool TmoWindowLoadProcess = true;

        /// <summary>
        /// Main window that this form hides behind and restores on closing; its Angle is the
        /// rotation every post-workflow call here reads or writes.
        /// </summary>
        private MainWindow _master;

        private int _TmoStartIndex = 0;

        /// <summary>
        /// Method currently selected; setTmoMethod sets it, getTmoParamIndex picks a history index
        /// by it, and ProcessCompleted skips re-enabling mSlider4 when it is DRAGO.
        /// </summary>
        private TonemapParam.Methods enhanceMethod = TonemapParam.Methods.TREEMAP_GLOBAL;

        private WorkFlowParam _workFlowParam = new WorkFlowParam();

        private bool _methodChange;

        private Bitmap _result;

        private string invalidNumberMessage = string.Empty;

        private Point pt;

        private MenunLocalization menu;

        /// <summary>
        /// Set to true by the back and forward handlers; ProcessCompleted chooses between its
        /// copy-constructor branch and its clone branch by this flag.
        /// </summary>
        private bool _backOrForward;

        /// <summary>
        /// Rotation in degrees, kept in 0..359 in steps of 90 by the rotate handlers and cast to
        /// ImageUtil.ImageRotateAngle for the workflow and the main window.
        /// </summary>
        private int _angle;

        /// <summary>
        /// Disposed, when set, at the start of the anticlockwise rotate handler.
        /// </summary>
        private Image rotateImage;

        /// <summary>
        /// These hold the raw colour offsets and black point of the last loaded param set, copied
        /// by setSliderPosition without the +50 slider shift.
        /// </summary>
        private int r;
        private int g;
        private int b;
        private int blackPoint;
        #endregion

        #region PROPERTIEST VAR

        private int _canvasOrgWidth;
        private int _canvasOrgHeight;
        private bool _firstInitWindowForTmoOptionChange;
        private bool _sizeChangeInitSwitch;
        private int CheckedMediumTime = 0;
        private int CheckedLargeTime = 0;
        private int CheckedSmallTime = 0;
        private bool CheckedMedium = false;
        private bool CheckedLarge = false;
        private bool CheckedSmall = false;

        /// <summary>
        /// Stored on the preview image rather than in the form, so every read or write fetches the
        /// current XImage's XPreview again and uses its ResultModified flag.
        /// </summary>
        private bool Modified
        {
            get
            {
                XImage img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview;
                return img.ResultModified;
            }
            set
            {
                XImage img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview;
                img.ResultModified = value;
            }
        }

        /// <summary>
        /// Owns the last rendered bitmap; assigning a new one disposes the old one, so a bitmap
        /// must no longer be in use elsewhere once Result is replaced.
        /// </summary>
        public Bitmap Result
        {
            get
            {
                return _result;
            }
            set
            {
                // Guards the first assignment, when there is nothing yet to dispose.
                if (_result != null)
                {
                    _result.Dispose();
                }
                _result = value;
            }
        }

        #endregion

        #region CONTROLS
        private System.ComponentModel.IContainer components;
        private KryptonButton kryptonButton4;
        private KryptonButton kryptonButton3;
        private KryptonButton kryptonButton2;
        private KryptonButton kryptonButton1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonRadioButton kryptonRadioButton3;
        private KryptonRadioButton kryptonRadioButton2;
        private KryptonRadioButton kryptonRadioButton1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel1;
        private MSlider mSlider3;
        private MSlider mSlider2;
        private MSlider mSlider1;
        private MSlider mSlider4;
        private KryptonLabel kryptonLabel21;
        private KryptonTextBox txt1;
        private KryptonTextBox txt2;
        private KryptonTextBox txt4;
        private KryptonTextBox txt3;
        private KryptonButton SaveParams;
        private KryptonComboBox SaveParamsComBox;
        private KryptonNavigator kryptonNavigator2;
        private KryptonPage kryptonPage1;
        private HistogramGraph histogramGraph1;
        private KryptonPage kryptonPage3;
        private HistogramGraph histogramGraph2;
        private KryptonPage kryptonPage4;
        private HistogramGraph histogramGraph3;
        private KryptonPage kryptonPage5;
        private HistogramGraph histogramGraph4;
        private KryptonRadioButton MediumRadioButton;
        private KryptonRadioButton LargeRadioButton;
        private KryptonButton RemoveParams;
        private KryptonHeaderGroup kryptonHeaderGroup5;
        private KryptonButton removeall;
        private KryptonRadioButton SmallRadioButton;
        private PictureBox pictureBox1;
        private Canvas canvas1;
        private KryptonHeaderGroup kryptonHeaderGroup4;
        private KryptonButton kryptonButton8;
        private KryptonButton kryptonButton7;
        private KryptonButton kryptonButton6;
        private KryptonNavigator kryptonNavigator3;
        private KryptonPage kryptonPage6;
        private KryptonTextBox txt7;
        private KryptonTextBox txt6;
        private KryptonTextBox txt5;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel7;
        private MSlider mSlider7;
        private MSlider mSlider6;
        private MSlider mSlider5;
        private KryptonPage kryptonPage7;
        private KryptonTextBox txt9;
        private KryptonTextBox txt8;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel11;
        private MSlider mSlider9;
        private MSlider mSlider8;
        private KryptonLabel kryptonLabel9;
        private KryptonLabel kryptonLabel15;
        private KryptonLabel kryptonLabel14;
        private KryptonLabel kryptonLabel13;
        private KryptonLabel kryptonLabel10;
        private KryptonLabel kryptonLabel18;
        private KryptonLabel kryptonLabel17;
        private KryptonLabel kryptonLabel16;
        private KryptonLabel kryptonLabel20;
        private KryptonLabel kryptonLabel24;
        private KryptonLabel kryptonLabel23;
        private KryptonLabel kryptonLabel22;
        private KryptonLabel kryptonLabel25;
        private KryptonGroup kryptonGroup1;
        private KryptonPanel panelin;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private KryptonHeaderGroup kryptonHeaderGroup6;
        private KryptonGroup kryptonGroup2;
        private KryptonGroup kryptonGroup3;
        private KryptonGroup kryptonGroup4;
        private CustomScrollbar customScrollbar1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel kryptonPanel2;
        private ProgressBar progressBar1;
        #endregion

        #region COMMANDS

        #region POINTCLIPPING FIELD
        /// <summary>
        /// Top of the 0..255 range; setSliderPosition overwrites it with the loaded param set's
        /// white point.
        /// </summary>
        private int whitePoint = 255;
        #endregion

        #region Variable Declaration
        string[] param = new string[11];
        string[] paramtone = new string[11];
        #endregion

        private void CavaImageChange()
        {
        }

        /// <summary>
        /// InitializeComponent runs before any control is touched, then the localized texts,
        /// tooltips and scrollbar geometry are applied, and the processor handlers are registered
        /// last.
        /// </summary>
        public TonemapWindow2(MainWindow m)
        {
            _master = m;
            menu = new MenunLocalization();
            menu.InitMenumString();

            _sizeChangeInitSwitch = true;
            InitializeComponent();
            // Starts the local angle from the main window's rotation, so rotate steps continue
            // from where the main window left off.
            _angle = (int)m.Angle;
            ToolTip toolTip1 = new ToolTip();
            // The delays are in milliseconds: a tip stays 5 s, appears after 1 s and reappears 0.5
            // s after moving between controls.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            this.Text = menu.ToneMappingWindowTittle;

            toolTip1.SetToolTip(kryptonButton1, menu.ToneMappingWindowLeftButtonBack);
            toolTip1.SetToolTip(kryptonButton2, menu.ToneMappingWindowLeftButtonForward);
            toolTip1.SetToolTip(kryptonButton3, menu.ToneMappingWindowLeftButtonRotateClockwise);
            toolTip1.SetToolTip(kryptonButton4, menu.ToneMappingWindowLeftButtonRotateAntiClockwise);

            //Histogram Panel String
            kryptonPage1.Text = menu.ToneMappingWindowHistogramRGBTab;
            kryptonPage3.Text = menu.ToneMappingWindowHistogramRedTab;
            kryptonPage4.Text = menu.ToneMappingWindowHistogramGreenTab;
            kryptonPage5.Text = menu.ToneMappingWindowHistogramBlueTab;

            //Setting Panel String
            kryptonHeaderGroup5.ValuesPrimary.Heading = menu.ToneMappingWindowParamSettingTittle;
            SaveParams.Text = menu.ToneMappingWindowParamSettingSave;
            RemoveParams.Text = menu.ToneMappingWindowParamSettingRemove;
            removeall.Text = menu.ToneMappingWindowParamSettingRemoveAll;

            //Tonemap Option Panel String
            kryptonHeaderGroup1.ValuesPrimary.Heading = menu.ToneMappingWindowTonemapOptionTittle;
            kryptonRadioButton3.Text = menu.ToneMappingWindowTonemapOptionLTB;
            kryptonRadioButton2.Text = menu.ToneMappingWindowTonemapOptionLTE;
            kryptonRadioButton1.Text = menu.ToneMappingWindowTonemapOptionFTC;

            //Tonemapp Param Panel String
            kryptonHeaderGroup2.ValuesPrimary.Heading = menu.ToneMappingWindowTonemappParamTittle;

            //Post Process Panel String
            kryptonHeaderGroup4.ValuesPrimary.Heading = menu.ToneMappingWindowPostProcessTittle;
            kryptonLabel7.Text = menu.ToneMappingWindowPostProcessR;
            kryptonLabel6.Text = menu.ToneMappingWindowPostProcessG;
            kryptonLabel5.Text = menu.ToneMappingWindowPostProcessB;
            kryptonLabel8.Text = menu.ToneMappingWindowPostProcessBlackPoint;
            kryptonLabel11.Text = menu.ToneMappingWindowPostProcessWhitePoint;
            kryptonPage6.Text = menu.ToneMappingWindowPostProcessColorBalance;
            kryptonPage7.Text = menu.ToneMappingWindowPostProcessPointClipping;

            //OK Cancel Reset BTN
            kryptonButton8.Text = menu.ToneMappingWindowTonemapButtonOK;
            kryptonButton7.Text = menu.ToneMappingWindowTonemapButtonReset;
            kryptonButton6.Text = menu.ToneMappingWindowTonemapButtonCancel;

            //Bottom Slider Size
            LargeRadioButton.Text = menu.ToneMappingWindowBottomPanelLargeSize;
            MediumRadioButton.Text = menu.ToneMappingWindowBottomPanelMediumSize;
            SmallRadioButton.Text = menu.ToneMappingWindowBottomPanelSmallSize;

            invalidNumberMessage = menu.ToneMappingWindowErrorMessageInvalidInputNumber;

            // AutoScrollPosition is zero or negative once scrolled, which is why the scrollbar
            // value below takes its absolute value.
            pt = new Point(panelin.AutoScrollPosition.X, panelin.AutoScrollPosition.Y);
            customScrollbar1.Minimum = 0;
            // The scroll range spans the full scrollable content height of panelin, not just its
            // visible height.
            customScrollbar1.Maximum = panelin.DisplayRectangle.Height;
            // Leaves 80 pixels of the form height free; for example, a 600 pixel form gives a 520
            // pixel scrollbar.
            customScrollbar1.Height = this.Height - 80;
            // Integer division plus the panel height; for example, Maximum 1200 and Height 520
            // give 2 + panelin.Height.
            customScrollbar1.LargeChange = customScrollbar1.Maximum / customScrollbar1.Height + panelin.Height;

            customScrollbar1.SmallChange = 15;
            // For example, a scroll position of (0, -150) puts the thumb at 150.
            customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);

            enterFocus();
            initEventHandle();
            
        }

        /// <summary>
        /// Both handlers go to the global processor manager; TonemapWindow_FormClosing removes the
        /// same two, so they live only as long as this form.
        /// </summary>
        private void initEventHandle()
        {
            com.imaging.appbase.manager.GlobalManager.getProcessorManager().registerProcessCompletedEventHandler(ProcessCompleted);
            com.imaging.appbase.manager.GlobalManager.getProcessorManager().registerProgressChangedEventHandler(ProcessChanging);
        }
        /// <summary>
        /// The progress bar is centred on the canvas using pictureBox1's size, and pictureBox1
        /// stays hidden in both branches; for example, a canvas at (10,20) of 800x600 with a
        /// 100x100 picture box puts the bar at (360,270).
        /// </summary>
        private void showBusyBar(bool show)
        {
            if (show)
            {
                progressBar1.Visible = true;

                int x, y;
                x = this.canvas1.Location.X + (this.canvas1.Width - pictureBox1.Width) / 2;
                y = this.canvas1.Location.Y + (this.canvas1.Height - pictureBox1.Height) / 2;
                pictureBox1.Location = new Point(x, y);
                pictureBox1.Visible = false;
                progressBar1.Location = new Point(x, y);
            }
            else
            {
                pictureBox1.Visible = false;
                progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Expects an ImageException, because the cast throws for any other exception type. Only an
        /// EXIF error, which shows the tone-mapping-failed text, a memory failure and an expired
        /// license produce visible feedback; every other listed type is ignored.
        /// </summary>
        private void DoError(Exception e)
        {
            ImageException ie = (ImageException)e;
            switch (ie.ID)
            {
                case ImageException.ExceptionType.INVALID_INPUT_IMAGE:
                case ImageException.ExceptionType.INVALID_INPUT_PARAM:
                case ImageException.ExceptionType.INVALID_MASK:
                case ImageException.ExceptionType.NEEDED_PARAMETER_NOT_FOUND:
                case ImageException.ExceptionType.UNSUPPORTED_IMAGE_FORMAT:
                    break;
                case ImageException.ExceptionType.INVALID_EXIF_INFO:
                    HDRMessageBox.HDRShowError(menu.ToneMappingWindowErrorMessageTmoFailed);
                    break;
                case ImageException.ExceptionType.MEMORY_ALLOC_FAILED:
                    HDRMessageBox.HDRShowError(menu.ToneMappingWindowErrorMessageMemoryAllocFailed);
                    break;

                case ImageException.ExceptionType.OPERATION_FAILED:
                    break;
                case ImageException.ExceptionType.LICENSE_EXPIRED:
                    showExpiredDialog();
                    break;
            }
        }

        /// <summary>
        /// ShowDialog is modal, so the caller waits until the reminder form is closed.
        /// </summary>
        private void showExpiredDialog()
        {
            System.Windows.Forms.Form LicenseForm = new Remind();

            LicenseForm.ShowDialog();
        }

        /// <summary>
        /// Maps the processor's stages to the bar: 0 on Init, the stage percentage truncated to int
        /// while Running, and 100 on Completed.
        /// </summary>
        private void ProcessChanging(object sender, EventArgs e)
        {
            ProgressArgs arg = (ProgressArgs)e;
            switch (arg.ProgStage)
            {
                case ProgressArgs.ProgressStage.Init:
                    progressBar1.Value = 0;
                    break;
                case ProgressArgs.ProgressStage.Running:
                    progressBar1.Value = (int)arg.FinishPercentForStage;
                    break;
                case ProgressArgs.ProgressStage.Completed:
                    progressBar1.Value = 100;
                    break;
            }
        }

        /// <summary>
        /// The bar is hidden before the early returns. Because the handler listens to a global
        /// processor, it does nothing unless this form is visible and the main window is hidden, so
        /// it acts only while this window is the one on screen.
        /// </summary>
        private void ProcessCompleted(object sender, EventArgs e)
        {
            progressBar1.Visible = false;
            if (this.Visible == false)
            {
                return;
            }
            if (this._master.Visible == true)
            {
                return;
            }
            ProgressArgs arg = (ProgressArgs)e;
            // On failure, controls and focus are restored and the canvas, histograms and Result
            // keep their previous bitmap.
            if (arg.Error)
            {
                DoError(arg.ExceptionInfo);
                enableAll();
                showBusyBar(false);
                this.enterFocus();
                return;
            }
            XImage img = GlobalManager.getIXImageManager().getCurrentXImage();
            if (img != null && img.XPreview != null)
            {
                // This raw preview is shown only briefly; both branches below replace
                // histogramGraph1 with the post-processed bitmap.
                this.histogramGraph1.Image = img.XPreview.ShowImage;
                if (!_backOrForward)
                {
                    // The post workflow runs on a separate bitmap made by the copy constructor, so
                    // the preview's ShowImage is not altered; the bitmap is passed by ref because
                    // the workflow may replace it.
                    Bitmap tmpbitmap = new Bitmap(img.XPreview.ShowImage);

                    ParamManager pm = ImageHelper.getParamManager();
                    Params p = pm.Current();
                    ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p, ref tmpbitmap, _master.Angle);
                    this.canvas1.Image = tmpbitmap;
                    this.canvas1.Center();
                    this.histogramGraph1.Image = tmpbitmap;
                    this.histogramGraph2.Image = tmpbitmap;
                    this.histogramGraph3.Image = tmpbitmap;
                    this.histogramGraph4.Image = tmpbitmap;

                    // One bitmap instance is shared by the canvas, all four histograms and Result,
                    // so any later replacement must update all of them together.
                    this.Result = tmpbitmap;
                }
                else
                {
                    ParamManager pm = ImageHelper.getParamManager();
                    Params p = pm.Current();
                    XImage image = GlobalManager.getIXImageManager().getCurrentXImage();
                    // Same steps as the other branch, but the working copy comes from Clone
                    // instead of the Bitmap copy constructor.
                    Bitmap bitmap = image.XPreview.ShowImage.Clone() as Bitmap;
                    ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p, ref bitmap, _master.Angle);
                    Bitmap b = bitmap;
                    this.canvas1.Image = b;
                    this.canvas1.Center();
                    this.histogramGraph1.Image = b;
                    this.histogramGraph2.Image = b;
                    this.histogramGraph3.Image = b;
                    this.histogramGraph4.Image = b;
                    this.Result = b;
                }
            }
            showBusyBar(false);
            enableAll();
            // After enableAll, mSlider4 is enabled on top of it for every method except DRAGO.
            if (enhanceMethod != TonemapParam.Methods.DRAGO)
            {
                mSlider4.Enabled = true;
            }
            this.enterFocus();
        }

        /// <summary>
        /// Hides the fourth slider, its label and its text box first, then shows them again only
        /// for PHOTOGRAPHIC and DRAGO and checks the radio button that matches: button1 for
        /// TREEMAP_GLOBAL, button2 for PHOTOGRAPHIC and button3 for DRAGO. An unlisted method
        /// leaves those controls hidden and the radio buttons unchanged.
        /// </summary>
        private void setTmoMethod(TonemapParam.Methods m)
        {
            enhanceMethod = m;
            mSlider4.Visible = false;
            kryptonLabel4.Visible = false;
            txt4.Visible = false;

            switch (m)
            {
                case TonemapParam.Methods.TREEMAP_GLOBAL:
                    this.kryptonRadioButton1.Checked = true;
                    break;
                case TonemapParam.Methods.PHOTOGRAPHIC:
                    mSlider4.Visible = true;
                    kryptonLabel4.Visible = true;
                    txt4.Visible = true;
                    this.kryptonRadioButton2.Checked = true;
                    break;
                case TonemapParam.Methods.DRAGO:
                    mSlider4.Visible = true;
                    kryptonLabel4.Visible = true;
                    txt4.Visible = true;
                    this.kryptonRadioButton3.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void mSlider8_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each method keeps its own position in the param manager's history; any method not listed
        /// falls back to the global index.
        /// </summary>
        private int getTmoParamIndex()
        {
            ParamManager pm = ImageHelper.getParamManager();
            if (enhanceMethod == TonemapParam.Methods.PHOTOGRAPHIC)
            {
                return pm.ClassicNowIndex;
            }
            else if (enhanceMethod == TonemapParam.Methods.TREEMAP_GLOBAL)
            {
                return pm.GlobalNowIndex;
            }
            else if (enhanceMethod == TonemapParam.Methods.DRAGO)
            {
                return pm.Tmo3NowIndex;
            }
            else
            {
                return pm.GlobalNowIndex;
            }
        }

        /// <summary>
        /// Steps back one param set for the current method. On a null result the UI is restored at
        /// once; otherwise the sliders and method are loaded, the tonemap parameter is set on the
        /// preview and the processor starts, and ProcessCompleted finishes the update later.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            disableAll();
            showBusyBar(true);
            ParamManager pm = ImageHelper.getParamManager();
            _backOrForward = true;

            Params p = null;
            p = pm.previousParam(enhanceMethod);

            if (p == null)
            {
                enableAll();
                showBusyBar(false);
                return;
            }
            // Reaching index 0 disables the back button, because no earlier set exists.
            if (pm.CurrentIndex() == 0)
            {
                kryptonButton1.Enabled = false;
            }
            setSliderPosition(p);
            setTmoMethod(p.Method);
            TonemapParam tpm = p.TmoParam;
            XImage img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview;

            img.XBitmap.TonemapParameter = tpm;
            Modified = true;
            GlobalManager.getProcessorManager().runToneMapProcessor(img);
        }

        /// <summary>
        /// Mirrors the back handler, moving forward through the same history.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            disableAll();
            showBusyBar(true);
            ParamManager pm = ImageHelper.getParamManager();
            _backOrForward = true;

            Params p = null;
            p = pm.nextParam(enhanceMethod);

            if (p == null)
            {
                enableAll();
                showBusyBar(false);
                return;
            }
            Modified = true;
            // The last index is Count - 1; for example, with three sets the forward button is
            // disabled at index 2.
            if (pm.CurrentIndex() == pm.Count() - 1)
            {
                kryptonButton2.Enabled = false;
            }            
            setSliderPosition(p);
            setTmoMethod(p.Method);
            TonemapParam tpm = p.TmoParam;
            XImage img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview;
            img.XBitmap.TonemapParameter = tpm;

            GlobalManager.getProcessorManager().runToneMapProcessor(img);
        }

        /// <summary>
        /// Rotates 90 degrees clockwise without rerunning tone mapping: it clones the preview
        /// image, copies the current params through createParam and applies only the post workflow
        /// with the new angle.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            disableAll();            
            Bitmap img = null;
            XImage xImg = GlobalManager.getIXImageManager().getCurrentXImage();
            if (xImg == null || xImg.XPreview.ShowImage == null)
            {
                return;
            }
            img = xImg.XPreview.ShowImage.Clone() as Bitmap;

            Params p = null;
            ParamManager pm = ImageHelper.getParamManager();
            p = pm.createParam(pm.Current());

            // For example, 270 becomes (90 + 270 + 360) % 360 = 0. The main window's Angle is
            // updated too, so later ProcessCompleted runs use the new rotation.
            _angle = (90 + _angle + 360) % 360;
            this._master.Angle = (ImageUtil.ImageRotateAngle)_angle;

            ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p, ref img, (ImageUtil.ImageRotateAngle)_angle);
            Modified = true;
            Result = img;
            canvas1.Image = img;
            canvas1.IsRotate = true;
            enableAll();
        }

        /// <summary>
        /// Anticlockwise counterpart of the clockwise handler, using the same
        /// clone-and-post-workflow path.
        /// </summary>
        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            disableAll();
            rotateImage?.Dispose();
            
            Bitmap img = null;
            XImage xImg = GlobalManager.getIXImageManager().getCurrentXImage();
            if (xImg == null || xImg.ShowImage == null)
            {
                return;
            }
            img = xImg.XPreview.ShowImage.Clone() as Bitmap;

            Params p = null;
            ParamManager pm = ImageHelper.getParamManager();
            p = pm.createParam(pm.Current());

            // The +360 is needed here because C# % keeps the sign of the dividend; for example, 0
            // becomes (-90 + 0 + 360) % 360 = 270 and not -90.
            _angle = (-90 + _angle + 360) % 360;
            this._master.Angle = (ImageUtil.ImageRotateAngle)_angle;

            Modified = true;
            ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p, ref img, (ImageUtil.ImageRotateAngle)_angle);
            canvas1.Image = img;
            canvas1.IsRotate = true;
            Result = img;
            enableAll();
        }

        /// <summary>
        /// Hands control back to the main window and then asks it to run the final tone map with
        /// its Angle, which the rotate buttons here have kept current.
        /// </summary>
        private void kryptonButton5_Click(object sender, EventArgs e)
        {
            _master.Visible = true;
            _master._TmoWindowShow = false;
            this.Close();
            _master.doFinalTonemap(_master.Angle);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clears the main window's canvas, makes the main window visible again and unregisters the
        /// two handlers added in initEventHandle, so later processor runs no longer reach this
        /// form.
        /// </summary>
        private void TonemapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (null != _master)
            {
                _master.canvas1.Image = null;
            }            
            _master._TmoWindowShow = false;
            _master.Visible = true;
            Clear();
            GlobalManager.getProcessorManager().removeProcessCompletedEventHandler(ProcessCompleted);
            GlobalManager.getProcessorManager().removeProgressChangedEventHandler(ProcessChanging);
        }


        /// <summary>
        /// Loads a param set into the sliders. For DRAGO, mSlider4 shows Saturation scaled so that
        /// 1.2 gives 60, and mSlider3 shows Brightness times 50, so that 1.5 gives 75.
        /// </summary>
        private void setSliderPosition(Params p)
        {
            mSlider1.Value = p.Intensity;
            mSlider2.Value = p.Lum;
            mSlider3.Value = p.Gamma;
            mSlider4.Value = p.Light;

            if (p.Method == TonemapParam.Methods.DRAGO)
            {
                mSlider4.Value = (int)(p.Saturation / 2.0f * 100);
                mSlider3.Value = (int)(p.Brightness * 50);
            }

            // The colour offsets are shifted by 50 so that a zero offset sits mid-slider; for
            // example, an Roffset of -10 gives a slider value of 40.
            mSlider5.Value = p.Roffset + 50;
            r = p.Roffset;
            mSlider6.Value = p.Goffset + 50;
            g = p.Goffset;
            mSlider7.Value = p.Boffset + 50;
            b = p.Boffset;
            mSlider8.Value = p.BlackPoint;
            blackPoint = p.BlackPoint;
            // The white point slider is inverted, so a white point of 230 gives 25 and the default
            // of 255 gives 0.
            mSlider9.Value = 255-p.WhitePoint;
            whitePoint = p.WhitePoint;
        }
    }
    #endregion

}
