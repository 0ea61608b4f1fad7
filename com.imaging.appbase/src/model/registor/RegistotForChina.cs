/*
 * Stores a user name and license code as values under HKEY_LOCAL_MACHINE\SOFTWARE\QualaNo and
 * reads values back from that key. WirteLicenseToRegedit sets the "user" and "license" values,
 * which GetUser_name and getLicense_code read back. The readers open SOFTWARE and then QualaNo
 * with write access.
 */
using System;

using Microsoft.Win32;

namespace com.imaging.appbase.model.registor
{
    public class RegistotForChina
    {
        private Boolean isRegisted;

        public Boolean IsRegisted
        {
            get { return isRegisted; }
        }

        public static string ReadLicenseCodeFromRegedit(string path) {
            return null;
        }

        //写入用户信息和licenseCode
        public static void WirteLicenseToRegedit(String user,String licenseCode)
        {
            // Any exception from opening or writing the keys is swallowed, so the caller cannot
            // tell whether anything was stored.
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                RegistryKey software = localMachine.OpenSubKey("SOFTWARE",true);
                // CreateSubKey opens QualaNo if it already exists, so a repeated call overwrites
                // both values instead of failing.
                RegistryKey System = software.CreateSubKey("QualaNo");
                System.SetValue("user", user);
                System.SetValue("license", licenseCode);


            }catch(Exception){
            }
        }


        public static string ReadLicenseCodeFromRegedit()
        {
            String result = string.Empty;

            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                RegistryKey    software = localMachine.OpenSubKey("SOFTWARE",true);
                RegistryKey registerKey = software.OpenSubKey("QualaNo",true);
                               
                // This reads "HTcompany". An absent value yields null, and an absent QualaNo key
                // throws here, which the catch also turns into null.
                result = (string)registerKey.GetValue("HTcompany");
                   

            }catch(Exception){
                return null;
            }
            return result;
        }

        /// <summary>
        /// Without a try block, a missing SOFTWARE\QualaNo key makes this throw instead of
        /// returning null.
        /// </summary>
        public static String GetUser_name()
        {
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey software = localMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey registerKey = software.OpenSubKey("QualaNo", true);
            String user_name = (string)registerKey.GetValue("user");
            return user_name;
        }

        /// <summary>
        /// Reads the "license" value written by WirteLicenseToRegedit, with the same missing-key
        /// behaviour as GetUser_name.
        /// </summary>
        public static String getLicense_code()
        {
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey software = localMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey registerKey = software.OpenSubKey("QualaNo", true);
            String license_code = (string)registerKey.GetValue("license");
            return license_code;
        }

    }
}
