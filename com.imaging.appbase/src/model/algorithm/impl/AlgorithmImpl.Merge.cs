/*
 * Merges a bracket of exposures through the native hdrmerge functions into an XImage. The frames
 * are sorted and their exposures recomputed, their plane pointers and EVs go to a native merger
 * that can align and then merges, and the result rows are copied into the XImage's float planes or
 * written to its disk cache. hmCalculateFactor then yields the luminance statistics that become
 * the tone-map parameters. The native merger and result are freed in finally.
 */
using System;
using System.Runtime.InteropServices;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.util.align;
using com.imaging.appbase.model.args;

namespace com.imaging.appbase.model.algorithm.impl
{
    /// <summary>
    /// Native progress callback, 0 to 100.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void Progress(int percent);

    internal partial class AlgorithmImpl
    {
        /// <summary>
        /// Orders the bracket and sets its exposures, merges the 8-bit (or 16-bit RAW) exposures
        /// through hdrmerge into the XImage that allocXImage gives, fills its preview and sets the
        /// tone-map parameters as mergeOne does.
        /// </summary>
        private unsafe void merge8(XBitmapData[] images, ref XImage result, double dynrange, bool align)
        {
            int n = images.Length;
            int w = images[0].Width;
            int h = images[0].Height;
            // The first frame chooses the path: USHORT frames, as RawInput produces them, use the
            // 16-bit sort, exposure recompute and merger.
            bool isRaw = images[0].Type == XBitmapData.BitmapType.USHORT;
            if (isRaw)
            {
                AlignUtil.sortXBitmapDataRaw(images);
                AlignUtil.recompute16Exposure(images, true, ref dynrange);
            }
            else
            {
                AlignUtil.sortXBitmapDataNormal(images);
                AlignUtil.recompute8Exposure(images, true, ref dynrange);
            }

            progArgs = new MergeArgs();
            progArgs.ProgStage = ProgressArgs.ProgressStage.Merging;
            float[] ev = new float[n];
            void** ppData = stackalloc void*[n];
            for (int i = 0; i < n; i++)
            {
                ppData[i] = images[i].Data;
                // ExposureParam is read after the recompute above, so the EVs handed to hmSetEV
                // are the recomputed values in sorted order.
                ev[i] = (float)images[i].ExposureParam;
            }

            IntPtr merger = isRaw ? hmCreateMerger16((UInt16**)ppData, w, h, n) : hmCreateMerger8((byte**)ppData, w, h, n);
            if (merger == IntPtr.Zero)
                throw new MergeException();
            Constant.Merge_result* merged = null;
            try
            {
                hmSetEV(merger, ev, true);
                // hmAlign overwrites w and h, so allocXImage below uses the aligned size rather
                // than the size of the first frame.
                if (align && hmAlign(merger, out w, out h, prog) == 0)
                    throw new AlignException();
                float dynamic;
                // A zero return and a null result both count as failure; the finally block still
                // destroys the merger.
                if (hmMergeN(merger, null, out merged, out dynamic, isRaw ? 1 : 0, progMerge) == 0 || merged == null)
                    throw new MergeException();

                allocXImage(ref result, w, h, isBatch);
                XBitmapData desBits = result.XBitmap;
                XBitmapData preBits = result.XPreview.XBitmap;
                float* outPhoto = (float*)desBits.Data;
                float* hfilum = desBits.Lum;
                // For a disk-cached result, the native planes go to the cache file and the preview
                // is reloaded from it instead of being copied here.
                if (desBits.IsDiskCache)
                {
                    SaveMergeResult(w, h, merged, desBits.DiskBitmapData.CacheFileName);
                    result.LoadPreviewFromDisk();
                }
                else
                {
                    // The destination is laid out as B, then G, then R planes of w*h floats each.
                    // For w=4000 and h=3000, G starts at float 12,000,000 and R at 24,000,000.
                    long plane = (long)w * h;
                    // Bytes per row, used as both the destination size and the copy length,
                    // because each native row is w floats.
                    long row = w * sizeof(float);
                    for (int y = 0; y < h; y++)
                    {
                        Buffer.MemoryCopy((*merged).b[y], outPhoto + y * w, row, row);
                        Buffer.MemoryCopy((*merged).g[y], outPhoto + plane + y * w, row, row);
                        Buffer.MemoryCopy((*merged).r[y], outPhoto + 2 * plane + y * w, row, row);
                        Buffer.MemoryCopy((*merged).lum[y], hfilum + y * w, row, row);
                    }
                }

                float lumMax = 0, lumMin = 0, lumDynMin = 0, bestLumOffset = 0;
                hmCalculateFactor(merger, (float*)preBits.Data, preBits.Lum, preBits.Width, preBits.Height, &lumMax, &lumMin, outPhoto, hfilum, (float)dynrange, &lumDynMin, &bestLumOffset);
                TonemapParam pc = desBits.TonemapParameter;
                pc.DynRange = (float)dynrange;
                pc.LumMax = lumMax;
                pc.LumMin = lumMin;
                pc.BestLumOffset = bestLumOffset;
                pc.LumOffset = pc.BestLumOffset;
                pc.LumDynMin = lumDynMin;
            }
            finally
            {
                // merged is checked because hmMergeN can fail before producing a result; progArgs
                // is cleared even when the merge fails.
                if (merged != null)
                    hmDestroyResult(merged);
                hmDestroyMerger(merger);
                progArgs = null;
            }
        }
    }
}
