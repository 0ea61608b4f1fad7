/*
 * Validates a stored license against a remote service. Check reads a user name and license code
 * from a subkey under HKLM\SOFTWARE through the two getters, adds the MAC address of an IP-enabled
 * adapter, and sends all three as a query string in a GET request. The reply is split on angle
 * brackets, and its fifth piece decides the result. A reply piece of "0" also deletes the registry
 * subkey, removing the stored values.
 */
namespace com.rensaro {
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Management;
    using System.Net;

    internal class LicenseCheck {
        /// <summary>
        /// Returns the stored user as a string, or null when the subkey or value is missing or the
        /// value is not a string. A missing subkey leaves key2 null, and the resulting exception is
        /// caught. Opening with write access needs rights to write HKLM; lacking them throws and
        /// also yields null.
        /// </summary>
        public string getUser_name() {
            try {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey key2 = key.OpenSubKey("QualaNo", true);
                object objA = key2.GetValue("user");
                if (objA != null) {
                    return (string)objA;
                }
            } catch (Exception) {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as getUser_name, for the license value, with the same null cases.
        /// </summary>
        public string getLicense_code() {
            try {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey key2 = key.OpenSubKey("QualaNo", true);
                object objA = key2.GetValue("license");
                if (objA != null) {
                    return (string)objA;
                }
            } catch (Exception) {
                return null;
            }
            return null;
        }

        public bool Check() {
            // Either value missing counts as passing without contacting the service. Each getter
            // is called again below, so the registry is read twice.
            if ((this.getUser_name() == null) || (this.getLicense_code() == null)) {
                return true;
            }
            string username = this.getUser_name().Trim();
            string license = this.getLicense_code().Trim();
            string str3 = string.Empty;
            string str4 = string.Empty;
            HttpWebRequest request = null;
            WebResponse response = null;
            Stream stream = null;
            StreamReader reader = null;
            if (username == null) {
                return false;
            }
            string macaddress = this.GetMACAddress();
            // The username is followed by a space before its closing tag, and no value is escaped.
            // A null MAC adds nothing to the string.
            string str5 = "Auth=<AuthenticateRequest><Username>" + username + " </Username><License>" + license + "</License><Mac>" + macaddress + "</Mac></AuthenticateRequest>";
            try {
                Uri requestUri = new Uri("http://api.license-service.example/Authenticate.aspx?" + str5);
                request = (HttpWebRequest)WebRequest.Create(requestUri);
                response = request.GetResponse();
                stream = response.GetResponseStream();
                reader = new StreamReader(stream);
                // Lines are joined without separators, so a multi-line reply is read as one
                // string.
                while ((str3 = reader.ReadLine()) != null) {
                    str4 = str4 + str3;
                }
                stream.Close();
                reader.Close();
                string str6 = str4;
                char[] separator = new char[] {
                    '<',
                    '>'
                };
                // Example: the reply "<R><S>1</S></R>" splits into "", "R", "", "S", "1", "/S",
                // "", "/R", "", so index 4 is "1", the text inside the second element.
                string[] strArray3 = str6.Split(separator);
                // Fewer than 3 pieces is handled here. With 3 or 4 pieces, index 4 throws, and the
                // catch below also returns true.
                if (strArray3.Length < 3) {
                    return true;
                }
                string strA = strArray3[4];
                // Only "0" fails the check; any other text passes.
                if (strA.Equals("0")) {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                    key.DeleteSubKey("QualaNo");
                }
                return !strA.Equals("0");
            } catch (Exception) {
                return true;
            }
        }

        /// <summary>
        /// Splits an upload reply on angle brackets and reads its ninth piece. e.Result throws if
        /// the upload failed, and fewer than nine pieces throws here.
        /// </summary>
        private void OnUpLoadFileCompleted(object sender, UploadStringCompletedEventArgs e) {
            string result = e.Result;
            char[] separator = new char[] {
                '<',
                '>'
            };
            string[] strArray = result.Split(separator);
            string str2 = strArray[8];
        }

        /// <summary>
        /// Queries WMI for every network adapter configuration. When several are IP-enabled, the
        /// last one enumerated wins; when none is, null is returned.
        /// </summary>
        private string GetMACAddress() {
            string macAddress = null;
            ManagementClass class2 = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection instances = class2.GetInstances();
            foreach (ManagementObject obj2 in instances) {
                if (Convert.ToBoolean(obj2["ipEnabled"])) {
                    macAddress = obj2["MacAddress"].ToString();
                }
            }
            return macAddress;
        }
    }
}
