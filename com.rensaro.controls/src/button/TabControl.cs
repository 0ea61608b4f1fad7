/*
 * A user control with nothing of its own beyond font-based auto scaling; the constructor builds
 * the component container, and Dispose releases it when disposing is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace com.rensaro.controls.button
{
    public class TabControl : UserControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        public TabControl()
        {
            InitializeComponent();
        }
    }
}
