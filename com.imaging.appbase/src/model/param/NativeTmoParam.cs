namespace com.imaging.appbase.model.param
{
    /// <summary>
    /// Parameter block of the native tone mapper (Xxx6000.dll XDll); the field order is its
    /// layout. data holds the three colour planes, res_data the 24-bit output rows.
    /// </summary>
    internal unsafe struct NativeTmoParam
    {
        public int w;
        public int h;
        public float* data;
        public float* lum;
        public float* lumout;
        public float lumMax;
        public float lumMin;
        public float intensity;
        public float lumoffset;
        public float gamma;
        public float light;
        public byte* res_data;
        public int lineOffset;
        public float* sRGB;
        public float* sRGBinv;
        public float* sRGBLOG;
        public float* EXP_LUT;
        public float* POW8_LUT;
    }
}
