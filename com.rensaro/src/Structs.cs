/*
 * Declares value types with fixed byte layouts, so their fields sit at set offsets in memory, plus
 * a simple pair of image name strings.
 */
using System;

namespace com.rensaro
{
    /// <summary>
    /// Two 4-byte ints at offsets 0 and 4, then a 4-byte float at 8, put the byte pointer at offset
    /// 12, inside a fixed 16-byte size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    struct LDRPhoto
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        internal Int32 w;
        [System.Runtime.InteropServices.FieldOffset(4)]
        internal Int32 h;
        [System.Runtime.InteropServices.FieldOffset(8)]
        internal float exposure;
        [System.Runtime.InteropServices.FieldOffset(12)]
        internal unsafe Byte* l;
    }
    /// <summary>
    /// Two 8-byte doubles at offsets 0 and 8 fill the 16 bytes exactly.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(
        System.Runtime.InteropServices.LayoutKind.Explicit, Size=16,CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    struct TBFParam
    {
        [System.Runtime.InteropServices.FieldOffset(0)]
        double sigma_s;
        [System.Runtime.InteropServices.FieldOffset(8)]
        double sigma_r;
    }
    public struct _imageType
    {
        public string ImageName;
        public string ImageLastName;
    }
}
