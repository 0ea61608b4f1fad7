/*
 * Reads and writes license data as string values under a fixed subkey of
 * HKEY_LOCAL_MACHINE\SOFTWARE. It asks the authorization manager from GlobalManager to check a
 * user and license pair. Each registry method catches any exception and returns false or null, or
 * ignores the error when writing. The four getters store what they read in the two static fields,
 * with GetBasicLicense also writing into username, and authorize() passes those fields on.
 */
using System;
using Microsoft.Win32;
using com.imaging.appbase.manager;


namespace com.imaging.appbase.model.registor
{
    public class regist
    {
        /// <summary>
        /// These fields are shared by the getters below and read by authorize(). They hold a single
        /// space until a getter runs.
        /// </summary>
        private static string username = " ";
        private static string licensecode = " ";


        public static bool IsOrNotRegist
        {
            // Reads the pair again through the getters; the local licensecode hides the static
            // field of the same name. A null license returns false before the authorization
            // manager is called, while a null user is passed through to it.
            get {
                    if (!readRegist())
                    {
                        return false;
                    }
                    else 
                    {
                        string user = getUser_name();
                        string licensecode = getLicense_code();
                        if (licensecode == null)
                        {
                            return false;
                        }
                        return GlobalManager.getAuthManager().authorize(user, licensecode);
                    }
                }
        }
        public static bool readRegist()
        {
            RegistryKey mCenterReg;
            try
            {
                // OpenSubKey returns null for an absent subkey, so a missing key shows up as a
                // NullReferenceException that the catch turns into false. A write-access open that
                // is refused also ends in false.
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //读取子项Info的键值
                mCenterReg = reg.OpenSubKey("QualaNo", true);
                string license_code = mCenterReg.GetValue("license") as string;

                // Only the presence of a string "license" value counts here; its content is not
                // checked.
                if (license_code != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Stores the basic pair under separate value names and leaves the "user"/"license" pair
        /// untouched. CreateSubKey opens the subkey if it already exists. Errors are ignored, so
        /// the caller cannot tell whether anything was written.
        /// </summary>
        public static void BasicWriteRegedit(string user, string license)
        {

            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //添加一个子项 
                RegistryKey Info = reg.CreateSubKey("QualaNo");
                Info.SetValue("basicUser", user);
                Info.SetValue("basicLicense", license);
            }
            catch(Exception e)
            {

            }


        }

        public static string GetBasicUser()
        {
            RegistryKey mCenterReg;
            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //读取子项Info的键值
                mCenterReg = reg.OpenSubKey("QualaNo", true);
                username = mCenterReg.GetValue("basicUser") as string;
                return username;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public static string GetBasicLicense()
        {
            RegistryKey mCenterReg;
            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //读取子项Info的键值
                mCenterReg = reg.OpenSubKey("QualaNo", true);
                // The basic license is stored in the username field, the same field that
                // GetBasicUser and getUser_name write.
                username = mCenterReg.GetValue("basicLicense") as string;
                return username;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        //向注册表中写入 
        public static void writeRegist(string user, string license)
        {

            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //添加一个子项 
                RegistryKey Info = reg.CreateSubKey("QualaNo");
                Info.SetValue("user", user);
                Info.SetValue("license", license);
            }
            catch(Exception e)
            {
               
            }


        }

        public static string getUser_name()
        {
            RegistryKey mCenterReg;
            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //读取子项Info的键值
                mCenterReg = reg.OpenSubKey("QualaNo", true);
                username = mCenterReg.GetValue("user") as string;
                return username;
            }
            catch(Exception e)
            {
                return null;
            }
        }
        public static string getLicense_code()
        {
            RegistryKey mCenterReg;
            try
            {
                RegistryKey reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                //读取子项Info的键值
                mCenterReg = reg.OpenSubKey("QualaNo", true);
                licensecode = mCenterReg.GetValue("license") as string;
                return licensecode;
            }
            catch(Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the cached fields rather than reading the user and license again, so the result
        /// depends on which getters ran last. readRegist only confirms that a license value exists.
        /// </summary>
        public static bool authorize()
        {
            return readRegist() && GlobalManager.getAuthManager().authorize(username, licensecode);


        }


    }
}
