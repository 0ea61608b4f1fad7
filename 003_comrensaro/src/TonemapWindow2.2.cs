using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.rensaro.helper.model.param;
using com.rensaro.image.util;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util.configure;
using com.rensaro.helper.model.Localization;
using com.rensaro.helper.manager;
using com.rensaro.appbase.model.global;
using com.rensaro.appbase.model.tmo_param_creator;
using com.rensaro.appbase.model.appconfigure;
using com.rensaro.controls.histogram;
using com.rensaro.helper;
using com.imaging.appbase.editprocessor;
using com.imaging.appbase.manager;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using com.rensaro.controls.scroll;


namespace com.rensaro
{
    public partial class TonemapWindow2 : KryptonForm
    {

        private void SaveParamsComBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return is the Enter key, so pressing Enter in the preset box saves the
            // typed name just as the save button does.
            if (e.KeyChar=='\r')
            {
                SaveParams_Click(sender, e);
            }
        }

        private void RemoveParams_Click(object sender, EventArgs e)
        {
            // Only a name already in the list is removed. Anything else gets the empty message.
            if (SaveParamsComBox.Items.Contains(SaveParamsComBox.Text.Trim()))
            {
                String RemovedItem = SaveParamsComBox.Text.ToString();
                SaveParamsComBox.Items.Remove(SaveParamsComBox.Text.ToString());
                ImageHelper.getConfigureManager().getTmoPreferedParamConfig().DeletePreferedParam(RemovedItem);
                // Once the last preset is gone, the prompt text comes back.
                if (SaveParamsComBox.Items.Count == 0)
                {
                    SaveParamsComBox.Text = meun.EnterNameHere;
                }
                HDRMessageBox.HDRShowError(meun.TheParamIsRemoved, ""); 
            }
            else
            {
                HDRMessageBox.HDRShowError(meun.LogIsEmpty, ""); 
            }
        }

        private void kryptonButton5_Click_1(object sender, EventArgs e)
        {
            // The stored presets are deleted before the list is checked, so this runs even when
            // the box shows none.
            ImageHelper.getConfigureManager().getTmoPreferedParamConfig().DeleteAllThePreferedParam();
            if (SaveParamsComBox.Items.Count != 0)
            {
                SaveParamsComBox.Items.Clear();
                SaveParamsComBox.Text = meun.EnterNameHere;
                HDRMessageBox.HDRShowError(meun.HasRemovedAllTheParams, "");  
            }
            else
            {
                HDRMessageBox.HDRShowError(meun.LogIsEmpty, ""); 
            }
        }

        private void kryptonRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (SmallRadioButton.Checked)
            {
                // The first change after the flag is set only records that the window is not small
                // and clears the flag, without rerunning tone mapping.
                if (_sizeChangeInitSwitch)
                {
                    _master.TmoWindowSmall = false;
                    _sizeChangeInitSwitch = false;
                    return;
                }
                disableAll();
                showBusyBar(true);

                CheckedSmallTime++;
                _master.TmoWindowOrgSize = false;
                XImage ximage = GlobalManager.getIXImageManager().getCurrentXImage();

                CheckedSmall = true;
                _master.TmoWindowSmall = true;
                
                ximage.preview(2);
                Params currentParams = ImageHelper.getParamManager().Current();

                ParamManager paramManager = ImageHelper.getParamManager();
                currentParams = paramManager.Current();

                currentParams.previewSize = HdrType.PreviewSize.Middle;
                // The preview takes the method and the four tone values from the current settings,
                // so the rerun matches the panel.
                ximage.XPreview.XBitmap.TonemapParameter.TmoMethod = enhanceMethod;
                ximage.XPreview.XBitmap.TonemapParameter.MethodChange = true;
                ximage.XPreview.XBitmap.TonemapParameter.Intensity = currentParams.TmoParam.Intensity;
                ximage.XPreview.XBitmap.TonemapParameter.LumOffset = currentParams.TmoParam.LumOffset;
                ximage.XPreview.XBitmap.TonemapParameter.Gamma = currentParams.TmoParam.Gamma;
                ximage.XPreview.XBitmap.TonemapParameter.Light = currentParams.TmoParam.Light;
                _methodChange = true;

                ximage.XPreview.TmoPreviewSize = XImage.PreviewSize.Small;
                canvas1.Mode = com.rensaro.controls.canvas.Canvas.DisplayMode.Small;
                // This starts only after the parameters, preview size and canvas mode are all set.
                GlobalManager.getProcessorManager().runToneMapProcessor(ximage.XPreview);
            }
        }

        private void panelin_Paint(object sender, PaintEventArgs e)
        {

        }
        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            // The setter takes a positive offset, the opposite sign of what the getter returns.
            panelin.AutoScrollPosition = new Point(0, customScrollbar1.Value);
            customScrollbar1.Invalidate();
            // Pumping messages lets the panel repaint while the scrollbar is dragged.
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
           
          pt=new Point(panelin.AutoScrollPosition.X, panelin.AutoScrollPosition.Y);
         customScrollbar1.Minimum = 0;
         // The range covers the panel's full content height, not just its visible part.
         customScrollbar1.Maximum = panelin.DisplayRectangle.Height;
            customScrollbar1.Height = this.Height - 80;
         // Integer division runs first. For example, Maximum 2000 and Height 520 give 2000 / 520 =
         // 3, and with a panel height of 500 that makes 503.
         customScrollbar1.LargeChange = customScrollbar1.Maximum / customScrollbar1.Height + panelin.Height;
         customScrollbar1.SmallChange = 15;
         // AutoScrollPosition reads back with a negative Y, so a panel scrolled by 120 reads -120
         // and Math.Abs turns it into the scrollbar's 120.
         customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);
            



        }

        
       


 
        private void panelin_Scroll(object sender, ScrollEventArgs e)
        {
          
            customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);
            
        }


        public void FormSample_MouseWheel(object sender, MouseEventArgs e)
        {
            Point location = new Point(e.X, e.Y);
            Point loc = this.Location;
            // Adding the form's location moves the event position toward screen space, so it can
            // be tested against the screen rectangles below.
            location.Offset(loc.X, this.Location.Y);
            Rectangle PanelRectangle = panelin.RectangleToScreen(panelin.DisplayRectangle);
            if (PanelRectangle.Contains(location) || (customScrollbar1.RectangleToScreen(customScrollbar1.DisplayRectangle)).Contains(location))
            {
                // Wheel up gives a positive Delta, so subtracting it scrolls up. For example,
                // value 300 with Delta 120 becomes 180.
                panelin.AutoScrollPosition = new Point(0, panelin.VerticalScroll.Value - e.Delta);
                customScrollbar1.Value = Math.Abs(panelin.AutoScrollPosition.Y);

            }
            // This runs even outside the panel and pushes the scrollbar value back into the panel.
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
                Dispose();
           }
            
            /// <summary>
            /// Declared with new, so it runs only through a TonemapWindow2 reference, as Clear
            /// does. Calls through Form or IDisposable reach Dispose(bool) instead and skip the
            /// graphs and images freed here.
            /// </summary>
            public new void Dispose()
            {             
               
                histogramGraph1.Dispose();
                histogramGraph2.Dispose();
                histogramGraph3.Dispose();
                histogramGraph4.Dispose();
                // Setting _result to null lets a second call skip it.
                if (_result != null)
                {
                    _result.Dispose();
                }
                _result = null;
                if (rotateImage != null)
                {
                    rotateImage.Dispose();
                }
               
                // The base class is disposed last, after this window's own graphs and images.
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
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

    }
}
