/*
 * Static helpers that build ShowInformationDialog or YesNoCancelDialog forms from a message,
 * center them on their parent, and either show them modally and dispose them at once, or return
 * them unshown so the caller controls showing and disposal.
 */
using System;
using System.Resources;
using System.Windows.Forms;
namespace com.rensaro.image.util
{
    public static class HDRMessageBox
    {
        public static void HDRShowError(String error)
        {
            ShowInformationDialog msg = new ShowInformationDialog(error);
            msg.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the form closes, and its DialogResult is discarded here.
            msg.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so this call frees it.
            msg.Dispose();
        }

        public static void HDRShowError(String error, bool yes)
        {
            ShowInformationDialog msg = new ShowInformationDialog(error,yes);
            msg.StartPosition = FormStartPosition.CenterParent;
            msg.ShowDialog();
            msg.Dispose();
        }

        public static void HDRShowError(String error, String cancel)
        {
            ShowInformationDialog msg = new ShowInformationDialog(error,cancel);
            msg.StartPosition = FormStartPosition.CenterParent;
            msg.ShowDialog();
            msg.Dispose();
        }

        public static ShowInformationDialog GetInformation(String error)
        {
            // The caller must call ShowDialog and Dispose on the returned form.
            ShowInformationDialog msg = new ShowInformationDialog(error);
            msg.StartPosition = FormStartPosition.CenterParent;
            return msg;
        }

        public static ShowInformationDialog GetInformation(String error, bool yes)
        {
            ShowInformationDialog msg = new ShowInformationDialog(error, yes);
            msg.StartPosition = FormStartPosition.CenterParent;
            return msg;
        }


        public static void HDRShowYesNoCancel(String error)
        {
            // The button the user picks is lost with the discarded result; GetYesNoCancel lets the
            // caller read it.
            YesNoCancelDialog msg = new YesNoCancelDialog(error);
            msg.StartPosition = FormStartPosition.CenterParent;
            msg.ShowDialog();
            msg.Dispose();
        }

        /// <summary>
        /// Same as GetInformation but builds a YesNoCancelDialog; the caller still decides when to show it.
        /// </summary>
        public static YesNoCancelDialog GetYesNoCancel(String error)
        {
            YesNoCancelDialog msg = new YesNoCancelDialog(error);
            msg.StartPosition = FormStartPosition.CenterParent;
            return msg;
        }


     
    }
}
