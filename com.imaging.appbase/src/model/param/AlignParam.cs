namespace com.imaging.appbase.model.param
{
    /// <summary>
    /// How the exposures of a bracket are aligned before the merge. The presets are shared
    /// objects: callers pick one and do not change it.
    /// </summary>
    public class AlignParam
    {
        /// <summary>
        /// Fast and Slow choose the native aligner; the other three name the presets the batch
        /// window offers.
        /// </summary>
        public enum AlignMethod { Fast, Slow, NO_ALIGN, XY_SHIFT_ONLY, XY_SHIFT_ROTATE }

        public bool bUseEXIF = true;
        public bool bAlign = false;
        public AlignMethod Method = AlignMethod.Fast;
        public int iRotateStepNum = 0;
        public float fRotateStepValue = 0f;
        public int iLevel = 4;
        public bool bOnlyShift = true;
        public bool bGradient = false;

        public static AlignParam NoAlign = new AlignParam();
        public static AlignParam xyShiftOnly = new AlignParam { bAlign = true };
        public static AlignParam xy8ShiftAndRotation = new AlignParam { bAlign = true, bOnlyShift = false, iRotateStepNum = 10, fRotateStepValue = 0.1f };
        public static AlignParam xy16ShiftAndRotation = new AlignParam { bAlign = true, Method = AlignMethod.Slow, bOnlyShift = false, iRotateStepNum = 10, fRotateStepValue = 0.1f, bGradient = true };
    }
}
