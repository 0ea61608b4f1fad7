using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.imaging.appbase.util.memory
{
    /// <summary>
    /// Large unmanaged blocks for the image planes. Like virtual memory they start zeroed,
    /// AllocateLarge returns IntPtr.Zero when the memory can't be had, and freeing a block
    /// that is no longer held does nothing.
    /// </summary>
    public static unsafe class MemoryUtil
    {
        private static readonly HashSet<IntPtr> held = new HashSet<IntPtr>();

        public static IntPtr AllocateLarge(ulong bytes)
        {
            IntPtr p;
            try
            {
                p = Marshal.AllocHGlobal(new IntPtr((long)bytes));
            }
            catch (OutOfMemoryException)
            {
                return IntPtr.Zero;
            }
            byte* b = (byte*)p;
            ulong i = 0;
            for (; i + 8 <= bytes; i += 8)
                *(ulong*)(b + i) = 0;
            for (; i < bytes; i++)
                b[i] = 0;
            lock (held)
                held.Add(p);
            return p;
        }

        public static void FreeLarge(IntPtr p, ulong bytes)
        {
            lock (held)
            {
                if (held.Remove(p))
                    Marshal.FreeHGlobal(p);
            }
        }

        public static void FreeLarge(void* p)
        {
            FreeLarge(new IntPtr(p), 0);
        }
    }
}
