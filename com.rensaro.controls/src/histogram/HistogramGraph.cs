/*
 * Draws a per-channel color histogram of a bitmap inside a Windows Forms control and shows the
 * count under the mouse. Setting Image counts pixel values per channel, smooths the counts, scales
 * them against one minimum and maximum shared by all channels, and draws vertical lines into a
 * cached bitmap that OnPaint copies onto the control. The same pass stores the smoothed counts in
 * per-channel arrays, which the mouse handler reads to fill the label. Set type before Image,
 * because type decides which channels are drawn and stored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace com.rensaro.controls.histogram
{
    public class HistogramGraph : UserControl
    {
        /// <summary>
        /// Smoothed red counts by level, filled only at levels 2 to 253 and only when the red
        /// channel is drawn; the mouse handler reads them back.
        /// </summary>
        private int[] RCount = new int[256];

        private int[] GCount = new int[256];

        private int[] BCount = new int[256];

        public int Level;

        public int Count;

        /// <summary>
        /// Alpha 100 makes the lines half transparent, so in the combined view an overlapping
        /// channel still shows through.
        /// </summary>
        private Color rc = Color.FromArgb(100, Color.Red);

        private Color gc = Color.FromArgb(100, Color.Green);

        private Color bc = Color.FromArgb(100, Color.Blue);

        /// <summary>
        /// Cached histogram picture. It is 256 pixels wide and as tall as the control was when it
        /// was built.
        /// </summary>
        private Bitmap hist;

        private int CountR;

        private int CountG;

        private int CountB;

        /// <summary>
        /// Level under the mouse, clamped to 0..255 so it can index the 256-entry count arrays.
        /// </summary>
        public int PointX;

        public HistogramGraph()
        {
            this.InitializeComponent();
        }

        public Bitmap Image
        {
            get
            {
                return this.hist;
            }
            set
            {
                // The old picture is disposed before it is replaced. A later change to type or
                // Height has no effect until Image is set again.
                if (this.hist != null)
                {
                    this.hist.Dispose();
                }
                this.hist = this.GetHistogramBitmap(value, this.type);
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(this.BackColor);
            if (this.hist != null)
            {
                // Drawn at its own size with no scaling. A control wider than 256 pixels shows
                // background to the right.
                graphics.DrawImage(this.hist, 0, 0);
            }
        }

        /// <summary>
        /// Returns a new bitmap that the caller owns. A null image gives a blank bitmap of the same
        /// size.
        /// </summary>
        public unsafe Bitmap GetHistogramBitmap(Bitmap image, GetkindHgr kind)
        {
            int[] rHist = new int[256];
            int[] gHist = new int[256];
            int[] bHist = new int[256];
            int histWidth = 256;
            int histHeight = this.Height;
            int maxBarHeight = histHeight - 5;
            Bitmap result = new Bitmap(histWidth, histHeight);
            if (image == null)
            {
                return result;
            }
            int width = image.Width;
            int height = image.Height;
            BitmapData bitmapData = null;
            try
            {
                // Serializes with other code that locks the same Bitmap object around LockBits.
                lock (image)
                {
                    // Asking for 24bpp RGB gives three bytes per pixel in blue, green, red order,
                    // which the counting loop relies on.
                    bitmapData = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte* ptr = (byte*)bitmapData.Scan0;
                    // Bytes of row padding. For example, a 10-pixel row uses 30 bytes, and with a
                    // stride of 32 the pointer skips 2.
                    int nOffset = bitmapData.Stride - width * 3;
                    for (int i = 0; i < rHist.Length; i++)
                    {
                        rHist[i] = 0;
                        gHist[i] = 0;
                        bHist[i] = 0;
                    }
                    byte* ptr2 = ptr;
                    for (int j = 0; j < height; j++)
                    {
                        for (int k = 0; k < width; k++)
                        {
                            bHist[*ptr2]++;
                            ptr2++;
                            gHist[*ptr2]++;
                            ptr2++;
                            rHist[*ptr2]++;
                            ptr2++;
                        }
                        ptr2 += nOffset;
                    }
                    Graphics graphics = Graphics.FromImage(result);
                    Pen pen = new Pen(this.bc, 1f);
                    graphics.Clear(this.BackColor);
                    // Minimum and maximum are taken over levels 2 to 253 of all three channels
                    // before smoothing, so the channels share one vertical scale.
                    int maxCount = rHist[2];
                    int minCount = rHist[2];
                    for (int l = 2; l < rHist.Length - 2; l++)
                    {
                        if (maxCount < rHist[l])
                        {
                            maxCount = rHist[l];
                        }
                        if (minCount > rHist[l])
                        {
                            minCount = rHist[l];
                        }
                        if (maxCount < gHist[l])
                        {
                            maxCount = gHist[l];
                        }
                        if (minCount > gHist[l])
                        {
                            minCount = gHist[l];
                        }
                        if (maxCount < bHist[l])
                        {
                            maxCount = bHist[l];
                        }
                        if (minCount > bHist[l])
                        {
                            minCount = bHist[l];
                        }
                    }
                    // A flat histogram, such as a black image's, would give a zero range.
                    if (maxCount == minCount)
                    {
                        maxCount = minCount + 1;
                    }
                    int smoothing = 15;
                    // A running average with a weight of 14/15 on the previous smoothed value,
                    // using integer division. Level 2 stays raw as the seed. For example, a
                    // previous value of 150 followed by a raw 0 gives (150*14+0)/15 = 140.
                    for (int m = 3; m < rHist.Length - 2; m++)
                    {
                        rHist[m] = (rHist[m - 1] * (smoothing - 1) + rHist[m]) / smoothing;
                        gHist[m] = (gHist[m - 1] * (smoothing - 1) + gHist[m]) / smoothing;
                        bHist[m] = (bHist[m - 1] * (smoothing - 1) + bHist[m]) / smoothing;
                    }
                    // Each level i becomes the column x = i. The first two and last two levels are
                    // never drawn or stored.
                    for (int i = 2; i < rHist.Length - 2; i++)
                    {
                        int barHeight = 0;
                        switch (kind)
                        {
                            case GetkindHgr.GetRgb:
                                pen.Color = this.bc;
                                // Maps minCount..maxCount onto 0..maxBarHeight. For example, with
                                // Height 89, maxBarHeight is 84, and a count halfway between min and
                                // max draws a 42-pixel line up from the bottom.
                                barHeight = (int)((double)(bHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                // The stored value is the smoothed count, not the raw pixel count.
                                this.BCount[i] = bHist[i];
                                pen.Color = this.gc;
                                barHeight = (int)((double)(gHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                this.GCount[i] = gHist[i];
                                pen.Color = this.rc;
                                barHeight = (int)((double)(rHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                this.RCount[i] = rHist[i];
                                break;
                            case GetkindHgr.GetR:
                                pen.Color = this.rc;
                                barHeight = (int)((double)(rHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                this.RCount[i] = rHist[i];
                                break;
                            case GetkindHgr.GetG:
                                pen.Color = this.gc;
                                barHeight = (int)((double)(gHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                this.GCount[i] = gHist[i];
                                break;
                            case GetkindHgr.GetB:
                                pen.Color = this.bc;
                                barHeight = (int)((double)(bHist[i] - minCount) / (maxCount - minCount) * maxBarHeight);
                                graphics.DrawLine(pen, i, histHeight, i, histHeight - barHeight);
                                this.BCount[i] = bHist[i];
                                break;
                        }
                    }
                    pen.Dispose();
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The bits are unlocked even after a failure. bitmapData stays null if LockBits
                // itself threw.
                if (bitmapData != null)
                {
                    image.UnlockBits(bitmapData);
                }
            }
            return result;
        }

        /// <summary>
        /// A public parameterless Dispose that releases the cached picture before the base
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            if (this.hist != null)
            {
                this.hist.Dispose();
            }
            base.Dispose();
        }

        private void HistogramGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the global cursor position and converts it to client coordinates rather than
            // using the event's location.
            Point point = this.PointToClient(Control.MousePosition);
            // The reported level is the client x plus one. For example, the cursor at x = 99
            // reports level 100, and x = 300 is clamped to 255.
            this.PointX = point.X + 1;
            if (this.PointX > 255)
            {
                this.PointX = 255;
            }
            if (this.PointX < 0)
            {
                this.PointX = 0;
            }
            // In the combined view only the red count is read, and the label keeps its previous
            // text.
            if (this.type == GetkindHgr.GetRgb)
            {
                this.CountR = this.RCount[this.PointX];
            }
            else if (this.type == GetkindHgr.GetR)
            {
                this.CountR = this.RCount[this.PointX];
                this.kryptonLabel1.Text = "Level : " + this.PointX.ToString() + "     Count : " + this.RCount[this.PointX].ToString();
            }
            else if (this.type == GetkindHgr.GetG)
            {
                this.CountG = this.GCount[this.PointX];
                this.kryptonLabel1.Text = "Level : " + this.PointX.ToString() + "     Count : " + this.GCount[this.PointX].ToString();
            }
            else if (this.type == GetkindHgr.GetB)
            {
                this.CountB = this.BCount[this.PointX];
                this.kryptonLabel1.Text = "Level : " + this.PointX.ToString() + "     Count : " + this.BCount[this.PointX].ToString();
            }
        }

        /// <summary>
        /// Designer disposal pattern. Managed parts are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            if (disposing && this.hist != null)
            {
                this.hist.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label is docked across the top, and the default 231 by 89 size
        /// gives histograms 89 pixels tall.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            this.kryptonLabel1.Dock = DockStyle.Top;
            this.kryptonLabel1.Location = new Point(0, 0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(231, 18);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "  ";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "  ";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlText;
            this.Controls.Add(this.kryptonLabel1);
            this.Name = "HistogramGraph";
            this.Size = new Size(231, 89);
            base.MouseMove += new MouseEventHandler(this.HistogramGraph_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;

        /// <summary>
        /// Chooses which channels GetHistogramBitmap draws and which array the mouse handler reads.
        /// Its default is GetRgb, the first enum member.
        /// </summary>
        public GetkindHgr type;

        public enum GetkindHgr
        {
            GetRgb,
            GetR,
            GetG,
            GetB
        }
    }
}
