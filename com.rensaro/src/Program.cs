using System;
using System.Windows.Forms;
using com.imaging.appbase.model.registor;
using com.rensaro.helper.manager;

namespace com.rensaro
{
    static class Program
    {
        /// <summary>
        /// Settles the licence first: the full version only with a stored licence that
        /// authorises; the Japanese edition asks for its licence while none is stored.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainWindow main = new MainWindow();
            MainWindow.IsFreeVersion = !regist.IsOrNotRegist;
            if (ImageHelper.getConfigureManager().getHDRConfig().ProductLanguage.Trim() == "JP"
                && RegistotForChina.ReadLicenseCodeFromRegedit() == null)
            {
                new JPRegister(main).ShowDialog();
            }
            try
            {
                if (!new LicenseCheck().Check())
                    MainWindow.IsFreeVersion = true;
            }
            catch (Exception)
            {
                MainWindow.IsFreeVersion = true;
            }
            Application.Run(main);
        }
    }
}
