using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.imaging.appbase.util.old
{
    /// <summary>
    /// Image file formats known to FreeImage (values as in FreeImage.h).
    /// </summary>
    internal enum FREE_IMAGE_FORMAT
    {
        /// <summary>
        /// These values go straight to native calls and must keep their FreeImage.h numbers.
        /// </summary>
        FIF_UNKNOWN = -1,
        FIF_TIFF = 18,
        FIF_HDR = 26,
        FIF_EXR = 29,
        FIF_RAW = 34
    }

    /// <summary>
    /// Pixel data types of a FreeImage bitmap (values as in FreeImage.h).
    /// </summary>
    internal enum FREE_IMAGE_TYPE
    {
        FIT_UNKNOWN = 0,
        FIT_RGB16 = 9,
        FIT_RGBF = 11
    }

    internal delegate void FreeImage_OutputMessageFunction(FREE_IMAGE_FORMAT format, string msg);

    /// <summary>
    /// Thin P/Invoke layer over the FreeImage library. Bitmaps are handed out as uint ids, each
    /// mapped to its native FIBITMAP pointer; id 0 stands for a null bitmap.
    /// </summary>
    internal class FreeImage
    {
        private const string dllName = "FreeImage.dll";

        private static readonly object handleLock = new object();
        private static readonly Dictionary<uint, IntPtr> handles = new Dictionary<uint, IntPtr>();
        private static uint nextId = 1;

        // Keeps the installed message handler alive while native code may call it.
        private static FreeImage_OutputMessageFunction outputMessage;

        #region Handle table

        /// <summary>
        /// A null native pointer maps to id 0, so callers test one value for failure.
        /// </summary>
        private static uint register(IntPtr dib)
        {
            if (dib == IntPtr.Zero)
            {
                return 0;
            }
            lock (handleLock)
            {
                // Once nextId wraps past uint.MaxValue, this skips 0 and any id still in use. For
                // example, after 4294967295 the next id tried is 0, which is skipped to 1.
                while (nextId == 0 || handles.ContainsKey(nextId))
                {
                    nextId++;
                }
                uint id = nextId++;
                handles[id] = dib;
                return id;
            }
        }

        /// <summary>
        /// Unknown ids, including 0 and ids already unloaded, give IntPtr.Zero, which the getters
        /// pass to native code as is.
        /// </summary>
        private static IntPtr lookup(uint id)
        {
            lock (handleLock)
            {
                IntPtr dib;
                if (handles.TryGetValue(id, out dib))
                {
                    return dib;
                }
                return IntPtr.Zero;
            }
        }

        #endregion

        #region Native entry points

        [DllImport(dllName, EntryPoint = "FreeImage_Initialise")]
        private static extern void NativeInitialise([MarshalAs(UnmanagedType.Bool)] bool loadLocalPluginsOnly);

        [DllImport(dllName, EntryPoint = "FreeImage_SetOutputMessage")]
        private static extern void NativeSetOutputMessage(FreeImage_OutputMessageFunction omf);

        /// <summary>
        /// The filename is marshalled with the default ANSI character set.
        /// </summary>
        [DllImport(dllName, EntryPoint = "FreeImage_Load")]
        private static extern IntPtr NativeLoad(FREE_IMAGE_FORMAT format, string filename, int flags);

        /// <summary>
        /// Marshalled as a 4-byte BOOL to match the native int-sized return.
        /// </summary>
        [DllImport(dllName, EntryPoint = "FreeImage_Save")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool NativeSave(FREE_IMAGE_FORMAT format, IntPtr dib, string filename, int flags);

        [DllImport(dllName, EntryPoint = "FreeImage_AllocateT")]
        private static extern IntPtr NativeAllocateT(FREE_IMAGE_TYPE type, int width, int height, int bpp, uint redMask, uint greenMask, uint blueMask);

        [DllImport(dllName, EntryPoint = "FreeImage_Unload")]
        private static extern void NativeUnload(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetImageType")]
        private static extern FREE_IMAGE_TYPE NativeGetImageType(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetBPP")]
        private static extern uint NativeGetBPP(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetWidth")]
        private static extern uint NativeGetWidth(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetHeight")]
        private static extern uint NativeGetHeight(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetPitch")]
        private static extern uint NativeGetPitch(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetBits")]
        private static extern IntPtr NativeGetBits(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_GetScanLine")]
        private static extern IntPtr NativeGetScanLine(IntPtr dib, int scanline);

        [DllImport(dllName, EntryPoint = "FreeImage_ConvertToRGB16")]
        private static extern IntPtr NativeConvertToRGB16(IntPtr dib);

        [DllImport(dllName, EntryPoint = "FreeImage_ConvertToRGBF")]
        private static extern IntPtr NativeConvertToRGBF(IntPtr dib);

        #endregion

        internal static void Initialise(bool loadLocalPluginsOnly)
        {
            NativeInitialise(loadLocalPluginsOnly);
        }

        internal static void SetOutputMessage(FreeImage_OutputMessageFunction omf)
        {
            // Stored before the native call so the delegate is referenced from the moment native
            // code can call it.
            outputMessage = omf;
            NativeSetOutputMessage(omf);
        }

        /// <summary>
        /// Returns 0 when the file could not be read.
        /// </summary>
        internal static uint Load(FREE_IMAGE_FORMAT format, string filename, int flags)
        {
            return register(NativeLoad(format, filename, flags));
        }

        /// <summary>
        /// An unknown id returns false without calling native code.
        /// </summary>
        internal static bool Save(FREE_IMAGE_FORMAT format, uint dib, string filename, int flags)
        {
            IntPtr p = lookup(dib);
            if (p == IntPtr.Zero)
            {
                return false;
            }
            return NativeSave(format, p, filename, flags);
        }

        internal static uint AllocateT(FREE_IMAGE_TYPE type, int width, int height, int bpp, uint redMask, uint greenMask, uint blueMask)
        {
            return register(NativeAllocateT(type, width, height, bpp, redMask, greenMask, blueMask));
        }

        /// <summary>
        /// Frees the native bitmap and forgets its id; an unknown id does nothing.
        /// </summary>
        internal static void Unload(uint dib)
        {
            // The id is removed under the lock, so a second Unload of the same id finds nothing
            // and returns. The native free happens outside the lock so lookups are not held up.
            IntPtr p;
            lock (handleLock)
            {
                if (!handles.TryGetValue(dib, out p))
                {
                    return;
                }
                handles.Remove(dib);
            }
            NativeUnload(p);
        }

        internal static FREE_IMAGE_TYPE GetImageType(uint dib)
        {
            return NativeGetImageType(lookup(dib));
        }

        internal static uint GetBPP(uint dib)
        {
            return NativeGetBPP(lookup(dib));
        }

        internal static uint GetWidth(uint dib)
        {
            return NativeGetWidth(lookup(dib));
        }

        internal static uint GetHeight(uint dib)
        {
            return NativeGetHeight(lookup(dib));
        }

        internal static uint GetPitch(uint dib)
        {
            return NativeGetPitch(lookup(dib));
        }

        internal static IntPtr GetBits(uint dib)
        {
            return NativeGetBits(lookup(dib));
        }

        /// <summary>
        /// Scanline 0 is the bottom row of the image.
        /// </summary>
        internal static IntPtr GetScanLine(uint dib, int scanline)
        {
            return NativeGetScanLine(lookup(dib), scanline);
        }

        /// <summary>
        /// Returns a new bitmap; the source stays loaded.
        /// </summary>
        internal static uint ConvertToRGB16(uint dib)
        {
            // The converted bitmap gets its own id, which the caller must Unload separately from
            // the source.
            return register(NativeConvertToRGB16(lookup(dib)));
        }

        internal static uint ConvertToRGBF(uint dib)
        {
            return register(NativeConvertToRGBF(lookup(dib)));
        }
    }
}
