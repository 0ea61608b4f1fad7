using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace com.rensaro.controls.slider
{
    public partial class MSlider
    {
        #region Designer generated code
        private IContainer components;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Connects the mouse and EnabledChanged handlers that drive dragging, clicking and the
        /// thumb images.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MSlider";
            this.Size = new System.Drawing.Size(460, 93);
            this.MouseLeave += new System.EventHandler(this.MSlider_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MSlider_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MSlider_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MSlider_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MSlider_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.MSlider_EnabledChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
