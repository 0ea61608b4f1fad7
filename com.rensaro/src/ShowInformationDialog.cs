/*
 * Shows a message with a button layout chosen by the constructor that is called. Every constructor
 * runs InitializeComponent first, because the label and buttons exist only after it, then sets the
 * message and centers the form on screen. The first and third constructors take their button
 * captions from MenunLocalization after InitMenumString; the bool overload uses fixed captions
 * instead and adds a plain No button at runtime. ShowInfor can replace the message once the dialog
 * exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rensaro.helper.model.Localization;
using ComponentFactory.Krypton.Toolkit;

namespace com.rensaro
{
    public partial class ShowInformationDialog : KryptonForm
    {
        /// <summary>
        /// Stays null when the bool overload builds the dialog, so nothing may read it on that
        /// path.
        /// </summary>
        private MenunLocalization menu;
        public ShowInformationDialog(string information)
        {
            this.InitializeComponent();
            this.menu = new MenunLocalization();
            this.menu.InitMenumString();
            this.ShowInformation.Text = information;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.CancelButton.AutoSize = true;
            this.OkButton.AutoSize = true;
            this.CancelButton.Text = menu.CancelButton;
            this.OkButton.Text = menu.YesButton;
            // Cancel has auto-sized to its localized caption by now, so its size is the one OK
            // takes on.
            this.OkButton.Size = this.CancelButton.Size;
        }
       
        public ShowInformationDialog(string information, bool yes)
        {
            this.InitializeComponent();
            this.ShowInformation.Text = information;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.OkButton.Text = "Yes";
            System.Windows.Forms.Button No = new System.Windows.Forms.Button();
            No.Size = this.OkButton.Size;
            No.Text = "NO";
            // A button with DialogResult set ends a ShowDialog call with that result when clicked,
            // without a handler.
            No.DialogResult = DialogResult.No;
            // Right of the Cancel button, which stays beside Yes.
            No.Location = new Point(this.CancelButton.Right + 10, this.OkButton.Location.Y);
            this.Controls.Add(No);
        }
        public ShowInformationDialog(string information, string cancel)
        {
            this.InitializeComponent();
            this.ShowInformation.Text = information;
            this.menu = new MenunLocalization();
            this.menu.InitMenumString();
            this.StartPosition = FormStartPosition.CenterScreen;
            // Only null-ness counts here: any non-null cancel, even empty, hides Cancel and moves
            // OK to (62, 45).
            if (cancel != null)
            {
                this.CancelButton.Visible = false;
                this.OkButton.Location = new Point(62, 45);
            }
            this.OkButton.Text = menu.OKButton;
            this.CancelButton.Text = menu.CancelButton;
        }

        private void ShowInformationDialog_Load(object sender, EventArgs e)
        {

        }

        public void ShowInfor(string information)
        {
            this.ShowInformation.Text = information;
        }
        /// <summary>
        /// Wired to the Cancel button; Cancel also carries DialogResult.Cancel from the designer.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {

        }

        private void ShowInformation_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
