using System.Text;
using Microsoft.Win32;
using com.imaging.appbase.util.license;

namespace com.rensaro.helper.util
{
    /// <summary>
    /// The offline licence of the Japanese edition.
    /// </summary>
    public static class JpRegisterUtil
    {
        /// <summary>
        /// "HT" and eight digits derived one-way from the licence's hash.
        /// </summary>
        public static string GetCode(string license)
        {
            string hash = LicenseGenerator.HashString(license.Trim());
            StringBuilder code = new StringBuilder("HT");
            for (int i = 0; i < 8; i++)
                code.Append(System.Convert.ToInt32(hash.Substring(i, 1), 16) % 10);
            return code.ToString();
        }

        /// <summary>
        /// Stores the licence where RegistotForChina.ReadLicenseCodeFromRegedit reads it.
        /// </summary>
        public static void WriteRegister(string license)
        {
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true) ?? Registry.LocalMachine.CreateSubKey("SOFTWARE");
            software.CreateSubKey("QualaNo").SetValue("HTcompany", license);
        }
    }
}
