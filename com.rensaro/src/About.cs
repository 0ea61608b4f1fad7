/*
 * Shows a fixed-size About dialog with the product version, two localized captions and two link
 * labels, plus a button that closes it. The product language is read from the configuration once
 * when the form is built and kept in m_langu. That value picks which addresses the links show and
 * open. On load, the version and captions are filled in, then each label is centered across the
 * panel. Each click handler opens a link in the default browser through Process.Start.
 */
namespace com.rensaro
{
    using ComponentFactory.Krypton.Toolkit;
    using com.rensaro.helper.manager;
    using com.rensaro.helper.model.Localization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class About : KryptonForm
    {
        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel PanelMain;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonButton kryptonButton7;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private KryptonLabel LabelVersion;
        private MainWindow mainWin;

        /// <summary>
        /// Closes only this dialog, leaving the window passed to the constructor open.
        /// </summary>
        private void kryptonButton7_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Opens a fixed address whatever the language is.
        /// </summary>
        private void kryptonLinkLabel1_LinkClicked(object sender, EventArgs e)
        {
            Process.Start("http://www.product.example");
        }

        private void kryptonLinkLabel2_LinkClicked(object sender, EventArgs e)
        {
            Process.Start("http://www.product.example/forum/index.php");
        }

        /// <summary>
        /// Resets the label text to the address it opens, so what is shown always matches what is
        /// launched. The choice of address follows the same language rule as About_Load.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The comparison is exact and case-sensitive. TW and CN share one address set. Any
            // other value, including an empty one, falls through to the default branch.
            if ((this.m_langu == "TW") || (this.m_langu == "CN"))
            {
                this.linkLabel1.Text = "http://www.vendor-cn.example";
                Process.Start("http://www.vendor-cn.example");
            }
            else if (this.m_langu == "JP")
            {
                this.linkLabel1.Text = "http://www.partner-jp.example/";
                Process.Start("http://www.partner-jp.example/");
            }
            else
            {
                this.linkLabel1.Text = "http://www.vendor.example";
                Process.Start("http://www.vendor.example");
            }
        }

        /// <summary>
        /// Picks the address the same way as linkLabel1_LinkClicked, but from the second set of
        /// addresses.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ((this.m_langu == "TW") || (this.m_langu == "CN"))
            {
                this.linkLabel2.Text = "http://www.vendor-cn.example/hdr-tutorial.htm";
                Process.Start("http://www.vendor-cn.example/hdr-tutorial.htm");
            }
            else if (this.m_langu == "JP")
            {
                this.linkLabel2.Text = "http://www.partner-jp.example/support/";
                Process.Start("http://www.partner-jp.example/support/");
            }
            else
            {
                this.linkLabel2.Text = "http://www.vendor.example/hdr-tutorial.htm";
                Process.Start("http://www.vendor.example/hdr-tutorial.htm");
            }
        }

        private void About_Load(object sender, EventArgs e)
        {
            // Replaces the version text set in the designer with the version held in the
            // configuration.
            this.LabelVersion.Text = ImageHelper.getConfigureManager().getHDRConfig().CurrentVersion;
            MenunLocalization localization = new MenunLocalization();
            // Runs before the localized properties are read further down.
            localization.InitMenumString();
            if ((this.m_langu == "TW") || (this.m_langu == "CN"))
            {
                this.linkLabel1.Text = "http://www.vendor-cn.example";
                this.linkLabel2.Text = "http://www.vendor-cn.example/hdr-tutorial.htm";
            }
            else if (this.m_langu == "JP")
            {
                this.linkLabel1.Text = "http://www.partner-jp.example/";
                this.linkLabel2.Text = "http://www.partner-jp.example/support/";
            }
            else
            {
                this.linkLabel1.Text = "http://www.vendor.example";
                this.linkLabel2.Text = "http://www.vendor.example/hdr-tutorial.htm";
            }
            this.Text = localization.AboutWindowTitle;
            this.kryptonLabel1.Text = localization.AboutWindowVisitOutWebSite;
            this.kryptonLabel2.Text = localization.AboutWindowSupportLink;
            // The panel fills the form, so its width is the 394-pixel client width set in the
            // designer.
            int panelWidth = this.PanelMain.Size.Width;
            // Lays the control out again so its Size matches the text that was just set before
            // that size is used to center it.
            this.LabelVersion.PerformLayout();
            // The x position is (panel width - label width) / 2, so a 168-wide label lands at (394
            // - 168) / 2 = 113. Integer division drops any odd half pixel, and the y position does
            // not change.
            this.LabelVersion.Location = new Point((panelWidth - this.LabelVersion.Size.Width) / 2, this.LabelVersion.Location.Y);
            this.linkLabel2.PerformLayout();
            this.linkLabel2.Location = new Point((panelWidth - this.linkLabel2.Size.Width) / 2, this.linkLabel2.Location.Y);
            this.linkLabel1.PerformLayout();
            this.linkLabel1.Location = new Point((panelWidth - this.linkLabel1.Size.Width) / 2, this.linkLabel1.Location.Y);
            this.kryptonLabel1.PerformLayout();
            this.kryptonLabel1.Location = new Point((panelWidth - this.kryptonLabel1.Size.Width) / 2, this.kryptonLabel1.Location.Y);
            this.kryptonLabel2.PerformLayout();
            this.kryptonLabel2.Location = new Point((panelWidth - this.kryptonLabel2.Size.Width) / 2, this.kryptonLabel2.Location.Y);
        }
    }
}
