using System;
using System.IO;

namespace com.imaging.appbase.Log
{
    /// <summary>
    /// Appends the failure texts of the core to a log file in the temporary folder.
    /// </summary>
    public class Log
    {
        private string _file;

        public void Init()
        {
            _file = Path.Combine(Path.GetTempPath(), "HDR_Core.log");
        }

        public string AlignLog
        {
            set { write("align", value); }
        }

        public string TmoLog
        {
            set { write("tonemap", value); }
        }

        private void write(string step, string text)
        {
            try
            {
                lock (this)
                {
                    File.AppendAllText(_file, DateTime.Now + " " + step + ": " + text + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }
    }
}
