/*
 * Connects the application's image objects to native alignment, HDR merge and tone-mapping
 * libraries through P/Invoke, and turns native progress callbacks into ProgressChanged events. In
 * a typical run, align sorts the source exposures, recomputes their exposure values and may hand
 * them to a native aligner. merge then builds a float result image, and tonemap renders that image
 * into a 24-bit RGB bitmap. The fields progArgs and isBatch carry the current stage and the batch
 * flag from the public methods to the prog and progMerge callbacks. Native failures are logged or
 * caught and rethrown as AlignException, MergeException or TmoException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.util.align;
using com.imaging.appbase.model.args;
using com.imaging.appbase.util.UIevent;
using com.imaging.appbase.Log;
using System.Drawing;
using System.Drawing.Imaging;

namespace com.imaging.appbase.model.algorithm.impl
{
    internal partial class AlgorithmImpl : IAlgorithm
    {
        #region Fields

        /// <summary>
        /// Both delegates are created once in the constructor and kept in fields, so they stay
        /// reachable while native code holds them as callbacks. prog reports into the 0–50% band of
        /// a stage and progMerge into the 50–100% band.
        /// </summary>
        private Progress prog = null;
        private Progress progMerge = null;
        /// <summary>
        /// Holds the stage that the progress callbacks update. While it is null, native progress
        /// calls are dropped without raising an event.
        /// </summary>
        private ProgressArgs progArgs = null;

        /// <summary>
        /// When true, the callbacks raise no events. merge and tonemap set it from their argument,
        /// and tonemap resets it to false after a successful run. align does not touch it.
        /// </summary>
        private bool isBatch = false;
        Log.Log log;
        #endregion

        #region Enums

        /// <summary>
        /// The explicit numbers fix the integer values that hmSetCurve receives for each curve
        /// mode.
        /// </summary>
        public enum CurveMode { CM_PD_BT_709 = 0, CM_PD_SRGB = 1, CM_PD_ASRGB = 2, CM_PD_LINEAR = 3, CM_CALCULATE_SIMPLE = 4, CM_CALCULATE = 5 }
        #endregion
        #region Native Methods

        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void hmDestroyResult(Constant.Merge_result* result);

        [DllImport("Memmgr.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void* allocateBytes(UInt32 count, [MarshalAs(UnmanagedType.LPStr)] String file, Int32 line, [MarshalAs(UnmanagedType.LPStr)] string func);

        [DllImport("Alignment_Sift.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void align(void** data, int* width, int* height, Boolean isRaw, int num, int iRotateStepNump, float fRotateStepValuep, int iLevelp, bool bOnlyShiftp, bool bGradientp);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int hmAlign(IntPtr merger, out int nw, out int nh, Progress prog);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr hmCreateMerger(IntPtr[] src, int n);
        [DllImport("Alignment.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void alignOut(void** data, int* width, int* height, Boolean isRaw, int num, int iRotateStepNump, float fRotateStepValuep, int iLevelp, bool bOnlyShiftp, bool bGradientp, Progress prog);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern IntPtr hmCreateMerger8(byte** data, int w, int h, int n);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern IntPtr hmCreateMerger16(UInt16** data, int w, int h, int n);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern void hmDestroyMerger(IntPtr merger);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern int hmSetEV(IntPtr merger, float[] ev, bool IsTrue);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern int hmSetPath(IntPtr merger, [MarshalAs(UnmanagedType.LPStr)] string dir);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern int hmSetEVRef(IntPtr merger, float a, float gamma);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern int hmSetCurve(IntPtr merger, CurveMode mode);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static extern int hmMerge(IntPtr merger, IntPtr det, float dr, int linear);
        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static unsafe extern int hmMergeN(IntPtr merger, float* det, out Constant.Merge_result* result, out float dynamic, int linear, Progress prog);

        [DllImport("hdrmerge.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void hmCalculateFactor(IntPtr merger, float* preview, float* pvlum, int pw, int ph, float *lumMax, float *lumMin, float *outPhoto, float* hfilum, float dynrange, float* lumDynMin, float* bestLumOffset);

        /// <summary>
        /// Results come back through pointer arguments rather than the return value. mergeOne
        /// passes the addresses of its locals and copies lumMax, lumMin, lumDynMin and
        /// bestLumOffset into the tonemap parameters afterwards.
        /// </summary>
        [DllImport("Xxx6000.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern int Merge16(float* lumMax, float* lumMin, int w, int h, int numOfImgs, UInt16** photos, float* invExp, float* outPhoto, float* hfilum, float* preData, float* preLum, int shrink, [MarshalAs(UnmanagedType.LPStr)] string dir, double dynrange, float* lumDynMin, float* bestLumOffset, Progress prog);
        [DllImport("Xxx6000.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern int mergeSingle(float* lumMax, float* lumMin, float invExp, int w, int h, UInt16* inData, float* outPhoto, float* hfilum, float* preData, float* preLum, int shrink, [MarshalAs(UnmanagedType.LPStr)] string dir, double dynrange, float* lumDynMin, float* bestLumOffset, Progress prog);
        [DllImport("Memmgr.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void deallocateBytes(void* data);
        /// <summary>
        /// The parameter block is filled by GetNativeTmoParam, then adjusted by tonemap. tonemap
        /// sets each lookup-table pointer to a table or to null, depending on the tone-mapping
        /// branch.
        /// </summary>
        [DllImport("Xxx6000.dll", CharSet = CharSet.Unicode)]
        private static unsafe extern void XDll(NativeTmoParam* param, Progress prog, [MarshalAs(UnmanagedType.LPStr)] string dir);

        //获取亮度系数
        [DllImport("Xxx6000.dll")]
        private static unsafe extern float bestGuessOffset(double dyn, float* pLumMinWithDynRange, float lumMax, float lumMin, int w, int h, float* hfir, float* hfig, float* hfib, float* hfilum);

        /// <summary>
        /// Public static pass-through to the private bestGuessOffset import. Every pointer must
        /// refer to memory that stays fixed for the length of the call.
        /// </summary>
        public static unsafe float CalcBestGuessOffset(double dyn, float* pLumMinWithDynRange, float lumMax, float lumMin, int w, int h, float* hfir, float* hfig, float* hfib, float* hfilum)
        {
            return bestGuessOffset(dyn, pLumMinWithDynRange, lumMax, lumMin, w, h, hfir, hfig, hfib, hfilum);
        }
        #endregion

        /// <summary>
        /// The log is initialised here, before any method can write AlignLog or TmoLog to it.
        /// </summary>
        internal AlgorithmImpl()
        {
            prog = new Progress(ProgressPercent);
            progMerge = new Progress(ProgressPercentMerge);
            log = new Log.Log();
            log.Init();
        }

        #region Align Method

        /// <summary>
        /// Subscribers are added and removed only through the two methods below. updateProgress and
        /// both callbacks check for null before raising the event.
        /// </summary>
        private event EventHandler ProgressChanged;
        public void registerProgressEventHandler(EventHandler handle)
        {
            ProgressChanged += handle;
        }
        public void removeProgressEventHandler(EventHandler handle)
        {
            ProgressChanged -= handle;
        }

        /// <summary>
        /// Returns the disk cache file name when the bitmap is disk-cached or its pixel count
        /// exceeds MAX_SIZE_IN_MEM. Otherwise it returns an empty string. The result is passed to
        /// the native calls as their dir or file argument.
        /// </summary>
        private string GetTempFile(XBitmapData data)
        {
            if (data.IsDiskCache )
                return data.DiskBitmapData.CacheFileName;
            if (data.Width* data.Height > Constant.MAX_SIZE_IN_MEM)
                return data.DiskBitmapData.CacheFileName;
            return "";
        }

        /// <summary>
        /// w and h start as the first image's size and are replaced by the aligner's output size
        /// only when alignment runs. An empty array returns with w and h unchanged. An unsupported
        /// pixel type returns after w and h are set but before any sorting. A single image is still
        /// sorted and has its exposure and dynrange recomputed, but it is not aligned. The isBatch
        /// parameter only suppresses the Begin/End updates here. The prog callback still obeys the
        /// isBatch field left by the last merge or tonemap call.
        /// </summary>
        public unsafe void align(XBitmapData[] images, AlignParam param, ref double dynrange, ref int w,ref int h, bool isBatch)
        {
            if (images.Length == 0)
                return;

            w = images[0].Width;
            h = images[0].Height;

            XBitmapData.BitmapType type = images[0].Type;
            bool isRaw = false;
            if (type == XBitmapData.BitmapType.BYTE)
            {
                AlignUtil.sortXBitmapDataNormal(images);
                AlignUtil.recompute8Exposure(images, param.bUseEXIF, ref dynrange);
            }
            else if (type == XBitmapData.BitmapType.USHORT)
            {
                AlignUtil.sortXBitmapDataRaw(images);
                AlignUtil.recompute16Exposure(images, param.bUseEXIF, ref dynrange);
                isRaw = true;
            }
            else
                return;

            if (images.Length == 1)
                return;

            // Builds a table with one raw buffer pointer per image, in the order the sort just
            // produced. The native aligners receive this table as void** and use the same pointers
            // for 8-bit and 16-bit data.
            byte** ppData = stackalloc byte*[images.Length];
            for (int i = 0; i < images.Length; i++)
                ppData[i] = (byte*)(images[i].Data);

            // The address of a ref parameter cannot be taken without fixed, so the size is copied
            // into locals whose addresses go to the native aligner, then copied back.
            int _w = w;
            int _h = h;
            if (param.bAlign)
            {
                // Setting progArgs lets prog report the Aligning stage during alignOut. For
                // example, a native value of 80 reaches subscribers as 40%.
                progArgs = new AlignArgs();
                progArgs.ProgStage = ProgressArgs.ProgressStage.Aligning;
                try
                {
                    // Fast passes prog to alignOut, so it reports progress while it runs. It sends
                    // no AlignEnd update afterwards.
                    if (param.Method == AlignParam.AlignMethod.Fast)
                    {
                        if (!isBatch)
                            updateProgress(ProgressArgs.ProgressStage.AlignBegin, 0.0, images.Length);

                        alignOut((void**)ppData, &_w, &_h, isRaw, images.Length, param.iRotateStepNum, param.fRotateStepValue, param.iLevel, param.bOnlyShift, param.bGradient, prog);
                        
                        w = _w;
                        h = _h;
                    }
                    // Slow calls align, which takes no callback, so subscribers see only the
                    // AlignBegin and AlignEnd updates around it. If Method is neither Fast nor
                    // Slow, nothing is aligned.
                    if (param.Method == AlignParam.AlignMethod.Slow)
                    {
                        if (!isBatch)
                            updateProgress(ProgressArgs.ProgressStage.AlignBegin, 0.0, images.Length);
                        align((void**)ppData, &_w, &_h, isRaw, images.Length, param.iRotateStepNum, param.fRotateStepValue, param.iLevel, param.bOnlyShift, param.bGradient);
                        if (!isBatch)
                            updateProgress(ProgressArgs.ProgressStage.AlignEnd, 100.0, images.Length);
                        w = _w;
                        h = _h;
                    }
                }
                catch (Exception exe)
                {
                    // The full exception text goes to the log, and the caller only sees a new
                    // AlignException.
                    log.AlignLog = exe.ToString();
                    throw new AlignException();
                }

                progArgs = null;
            }
        }

        /// <summary>
        /// Interactive runs reuse the merge image supplied by the image manager. Batch runs build a
        /// fresh FLOAT XImage, choosing the constructor with extra flags when width*height exceeds
        /// MAX_SIZE_IN_MEM. Either way, the preview is initialised before the result is used.
        /// </summary>
        private void allocXImage(ref XImage res, int width, int height, bool isBatch)
        {
            if (!isBatch)
            {
                res = GlobalManager.getIXImageManager().getMergeXImage(width, height);
                res.MergeInitPreview();
                return;
            }
            if (width * height > Constant.MAX_SIZE_IN_MEM)
                res = new XImage(width, height, XBitmapData.BitmapType.FLOAT, false, true, true);
            else
                res = new XImage(width, height, XBitmapData.BitmapType.FLOAT, true);
            res.MergeInitPreview();
        }

        /// <summary>
        /// Stores isBatch in the field first, so the native callbacks during merge8 stay silent in
        /// batch mode. dynrange is fixed at 0 here, and the image count is passed as the progress
        /// total.
        /// </summary>
        public void merge(XBitmapData[] images, ref XImage result, AlignParam param, Boolean isBatch)
        {
            this.isBatch = isBatch;
            double dynrange = 0;

            if(!isBatch)
                updateProgress(ProgressArgs.ProgressStage.MergeBegin, 0.0, images.Length);
            merge8(images, ref result, dynrange, param.bAlign);
            
            if (!isBatch)
                updateProgress(ProgressArgs.ProgressStage.MergeEnd, 100.0, images.Length);
        }
        
        #endregion 


        #region  Merge Method

        /// <summary>
        /// Merges a single 16-bit exposure into res. lumMax starts at float.MinValue and lumMin at
        /// float.MaxValue, so any value the native side writes replaces them.
        /// </summary>
        private unsafe void mergeOne(XBitmapData image, XImage res, double dynrange)
        {
            progArgs = new MergeArgs();
            progArgs.ProgStage = ProgressArgs.ProgressStage.Merging;
            XBitmapData desBits = res.XBitmap;
            TonemapParam pc = desBits.TonemapParameter;
            float lumMax = float.MinValue;
            float lumMin = float.MaxValue;
            int width = desBits.Width;
            int height = desBits.Height;
            float* data = (float*)desBits.Data;
            float* preData = (float*)res.XPreview.XBitmap.Data;
            float* preLum = res.XPreview.XBitmap.Lum;
            // The cache path comes from the destination bitmap, not from the source image.
            string imageFile = GetTempFile(res.XBitmap);
            float lumDynMin = 0;
            float bestLumOffset = 0;
            try
            {
                float exp = (float)image.ExposureParam;
                int n = mergeSingle(&lumMax, &lumMin, exp, width, height, (UInt16*)image.Data, data, desBits.Lum, preData, preLum, res.OrgShrink, imageFile, dynrange, &lumDynMin, &bestLumOffset, prog);
                // A zero return from mergeSingle is the failure signal. This throw is caught by
                // the catch below, which replaces it with a new MergeException, as it does for any
                // native exception.
                if(n == 0)
                    throw new MergeException();
            }
            catch (System.Exception)
            {
                throw new MergeException();
            }
            // Reached only on success. The tone-mapping parameters take the native luminance
            // range, and LumOffset is reset to the computed BestLumOffset, so any earlier offset
            // is discarded.
            pc.DynRange = (float)dynrange;
            pc.LumMax = lumMax;
            pc.LumMin = lumMin;
            pc.BestLumOffset = bestLumOffset;
            pc.LumOffset = pc.BestLumOffset;
            pc.LumDynMin = lumDynMin;
            progArgs = null;
        }

        /// <summary>
        /// Writes four planes of 4-byte floats, in the order blue, green, red, luminance, each row
        /// by row. For example, a 100x50 result writes 4*5000 floats, which is 80000 bytes.
        /// </summary>
        private unsafe void SaveMergeResult(int width, int height, Constant.Merge_result* merged, String path)
        {
            int w = width;
            int h = height;
            System.IO.FileStream fs;
            fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs, Encoding.ASCII);
            try
            {
                // (*merged).b is read as an array of row pointers. Entry y gives the start of row
                // y, and x then indexes floats within that row. The three loops below repeat this
                // for g, r and lum.
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        // Each channel is a table of row pointers.
                        writer.Write(*((Single*)*((IntPtr*)(*merged).b + y) + x));
                    }
                }
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        writer.Write(*((Single*)*((IntPtr*)(*merged).g + y) + x));
                    }
                }
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        writer.Write(*((Single*)*((IntPtr*)(*merged).r + y) + x));
                    }
                }
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        writer.Write(*((Single*)*((IntPtr*)(*merged).lum + y) + x));
                    }
                }
            }
            finally
            {
                fs.Close();
                writer.Close();
            }
        }
        #endregion

        #region ToneMap Method
        /// <summary>
        /// result must be a Bitmap at least as large as image, because it is cast and locked over w
        /// by h. The native tone mapper writes 24bpp RGB straight into the locked bits.
        /// </summary>
        public unsafe void tonemap(XBitmapData image, System.Drawing.Image result, Boolean isBatch)
        {
            this.isBatch = isBatch;
            progArgs = new TonemapArgs();
            progArgs.ProgStage = ProgressArgs.ProgressStage.ToneMapping;

            if (!isBatch)
                updateProgress(ProgressArgs.ProgressStage.ToneMapBegin, 0.0, 0);

            int w = image.Width, h = image.Height;
            NativeTmoParam natTP = new NativeTmoParam();

            Bitmap res_image = (Bitmap)result;
            string imageFile = GetTempFile(image);

            BitmapData bmpData = null;

            try
            {
                bmpData = res_image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte* data = (byte*)bmpData.Scan0;
                // offset is the padding at the end of each row. For example, w=101 gives 303 data
                // bytes in a 304-byte stride, so offset is 1.
                int offset = bmpData.Stride - 3 * w;
                GetNativeTmoParam(ref natTP, image, data, offset);

                // The method-specific tables are used when OnlyGamma is off, or always for Tmo3.
                // Otherwise the gamma-only branch passes just sRGBLOG and EXP_LUT.
                if (!image.TonemapParameter.OnlyGamma || image.TonemapParameter.TmoMethod == TonemapParam.Methods.Tmo3)
                    if (image.TonemapParameter.TmoMethod == TonemapParam.Methods.Tmo1)
                    {
                        natTP.sRGB = Constant.sRGB;
                        natTP.sRGBinv = null;
                        natTP.sRGBLOG = null;
                        natTP.EXP_LUT = Constant.EXP_LUT;
                        natTP.POW8_LUT = null;
                        
                        XDll(&natTP, prog, imageFile);
                    }
                    else if (image.TonemapParameter.TmoMethod == TonemapParam.Methods.Tmo3)
                    {
                        natTP.sRGB = Constant.sRGB;
                        natTP.sRGBinv = Constant.sRGBinv;
                        natTP.sRGBLOG = Constant.sRGBLOG;
                        natTP.EXP_LUT = Constant.EXP_LUT;
                        natTP.POW8_LUT = Constant.POW8_LUT;
                        XDll(&natTP, prog, imageFile);
                    }
                    else
                    {
                        // This exception is thrown inside the try, so the catch below logs it and
                        // the caller receives a TmoException instead. The unlock happens before
                        // the throw and bmpData is cleared, so the later handlers do not unlock
                        // again.
                        if (w < 64 || h < 64)
                        {
                            if (bmpData != null)
                                res_image.UnlockBits(bmpData);
                            bmpData = null;
                            throw new LocalTmoSizeTooSmallException();
                        }
                        // In this branch the POW8_LUT slot is given the sRGBLOG table, and the
                        // other slots are null except sRGBinv.
                        natTP.sRGB = null;
                        natTP.sRGBinv = Constant.sRGBinv;
                        natTP.sRGBLOG = null;
                        natTP.EXP_LUT = null;
                        natTP.POW8_LUT = Constant.sRGBLOG;

                        XDll(&natTP, prog, imageFile);
                    }
                else
                {
                    natTP.sRGB = null;
                    natTP.sRGBinv = null;
                    natTP.sRGBLOG = Constant.sRGBLOG;
                    natTP.EXP_LUT = Constant.EXP_LUT;
                    natTP.POW8_LUT = null;

                    XDll(&natTP, prog, imageFile);
                }
                if (!isBatch)
                    updateProgress(ProgressArgs.ProgressStage.ToneMapEnd, 100.0, 0);
            }
            catch (System.Exception exe)
            {
                // Logs the full exception text and releases the bitmap lock, then reports failure
                // as a TmoException. Clearing bmpData keeps the finally block from unlocking a
                // second time.
                log.TmoLog = exe.ToString();
                System.Console.WriteLine("tmossss exception ");
                System.Console.WriteLine(exe.Message);
                if (bmpData != null)
                    res_image.UnlockBits(bmpData);
                bmpData = null;
                throw new TmoException();
            }
            finally
            {
                if (bmpData != null)
                    res_image.UnlockBits(bmpData);
                bmpData = null;
            }
            if (bmpData != null)
                res_image.UnlockBits(bmpData);
            bmpData = null;

            // progArgs is cleared and isBatch is reset only on this success path.
            progArgs = null;

            this.isBatch = false;
        }

        //获取Native参数
        unsafe void GetNativeTmoParam(ref NativeTmoParam p, XBitmapData x, byte* res_data, int offset)
        {
            // Copies the sizes and buffer pointers from the source bitmap. The native side reads
            // from these buffers and writes into res_data.
            p.w = x.Width;
            p.h = x.Height;
            p.data = (float*)(x.Data);
            p.lum = x.Lum;
            p.lumout = x.LumOut;

            p.lumMax = x.TonemapParameter.LumMax;
            // lumMin takes LumDynMin rather than LumMin. mergeOne fills LumDynMin from the native
            // lumDynMin output.
            p.lumMin = x.TonemapParameter.LumDynMin;
            p.intensity = x.TonemapParameter.Intensity;
            p.lumoffset = x.TonemapParameter.LumOffset;
            p.gamma = x.TonemapParameter.Gamma;
            p.light = x.TonemapParameter.Light;

            p.res_data = res_data;
            // The native writer must skip this many padding bytes after each 3*w-byte row.
            p.lineOffset = offset;

            // All five lookup tables are set by default. tonemap then overwrites each slot
            // according to the chosen method.
            p.sRGB = Constant.sRGB;
            p.sRGBinv = Constant.sRGBinv;
            p.sRGBLOG = Constant.sRGBLOG;
            p.EXP_LUT = Constant.EXP_LUT;
            p.POW8_LUT = Constant.POW8_LUT;
           
        }
        #endregion

        #region Event Block

        /// <summary>
        /// Integer division maps native 0–100 onto 0–50 of the current stage, so a native 75
        /// becomes 37. The stage comes from progArgs. Nothing is sent when progArgs is null or
        /// isBatch is set.
        /// </summary>
        void ProgressPercent(int p)
        {
            if (progArgs != null)
            {
                progArgs.FinishPercentForStage = p / 2;
                if (ProgressChanged != null && !isBatch)
                    EventUtil.UpdateSubscribers(ProgressChanged, progArgs, this);
            }
        }

        /// <summary>
        /// Maps native 0–100 onto 50–100. For example, 75 becomes 87 and 100 stays 100.
        /// </summary>
        void ProgressPercentMerge(int p)
        {
            if (progArgs != null)
            {
                progArgs.FinishPercentForStage = p / 2 + 50;
                if (ProgressChanged != null && !isBatch)
                    EventUtil.UpdateSubscribers(ProgressChanged, progArgs, this);
            }
        }
        

        
        /// <summary>
        /// Builds a fresh argument object of the stage's own type. Only the LoadingFiles stages
        /// carry totalcount. A stage with no case leaves args null, so no event fires. This method
        /// ignores the isBatch field, so callers decide whether to call it.
        /// </summary>
        void updateProgress(ProgressArgs.ProgressStage stage, double percent, int totalcount)
        {
            ProgressArgs args = null;
            switch (stage)
            {
                case ProgressArgs.ProgressStage.LoadingFilesBegin:
                    args = new LoadingFilesArgs { ProgStage = ProgressArgs.ProgressStage.LoadingFilesBegin, TotalCount = totalcount, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.LoadingFiles:
                    args = new LoadingFilesArgs { ProgStage = ProgressArgs.ProgressStage.LoadingFiles, TotalCount = totalcount, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.LoadingFilesEnd:
                    args = new LoadingFilesArgs { ProgStage = ProgressArgs.ProgressStage.LoadingFilesEnd, TotalCount = totalcount, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.AlignBegin:
                    args = new AlignArgs { ProgStage = ProgressArgs.ProgressStage.AlignBegin, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.Aligning:
                    args = new AlignArgs { ProgStage = ProgressArgs.ProgressStage.Aligning, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.AlignEnd:
                    args = new AlignArgs { ProgStage = ProgressArgs.ProgressStage.AlignEnd, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.MergeBegin:
                    args = new MergeArgs { ProgStage = ProgressArgs.ProgressStage.MergeBegin, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.Merging:
                    args = new MergeArgs { ProgStage = ProgressArgs.ProgressStage.Merging, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.MergeEnd:
                    args = new MergeArgs { ProgStage = ProgressArgs.ProgressStage.MergeEnd, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.ToneMapBegin:
                    args = new TonemapArgs { ProgStage = ProgressArgs.ProgressStage.ToneMapBegin, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.ToneMapping:
                    args = new TonemapArgs { ProgStage = ProgressArgs.ProgressStage.ToneMapping, FinishPercentForStage = percent };
                    break;
                case ProgressArgs.ProgressStage.ToneMapEnd:
                    args = new TonemapArgs { ProgStage = ProgressArgs.ProgressStage.ToneMapEnd, FinishPercentForStage = percent };
                    break;
            }
            if (ProgressChanged != null && args != null)
                EventUtil.UpdateSubscribers(ProgressChanged, args, this);
        }
        #endregion

    }
}
