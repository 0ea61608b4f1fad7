/*
 * Decides whether the application runs as the paid edition and whether a time-limited trial window
 * is still open. authorize stores a username and license, then check compares the license with a
 * hash of the username plus a string from a native library, setting _isFreeVersion. load keeps the
 * trial state in a small binary file in the working directory and sets _isAuth. saveTicks adds
 * elapsed usage time to the same file. init runs load before check, so trial state is settled
 * before the edition is decided.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using com.imaging.appbase.util.license;
using System.IO;

namespace com.imaging.appbase.manager.impl
{
    /// <summary>
    /// 授权管理类
    /// </summary>
    internal class AuthManagerImpl : IAuthManager
    {
        /// <summary>
        /// Until authorize succeeds, _isFreeVersion stays true, so a fresh instance reports the
        /// free edition.
        /// </summary>
        private string _username = null;
        private string _license = null;
        private bool _isFreeVersion = true;

        private FileInfo _datafile = null;
        private int _count;
        private long length = 0;
        private long saveTick = 0;
        private long startTick = 0;
        /// <summary>
        /// _isAuth starts true; load is the only code that sets it false, when the current or
        /// stored time falls outside the allowed window.
        /// </summary>
        private bool _isAuth = true;

        internal AuthManagerImpl()
        {
            // startTick is the base from which saveTicks measures elapsed usage; saveTicks resets
            // it after each save.
            startTick = DateTime.Now.Ticks;
        }

        /// <summary>
        /// The returned pointer is read as a null-terminated ANSI string; check does not use the
        /// length written to outLength.
        /// </summary>
        [DllImport("pixeltrans.dll", EntryPoint = "getLicense", CharSet = CharSet.Ansi)]
        unsafe static extern sbyte* getLicense(int* outLength);

        /// <summary>
        /// 判断是否为开源版
        /// </summary>
        public bool IsFreeVersion
        {
            get {return _isFreeVersion;}
        }

        public bool isFreeVersion(){
            return _isFreeVersion;
        }
        /// <summary>
        /// Returns true only when check accepted the license, that is, the inverse of
        /// _isFreeVersion.
        /// </summary>
        public bool authorize(string username, string license)
        {
            _username = username;
            _license = license;
            check();
            return !_isFreeVersion;
        }
        
        public bool isNoLazyAuthorized() { return _isAuth; }

        public bool isAuthorized() { return _isAuth; }

        public bool isExpired() { return _isAuth; }

        private void init()
        {
            load();
            check();
        }

        /// <summary>
        /// 把数据刷新到数据文件里。
        /// </summary>
        private void saveTicks()
        {
            try
            {
                // With length at zero nothing is written; only the clock base is reset.
                if (length == 0)
                {
                    startTick = DateTime.Now.Ticks;
                    return;
                }

                //计算时间
                DateTime dst = DateTime.Now;
                long tick = dst.Ticks - startTick;
                //重新设置时间

                startTick = DateTime.Now.Ticks;
                // Elapsed ticks are doubled before being added, so 10 seconds of use adds 20
                // seconds' worth of ticks to the stored tally.
                saveTick += (2 * tick);
                //保存Ticks

                _datafile = new FileInfo(".HDRMerge.d");
                FileStream fio = _datafile.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite);
                BinaryWriter writer = new BinaryWriter(fio);

                // The file holds two Int64 values: bytes 0 to 7 hold the offset start time and
                // bytes 8 to 15 the usage tally. Seeking to 8 rewrites only the tally.
                writer.Seek(8, SeekOrigin.Begin);
                writer.Write(saveTick);
                writer.Close();
                fio.Close();
            }
            catch (Exception) { }
        }

        private void load()
        {
            _datafile = new FileInfo(".HDRMerge.d");
            FileStream fio = _datafile.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite);
            BinaryReader reader = new BinaryReader(fio);

            long pstart = 0;
            DateTime dst = DateTime.Now;
            try
            {
                // On a new, empty file ReadInt64 throws and the catch leaves pstart at 0. That
                // zero marks a first run, and saveTick keeps its current value.
                pstart = reader.ReadInt64();
                saveTick = reader.ReadInt64();
            }
            catch (Exception)
            {
                pstart = 0;
            }
            finally
            {
                // This adds back the same constant that the first-run write subtracts, which
                // restores the value produced by ToBinary.
                if (pstart != 0)
                    pstart += 14623465;
            }
            
            //实际使用时间，对比起始使用时间
            DateTime realuse = DateTime.Now;
            if (pstart != 0)
            {
                realuse = DateTime.FromBinary(pstart);
            }

            dst = new DateTime(saveTick);
            DateTime dst2 = DateTime.Now;

            // 30天授权去掉之后，收到邮件的人将会可用。 09/29/2009
            realuse = new DateTime(2009, 9, 29);

            long start = dst2.Ticks;
            DateTime end = new DateTime(2009, 10, 25);
            long reals = realuse.Ticks;
            long reale = end.Ticks;

            // The trial fails if a start is recorded and the clock reads earlier than the start
            // date, if the clock is past the end date, or if the stored usage tally is past the
            // end date.
            if ((pstart != 0 && dst2.CompareTo(realuse) < 0)
                || dst2.CompareTo(end) > 0 || saveTick > end.Ticks)
            {
                // 过期了，设置授权失败
                _isAuth = false;

                return;
            }

            if (pstart != 0)
            //如果已经获得开始时间了，就跳过这个步骤.
            {
                _isAuth = true;
                return;
            }

            //第一次使用，开始记录时间

            //时间如果被调过就不管了 2009年就2009年 
            //因为原来开发的时间20090817, 到2009年10月24号就超时了
            DateTime standard = new DateTime(2009,9,29);
            // The recorded start is the later of the fixed start date and the current time.
            if (dst2.CompareTo(standard) > 0) standard = dst2;
            
            long st = standard.ToBinary();
            if (pstart == 0)
            {
                BinaryWriter writer = new BinaryWriter(fio);
                writer.Seek(0, SeekOrigin.Begin);

                //得到最大的一个加上当前的double数
                if (dst2.CompareTo(standard) > 0)
                {
                    writer.Write(dst2.ToBinary() - 14623465);
                    //保持使用时间
                    writer.Write(dst2.Ticks);
                    saveTick = dst2.Ticks;
                }
                else
                {
                    // On a first run the header is written: the start time minus the offset that
                    // load adds back, then the start ticks as the initial usage tally.
                    writer.Write(standard.ToBinary() - 14623465);
                    //保持使用时间
                    writer.Write(standard.Ticks);
                    saveTick = standard.Ticks;
                }

                writer.Close();
            }

            _isAuth = true;

            fio.Close();
            reader.Close();
        }

        public unsafe delegate byte[] GetMD5Code(byte* name, int len);

        /// <summary>
        /// Reads a null-terminated string, hashes it, keeps the first 25 characters and returns
        /// them as UTF-8 bytes.
        /// </summary>
        private unsafe byte[] computeMD5(byte* str, int len)
        {
            string t = new string((sbyte*)str);
            string md5 = LicenseGenerator.HashString(t);
            md5 = md5.Substring(0, 25);
            return Encoding.UTF8.GetBytes(md5);
        }
        /// <summary>
        /// The native string is appended to the username and hashed. The first 25 characters of the
        /// hash must equal the license exactly, using ordinal, case-sensitive comparison. A null
        /// username adds nothing, and a null license never matches.
        /// </summary>
        private unsafe void check()
        {
            int len = 0;
            sbyte* s = getLicense(&len);
            string m = new string(s);
            string t = _username;
            t += m;
            string md5 = LicenseGenerator.HashString(t);
            md5 = md5.Substring(0, 25);
            // The flag is reset first, so a failed re-authorization drops an earlier paid state.
            _isFreeVersion = true;
            if (md5.Equals(_license))
            {
                _isFreeVersion = false;
            }
        }
    }
}
