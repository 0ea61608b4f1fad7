namespace com.rensaro.helper.util
{
    public static class GetLumValue
    {
        /// <summary>
        /// The brightness slider as FastToneCompression uses it: half the swing around 50 (0..100 gives 25..75).
        /// </summary>
        public static int GetLum(int lum)
        {
            return 25 + lum / 2;
        }
    }
}
