/*
 * Event handlers for the tone-mapping window: saving and removing named presets, picking the
 * preview size and the method, and moving the nine value sliders. Sliders 1 to 4, the method
 * buttons, the size buttons, Reset and preset selection each push settings into ImageHelper's
 * ParamManager and start an asynchronous tone-map run on the current image's preview. While a run
 * is going, runControls are disabled and the busy bar is shown. Sliders 5 to 9 instead edit a copy
 * of the last tone-mapped preview at once and re-enable the controls themselves. A custom scroll
 * bar and the panel panelin are kept on the same vertical offset, and Dispose frees the histograms
 * and images the window holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.rensaro.helper.model.param;
using com.rensaro.image.util;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.rensaro.helper.model.Localization;
using com.rensaro.helper.manager;
using com.rensaro.appbase.model.global;
using com.rensaro.appbase.model.appconfigure;
using com.rensaro.controls.histogram;
using com.rensaro.helper;
using com.imaging.appbase.manager;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using com.rensaro.controls.scroll;
using com.rensaro.controls.slider;
using com.rensaro.helper.util;


namespace com.rensaro
{
    public partial class TonemapWindow2 : KryptonForm
    {

        private void SaveParamsComBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // WinForms reports Enter as '\r', so Enter in the preset box saves just as the Save
            // button does.
            if (e.KeyChar=='\r')
            {
                SaveParams_Click(sender, e);
            }
        }

        private void RemoveParams_Click(object sender, EventArgs e)
        {
            // The trimmed text must match a listed name exactly, so a name that is only typed and
            // not in the list removes nothing.
            if (SaveParamsComBox.Items.Contains(SaveParamsComBox.Text.Trim()))
            {
                String RemovedItem = SaveParamsComBox.Text.Trim();
                SaveParamsComBox.Items.Remove(RemovedItem);
                // Both the combo list and the stored preset config lose the name, so they stay in
                // step.
                ImageHelper.getConfigureManager().getTmoPreferedParamConfig().DeletePreferedParam(RemovedItem);
                if (SaveParamsComBox.Items.Count == 0)
                {
                    // The prompt text comes back once the list is empty, and SaveParams_Click
                    // refuses that text as a name.
                    SaveParamsComBox.Text = menu.EnterNameHere;
                }
                HDRMessageBox.HDRShowError(menu.TheParamIsRemoved, ""); 
            }
            else
            {
                HDRMessageBox.HDRShowError(menu.LogIsEmpty, ""); 
            }
        }

        private void kryptonButton5_Click_1(object sender, EventArgs e)
        {
            // The stored presets are deleted before the list is checked, so the config is cleared
            // even when the list is empty; the count only chooses which message appears.
            ImageHelper.getConfigureManager().getTmoPreferedParamConfig().DeleteAllThePreferedParam();
            if (SaveParamsComBox.Items.Count != 0)
            {
                SaveParamsComBox.Items.Clear();
                SaveParamsComBox.Text = menu.EnterNameHere;
                HDRMessageBox.HDRShowError(menu.HasRemovedAllTheParams, "");  
            }
            else
            {
                HDRMessageBox.HDRShowError(menu.LogIsEmpty, ""); 
            }
        }

        private void kryptonRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (SmallRadioButton.Checked)
            {
                // _sizeChangeInitSwitch lets one Small check pass without a run: it clears
                // TmoWindowSmall and the switch, then returns, so every later check runs normally.
                if (_sizeChangeInitSwitch)
                {
                    _master.TmoWindowSmall = false;
                    _sizeChangeInitSwitch = false;
                    return;
                }
                // The run controls stay locked and the busy bar stays up until the tone-map run
                // completes.
                disableAll();
                showBusyBar(true);

                CheckedSmallTime++;
                _master.TmoWindowOrgSize = false;
                XImage ximage = GlobalManager.getIXImageManager().getCurrentXImage();

                CheckedSmall = true;
                _master.TmoWindowSmall = true;
                
                // Shrink 2 follows the 1 / (shrink + 1) rule of runPreviewSize, giving a
                // third-size preview, against 1 for Medium and 0 for Large.
                ximage.preview(2);
                Params currentParams = ImageHelper.getParamManager().Current();

                ParamManager paramManager = ImageHelper.getParamManager();
                currentParams = paramManager.Current();

                currentParams.previewSize = HdrType.PreviewSize.Middle;
                // Unlike runPreview, which replaces the whole TonemapParameter, this copies the
                // method and four values into the preview's existing parameter object and sets
                // MethodChange and _methodChange.
                ximage.XPreview.XBitmap.TonemapParameter.TmoMethod = enhanceMethod;
                ximage.XPreview.XBitmap.TonemapParameter.MethodChange = true;
                ximage.XPreview.XBitmap.TonemapParameter.Intensity = currentParams.TmoParam.Intensity;
                ximage.XPreview.XBitmap.TonemapParameter.LumOffset = currentParams.TmoParam.LumOffset;
                ximage.XPreview.XBitmap.TonemapParameter.Gamma = currentParams.TmoParam.Gamma;
                ximage.XPreview.XBitmap.TonemapParameter.Light = currentParams.TmoParam.Light;
                _methodChange = true;

                ximage.XPreview.TmoPreviewSize = XImage.PreviewSize.Small;
                canvas1.Mode = com.rensaro.controls.canvas.Canvas.DisplayMode.Small;
                // Only XPreview is tone-mapped, not the full image.
                GlobalManager.getProcessorManager().runToneMapProcessor(ximage.XPreview);
            }
        }

        private void panelin_Paint(object sender, PaintEventArgs e)
        {

        }
        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            // The bar's value is used as a positive Y offset. AutoScrollPosition is set with
            // positive values but reads back negative, which is why the other handlers take
            // Math.Abs of it.
            panelin.AutoScrollPosition = new Point(0, customScrollbar1.Value);
            customScrollbar1.Invalidate();
            // DoEvents handles pending messages, so the panel repaints before the next scroll
            // event arrives.
            Application.DoEvents();
        }
        private void customScrollbar1_Load(object sender, EventArgs e)
        {

        }

        private void kryptonSplitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void mSlider11_Load(object sender, EventArgs e)
        {

        }

        private void canvas1_Load(object sender, EventArgs e)
        {

        }
        private void kryptonTextBox4_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancel is not in runControls, so it stays usable during a run; it clears the master
        /// window's canvas image before closing.
        /// </summary>
        private void kryptonButton6_Click(object sender, EventArgs e)
        {
            if (_master != null)
            {
                _master.canvas1.Image = null;
            }
            this.Close();
        }
       


        private void TonemapWindow2_SizeChanged(object sender, EventArgs e)
        {
           
          // pt keeps the offset as AutoScrollPosition reports it, with negative values when the
          // panel is scrolled.
          pt=new Point(panelin.AutoScrollPosition.X, panelin.AutoScrollPosition.Y);
         customScrollbar1.Minimum = 0;
         // The bar's range spans the panel's whole content height, not just its visible height.
         customScrollbar1.Maximum = panelin.DisplayRectangle.Height;
            customScrollbar1.Height = this.Height - 80;
         // The division is integer division: with content 2000, bar height 500 and panel height
         // 520, LargeChange is 2000 / 500 + 520 = 524.
         customScrollbar1.LargeChange = customScrollbar1.Maximum / customScrollbar1.Height + panelin.Height;
         customScrollbar1.SmallChange = 15;
         customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);
            



        }

        
       


 
        private void panelin_Scroll(object sender, ScrollEventArgs e)
        {
          
            // Scrolling the panel itself moves the custom bar to the same position.
            customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);
            
        }


        public void FormSample_MouseWheel(object sender, MouseEventArgs e)
        {
            Point location = new Point(e.X, e.Y);
            // The pointer position is shifted by the form's location, so it can be compared with
            // the screen rectangles below.
            location.Offset(this.Location.X, this.Location.Y);
            Rectangle PanelRectangle = panelin.RectangleToScreen(panelin.DisplayRectangle);
            if (PanelRectangle.Contains(location) || (customScrollbar1.RectangleToScreen(customScrollbar1.DisplayRectangle)).Contains(location))
            {
                // One wheel notch up gives Delta 120, so a scroll value of 300 becomes 180 and the
                // content moves up; wheel down moves it the other way.
                panelin.AutoScrollPosition = new Point(0, panelin.VerticalScroll.Value - e.Delta);
                customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);

            }
            // This runs even when the pointer is outside both areas, and it applies the bar's
            // value to the panel again.
            this.customScrollbar1_Scroll(sender, e);

        }

        private void txt6_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt8_TextChanged(object sender, EventArgs e)
        {

        }

        private void kryptonPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void customScrollbar1_Load_1(object sender, EventArgs e)
        {

        }

        private void kryptonLabel17_Paint(object sender, PaintEventArgs e)
        {

        }

        private void kryptonLabel18_Paint(object sender, PaintEventArgs e)
        {

        }

        private void kryptonLabel21_Paint(object sender, PaintEventArgs e)
        {

        }

            public void Clear()
            {
                // Clear is only another name for the Dispose below.
                Dispose();
           }
            
            /// <summary>
            /// Because this hides Form.Dispose() with new, it runs only through a reference typed
            /// as TonemapWindow2. It frees the four histograms, _result and rotateImage, then calls
            /// base.Dispose(), which leads to Dispose(bool).
            /// </summary>
            public new void Dispose()
            {             
               
                histogramGraph1.Dispose();
                histogramGraph2.Dispose();
                histogramGraph3.Dispose();
                histogramGraph4.Dispose();
                if (_result != null)
                {
                    _result.Dispose();
                }
                _result = null;
                if (rotateImage != null)
                {
                    rotateImage.Dispose();
                }
               
                base.Dispose();

            }

            private void kryptonHeaderGroup2_Panel_Paint(object sender, PaintEventArgs e)
            {

            }

            private void panelin_Scroll_1(object sender, ScrollEventArgs e)
            {
                Console.WriteLine("This where");
            }

            private void kryptonHeaderGroup2_MouseDoubleClick(object sender, MouseEventArgs e)
            {

            }

            private void kryptonHeaderGroup2_MouseClick(object sender, MouseEventArgs e)
            {
                Console.WriteLine("Headgroup is clicked");
                // Clicking a header group puts the focus back on the scroll bar, so the wheel
                // keeps reaching FormSample_MouseWheel.
                customScrollbar1.Focus();
                
            }

            private void kryptonHeaderGroup1_MouseClick(object sender, MouseEventArgs e)
            {
                customScrollbar1.Focus();
            }

            private void kryptonHeaderGroup4_MouseClick(object sender, MouseEventArgs e)
            {
                customScrollbar1.Focus();
            }

            private void kryptonHeaderGroup5_MouseClick(object sender, MouseEventArgs e)
            {
                customScrollbar1.Focus();
            }

            protected override void Dispose(bool disposing)
            {
                // Designer-made components are freed only on an explicit dispose, not from a
                // finalizer.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        private void enterFocus()
        {
            // The scroll bar holds the focus, so the wheel reaches FormSample_MouseWheel.
            customScrollbar1.Focus();
        }

        private MSlider[] sliders()
        {
            // This array and textBoxes() list their controls in the same order, so index i pairs
            // mSlider(i+1) with txt(i+1); slider_ValueChanged and txt_KeyPress rely on that. Each
            // call builds a new array.
            return new MSlider[] { mSlider1, mSlider2, mSlider3, mSlider4, mSlider5, mSlider6, mSlider7, mSlider8, mSlider9 };
        }

        private KryptonTextBox[] textBoxes()
        {
            return new KryptonTextBox[] { txt1, txt2, txt3, txt4, txt5, txt6, txt7, txt8, txt9 };
        }

        /// <summary>
        /// The controls that start or change a run. Cancel is not among them.
        /// </summary>
        private List<Control> runControls()
        {
            List<Control> controls = new List<Control>(sliders());
            controls.AddRange(textBoxes());
            // kryptonButton1 and kryptonButton2 are Back and Forward, and enableAll sets them
            // again from the history.
            controls.AddRange(new Control[] { kryptonRadioButton1, kryptonRadioButton2, kryptonRadioButton3, SmallRadioButton, MediumRadioButton, LargeRadioButton,
                kryptonButton1, kryptonButton2, kryptonButton3, kryptonButton4, SaveParamsComBox, SaveParams, RemoveParams, removeall, kryptonButton7, kryptonButton8 });
            return controls;
        }

        private void disableAll()
        {
            foreach (Control c in runControls())
            {
                c.Enabled = false;
            }
        }

        private void enableAll()
        {
            foreach (Control c in runControls())
            {
                c.Enabled = true;
            }
            // Back and Forward follow the history. The fourth slider stays locked for DRAGO, as
            // ProcessCompleted expects.
            ParamManager pm = ImageHelper.getParamManager();
            // For example, with 3 entries and current index 2, Back is on and Forward is off; at
            // index 0 Back is off.
            kryptonButton1.Enabled = pm.CurrentIndex() > 0;
            kryptonButton2.Enabled = pm.CurrentIndex() < pm.Count() - 1;
            // The chained assignment gives the slider and its box the same state.
            mSlider4.Enabled = txt4.Enabled = enhanceMethod != TonemapParam.Methods.DRAGO;
        }

        /// <summary>
        /// Stores the current settings under the typed name.
        /// </summary>
        private void SaveParams_Click(object sender, EventArgs e)
        {
            string name = SaveParamsComBox.Text.Trim();
            // A blank name or the prompt text itself is refused with a message, and nothing is
            // saved.
            if (name.Length == 0 || name == menu.EnterNameHere)
            {
                HDRMessageBox.HDRShowError(menu.EnterNameHere, "");
                return;
            }
            ImageHelper.getConfigureManager().getTmoPreferedParamConfig().SavePreferedParam(name, ImageHelper.getParamManager().Current());
            // Saving under a name already in the list updates the config without adding the name
            // to the list again.
            if (!SaveParamsComBox.Items.Contains(name))
            {
                SaveParamsComBox.Items.Add(name);
            }
        }

        /// <summary>
        /// The saved presets are listed, the controls take the current settings, and checking
        /// Large runs the first preview. This waits for Shown: on Mono, Load comes while the
        /// window's handle is still being made, when a completion would not be passed to this
        /// window's thread.
        /// </summary>
        private void TonemapWindow2_Shown(object sender, EventArgs e)
        {
            // Names are read from the stored config each time the window is shown.
            SaveParamsComBox.Items.AddRange(ImageHelper.getConfigureManager().getTmoPreferedParamConfig().GetPreferedParamNames().ToArray());
            if (SaveParamsComBox.Items.Count == 0)
            {
                SaveParamsComBox.Text = menu.EnterNameHere;
            }
            Params p = ImageHelper.getParamManager().Current();
            setSliderPosition(p);
            setTmoMethod(p.Method);
            // Checking Large raises LargeRadioButton_CheckedChanged, which starts the run.
            LargeRadioButton.Checked = true;
        }

        /// <summary>
        /// Tone-maps the preview with p; ProcessCompleted shows the result.
        /// </summary>
        private void runPreview(Params p)
        {
            XImage img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview;
            // The preview's bitmap takes p's TmoParam; _backOrForward set to false marks this as a
            // run that is not history navigation.
            img.XBitmap.TonemapParameter = p.TmoParam;
            Modified = true;
            _backOrForward = false;
            disableAll();
            showBusyBar(true);
            GlobalManager.getProcessorManager().runToneMapProcessor(img);
        }

        /// <summary>
        /// setTmoMethod sets enhanceMethod before it checks a button, so its own checks stop here.
        /// </summary>
        private void methodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Button 3 means DRAGO, button 2 PHOTOGRAPHIC, and any other sender TREEMAP_GLOBAL.
            TonemapParam.Methods m = sender == kryptonRadioButton3 ? TonemapParam.Methods.DRAGO
                : sender == kryptonRadioButton2 ? TonemapParam.Methods.PHOTOGRAPHIC : TonemapParam.Methods.TREEMAP_GLOBAL;
            // A switch raises the event on both buttons; the one being unchecked, and a re-check
            // of the method already set, return here.
            if (!((RadioButton)sender).Checked || m == enhanceMethod)
            {
                return;
            }
            ParamManager pm = ImageHelper.getParamManager();
            // selectMethod changes pm.Current(), and both the sliders and the run then use that
            // result.
            pm.selectMethod(m);
            setTmoMethod(m);
            setSliderPosition(pm.Current());
            runPreview(pm.Current());
        }

        private void slider_ValueChanged(object sender, EventArgs e)
        {
            MSlider slider = (MSlider)sender;
            // The sender must be one of the nine sliders; its index in sliders() picks the
            // matching box.
            textBoxes()[Array.IndexOf(sliders(), slider)].Text = slider.Value.ToString();
        }

        /// <summary>
        /// Sliders 1 to 4 make a new history entry, tone-mapped on the preview.
        /// </summary>
        private void toneSlider_SliderMouseUp(object sender, EventArgs e)
        {
            // The text box shows the value the run uses.
            slider_ValueChanged(sender, e);
            ParamManager pm = ImageHelper.getParamManager();
            // The new entry starts from the current one, so the values not set below carry over.
            Params p = pm.createParam(pm.Current());
            p.Intensity = mSlider1.Value;
            p.Lum = mSlider2.Value;
            if (enhanceMethod == TonemapParam.Methods.DRAGO)
            {
                // The inverse of setSliderPosition.
                p.Brightness = mSlider3.Value / 50f;
                // With mSlider3 at 50, Brightness is 50 / 50 = 1.0; with mSlider4 at 50,
                // Saturation is 50 / 100 * 2 = 1.0. The f suffix keeps both divisions in floating
                // point.
                p.Saturation = mSlider4.Value / 100f * 2;
            }
            else
            {
                p.Gamma = mSlider3.Value;
                p.Light = mSlider4.Value;
            }
            // The entry joins the history before the run, so Back and Forward see it when the
            // controls come back.
            pm.addParam(p);
            runPreview(p);
        }

        /// <summary>
        /// Sliders 5 to 9 make a new history entry, applied to the last tone-mapped preview
        /// without a rerun.
        /// </summary>
        private void postSlider_SliderMouseUp(object sender, EventArgs e)
        {
            slider_ValueChanged(sender, e);
            ParamManager pm = ImageHelper.getParamManager();
            Params p = pm.createParam(pm.Current());
            // The colour sliders are centred on 50: a value of 80 stores an offset of +30, and 20
            // stores -30. The fields r, g and b keep the same values.
            p.Roffset = r = mSlider5.Value - 50;
            p.Goffset = g = mSlider6.Value - 50;
            p.Boffset = b = mSlider7.Value - 50;
            p.BlackPoint = blackPoint = mSlider8.Value;
            // The white slider counts down from 255, so a value of 0 gives WhitePoint 255.
            p.WhitePoint = whitePoint = 255 - mSlider9.Value;
            pm.addParam(p);
            // The workflow gets a clone, and this method never changes ShowImage, so each post
            // edit starts again from the tone-mapped preview.
            Bitmap img = GlobalManager.getIXImageManager().getCurrentXImage().XPreview.ShowImage.Clone() as Bitmap;
            ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p, ref img, _master.Angle);
            Modified = true;
            canvas1.Image = img;
            histogramGraph1.Image = img;
            histogramGraph2.Image = img;
            histogramGraph3.Image = img;
            histogramGraph4.Image = img;
            Result = img;
            // No asynchronous run is started here, so the controls are enabled again at once.
            enableAll();
        }

        /// <summary>
        /// Enter in a value box moves its slider there, as if the slider were released.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            // Handled stops the Enter key from reaching the box as a character.
            e.Handled = true;
            KryptonTextBox box = (KryptonTextBox)sender;
            int i = Array.IndexOf(textBoxes(), box);
            MSlider slider = sliders()[i];
            int value = 0;
            // Text that is not a whole number, or that lies outside the slider's Min to Max, is
            // refused, and the box goes back to the slider's value; with Max 100, "150" is
            // refused.
            if (!NumberUtil.IntParse(box.Text.Trim(), ref value) || value < slider.Min || value > slider.Max)
            {
                HDRMessageBox.HDRShowError(invalidNumberMessage, "");
                box.Text = slider.Value.ToString();
                return;
            }
            slider.Value = value;
            // txt1 to txt4 match the tone sliders, and the other boxes match the post sliders.
            if (i < 4)
            {
                toneSlider_SliderMouseUp(slider, e);
            }
            else
            {
                postSlider_SliderMouseUp(slider, e);
            }
        }

        private void MediumRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (MediumRadioButton.Checked)
            {
                _master.TmoWindowOrgSize = false;
                _master.TmoWindowSmall = false;
                // Shrink 1 gives a half-size preview.
                runPreviewSize(1, XImage.PreviewSize.Medium, com.rensaro.controls.canvas.Canvas.DisplayMode.Medium);
            }
        }

        private void LargeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (LargeRadioButton.Checked)
            {
                // Only Large sets TmoWindowOrgSize; Small and Medium clear it.
                _master.TmoWindowOrgSize = true;
                _master.TmoWindowSmall = false;
                runPreviewSize(0, XImage.PreviewSize.Large, com.rensaro.controls.canvas.Canvas.DisplayMode.Large);
            }
        }

        /// <summary>
        /// As the Small button does: the preview at 1 / (shrink + 1) of its size, tone-mapped with
        /// the current settings.
        /// </summary>
        private void runPreviewSize(int shrink, XImage.PreviewSize size, com.rensaro.controls.canvas.Canvas.DisplayMode mode)
        {
            XImage ximage = GlobalManager.getIXImageManager().getCurrentXImage();
            // The preview is rebuilt at the new scale before it is tone-mapped.
            ximage.preview(shrink);
            ximage.XPreview.TmoPreviewSize = size;
            canvas1.Mode = mode;
            runPreview(ImageHelper.getParamManager().Current());
        }

        /// <summary>
        /// Reset: the current method's default settings as a new history entry.
        /// </summary>
        private void kryptonButton7_Click(object sender, EventArgs e)
        {
            // A new Params holds the defaults; only the method is taken from the window.
            Params p = new Params();
            p.Method = enhanceMethod;
            ImageHelper.getParamManager().addParam(p);
            setSliderPosition(p);
            runPreview(p);
        }

        private void SaveParamsComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while a name is being typed and not picked from the list.
            if (SaveParamsComBox.SelectedItem == null)
            {
                return;
            }
            Params p = ImageHelper.getConfigureManager().getTmoPreferedParamConfig().GetPreferedParam(SaveParamsComBox.SelectedItem.ToString());
            if (p == null)
            {
                // A name that the config cannot resolve changes nothing.
                return;
            }
            ImageHelper.getParamManager().addParam(p);
            setSliderPosition(p);
            // setTmoMethod sets enhanceMethod before it checks a button, so
            // methodRadioButton_CheckedChanged does not start a second run.
            setTmoMethod(p.Method);
            runPreview(p);
        }
    }
}
