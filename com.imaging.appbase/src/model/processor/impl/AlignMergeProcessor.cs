/*
 * Runs one load, merge and tone-map job on the processor thread. load reads every input into
 * result and checks that all files are of one kind (RAW or not) and match the first file's size.
 * run then merges them into res, or for a float input wraps the single image, and tone-maps the
 * outcome into res.TonemapResult. Progress and errors travel in progArgs: each report replaces it,
 * and the catch blocks in run replace it with error args that name the failing phase. runEnd swaps
 * the tone-mapped image in for display on success and hands progArgs to completion handlers, so
 * init must be called before each start.
 */
using System;
using System.Threading;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.util;
using com.imaging.appbase.util.UIevent;
using com.imaging.appbase.model.args;
using com.imaging.appbase.model.param;
using System.Drawing;
using com.imaging.appbase.manager;

namespace com.imaging.appbase.model.processor.impl
{
    /// <summary>
    /// Background worker that loads exposures, merges them (or wraps a single float image directly)
    /// and tone-maps the result. Errors reach completion handlers instead of being thrown.
    /// </summary>
    internal class AlignMergeProcessor : ProcessorBase
    {
        /// <summary>
        /// Shared by load, updateProgress, the catch blocks in run and runEnd: each progress report
        /// replaces it, an error replaces it with args carrying Error and the exception, and runEnd
        /// delivers whichever object was stored last.
        /// </summary>
        private ProgressArgs progArgs;

        /// <summary>
        /// Set by init; its length sizes result and is the count that increaseCompleted compares
        /// the loaded counter against.
        /// </summary>
        string[] files = null;
        /// <summary>
        /// Passed unchanged to the merge call in run.
        /// </summary>
        AlignParam param;

        /// <summary>
        /// 针对raw图像的特异处理
        /// </summary>
        LoadRawFileThread[] loadThreads;
        /// <summary>
        /// 是否是raw图像
        /// </summary>
        bool isRaw = false;
        /// <summary>
        /// A byte counter. lock(this) guards the increment so concurrent loader threads do not lose
        /// counts; more than 255 files would wrap it.
        /// </summary>
        volatile byte completedLoadCount = 0;
        /// <summary>
        /// 完成读取的线程数
        /// </summary>
        public byte CompletedNumber
        {
            get
            {
                byte tmp = 0;
                // The read takes the same lock as increaseCompleted, so it never interleaves with
                // an increment.
                lock (this) tmp = completedLoadCount;
                return tmp;
            }
        }

        /// <summary>
        /// 完成的线程数加1
        /// </summary>
        public void increaseCompleted()
        {
            lock (this)
            {
                // For example, with 3 files only the third call brings the count to 3, equal to
                // files.Length, so only that call can interrupt the processor thread.
                completedLoadCount++;
                // The interrupt only wakes the processor thread when it is blocked and the caller
                // is a different thread; interrupting itself would throw at its next wait.
                if (completedLoadCount == files.Length
                    && (_thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0
                    && _thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    //以下部分用于RAW文件休眠处理，实际上没用了，为了安全起见仍保留
                    try
                    {
                        _thread.Interrupt();
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// One slot per input file, filled by load in file order; run merges the array or wraps
        /// slot 0, and both release helpers set this field to null afterwards.
        /// </summary>
        XBitmapData[] result;
        /// <summary>
        /// The output image: merge assigns it through the ref argument, or getMergeXImage creates
        /// it for float input; runEnd moves its TonemapResult into ShowImage.
        /// </summary>
        XImage res;

        #region 事件处理部分
        /// <summary>
        /// Subscribers reach these delegates either through the private events or through the add
        /// and remove methods at the end, since both write the same field.
        /// </summary>
        EventHandler progressChangedHandlers;
        event EventHandler ProgressChanged
        {
            add { progressChangedHandlers += value; }
            remove { progressChangedHandlers -= value; }
        }

        EventHandler processCompletedHandlers;
        event EventHandler ProcessCompleted
        {
            add { processCompletedHandlers += value; }
            remove { processCompletedHandlers -= value; }
        }

        #endregion

        public AlignMergeProcessor(string name) : base(name) { }

        internal void init(string[] pfiles, AlignParam p)
        {
            // An empty list leaves the processor uninitialised, so it must not be started.
            if (pfiles.Length < 1) return;

            files = pfiles;
            this.param = p;
            // RAW mode is decided by the first file alone; load rejects any later file of the
            // other kind.
            isRaw = ImageUtil.isRaw(pfiles[0]);

            // Each init allocates a fresh array sized to the file list; for example, three files
            // give slots 0 to 2, all null until load fills them.
            this.result = null;
            this.result = new XBitmapData[pfiles.Length];
            // The counter restarts so that a second run compares against the new file count.
            completedLoadCount = 0;

            //先不考虑RAW对齐
            if (isRaw && pfiles.Length > 1)
                loadThreads = new LoadRawFileThread[pfiles.Length - 1];
            
            // 表示尚未设置ProgressArgs
            progArgs = null;
            // Marks the processor as ready; runEnd clears this flag, so another run needs another
            // init.
            setInitStatus(true);
        }

        protected override void initThread()
        {
            setBackgroundThread(true);
        }

        protected override void run()
        {
            //测试授权
            try
            {
                // Runs before load, so a failure here leaves every result slot null, and whichever
                // release helper its catch calls disposes nothing.
                this.checkAuth();

                load(); //载入文件
                // The bitmap that tonemap reads: either the merged bitmap or the wrapped float
                // bitmap.
                XBitmapData res_data = null;
                // Float inputs are already high dynamic range, so merging is skipped and the
                // single image is wrapped directly.
                if (result[0].Type != XBitmapData.BitmapType.FLOAT)
                {
                    // res is passed by ref, so merge can replace the image this field refers to;
                    // res_data is read from it only after the call.
                    GlobalManager.getAlgorithmManager().merge(result, ref this.res, this.param, false);
                    res_data = this.res.XBitmap;
                    // The sources are freed once merged, since res now holds the merged data.
                    release(result);
                }
                else
                {
                    // Unlike the merge branch, result is not released here; slot 0 is handed to
                    // getMergeXImage.
                    this.res = GlobalManager.getIXImageManager().getMergeXImage(result[0], false);
                    // When the bitmap is held in the disk cache, its preview is loaded into memory
                    // before tone mapping.
                    if (this.res.XBitmap.IsDiskCache) res.LoadPreviewFromDisk();
                    res_data = this.res.XBitmap;
                }

                // Writes into res.TonemapResult, which runEnd later moves into ShowImage. No merge
                // or tone-map progress is reported, so on success progArgs still holds the
                // LoadingFilesEnd report from load.
                GlobalManager.getAlgorithmManager().tonemap(res_data, this.res.TonemapResult, false);
            }
            catch (MergeDiffSizeException me)
            {
                // Load and align failures use releaseInternal, which disposes without
                // ProcessMergeFree and swallows dispose errors; merge failures go through release.
                releaseInternal(result);
                // The args subclass fixes ProgType, so handlers can tell which phase failed; the
                // caught exception travels in ExceptionInfo.
                progArgs = new LoadingFilesArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = me;
            }
            catch (InputException ie)
            {
                releaseInternal(result);
                progArgs = new LoadingFilesArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = ie;
            }
            catch (XBitmapCreateFailedException cfe)
            {
                releaseInternal(result);
                progArgs = new LoadingFilesArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = cfe;
            }
            catch (AlignException ale)
            {
                releaseInternal(result);
                progArgs = new AlignArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = ale;
            }
            catch (MergeException me)
            {
                // After a successful merge, result is already null, so release returns at once; in
                // the float branch result is still set and is freed here.
                release(result);
                progArgs = new MergeArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = me;
            }
            catch (Exception e)
            {
                release(result);
                progArgs = new MergeArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = e;
            }
        }

        /// <summary>
        /// Both release helpers clear result regardless of which array was passed in.
        /// </summary>
        private void releaseInternal(XBitmapData[] bs)
        {
            // A null array, as after an earlier release, is skipped.
            if (bs == null) return;
            for (int i = 0; i < bs.Length; i++)
            {
                // A slot stays null when load stopped before reaching it; for example, the third
                // slot is null when the second file fails.
                if (bs[i] != null)
                {
                    try
                    {
                        // Each dispose is guarded, so one failing bitmap does not stop the others
                        // from being freed.
                        bs[i].Dispose();
                    }
                    catch (Exception) { }
                }
            }
            result = null;
        }
        private void release(XBitmapData[] bs)
        {
            if (bs == null) return;
            for (int i = 0; i < bs.Length; i++)
            {
                if (bs[i] != null)
                {
                    // Unlike releaseInternal, a throw here leaves the loop and result is not
                    // cleared.
                    bs[i].ProcessMergeFree();
                    bs[i].Dispose();
                }
            }
            result = null;
        }

        protected override void runStart()
        { }

        protected override void runEnd()
        {
            // The init flag is cleared before handlers run, so init must be called again before
            // another start.
            setInitStatus(false);

            // On error res may be null or incomplete, so the display swap is skipped.
            if (!progArgs.Error)
            {
                // The tone-mapped bitmap becomes the displayed one, and the TonemapResult slot is
                // emptied before initPreview.
                res.ShowImage = res.TonemapResult;
                res.TonemapResult = null;
                res.initPreview();
            }

            // Handlers receive the final progArgs: error args from run, or on success the
            // LoadingFilesEnd report left by load.
            if (processCompletedHandlers != null)
                EventUtil.UpdateSubscribers(processCompletedHandlers, progArgs, this);
            // Cleared so a later run cannot report a stale result.
            progArgs = null;
        }

        /// <summary>
        /// Reports Begin, then one LoadingFiles report per file, then End; every report replaces
        /// progArgs and notifies progress handlers.
        /// </summary>
        private void load()
        {
            this.updateProgress(ProgressArgs.ProgressStage.LoadingFilesBegin, 0, files.Length);
            try
            {
                //后缀名
                if (ImageUtil.isFloatImage(files[0]))
                {
                    // The lower-cased name picks the decoder: a name ending in hdr goes to
                    // loadHdrImage, and any other float file goes to loadExrImage.
                    string s = files[0].ToLower();
                    if (s.EndsWith("hdr"))
                    {
                        result[0] = GlobalManager.getInputManager().loadHdrImage(files[0]);
                    }
                    else
                    {
                        result[0] = GlobalManager.getInputManager().loadExrImage(files[0]);
                    }
                    // Only the first file is loaded for float input, and the End report gives a
                    // count of 1 whatever the list length.
                    this.updateProgress(ProgressArgs.ProgressStage.LoadingFilesEnd, 100, 1);
                    return;
                }

                // The size of the first image; every later image must match both width and height,
                // or load throws MergeDiffSizeException. For example, 4000x3000 followed by
                // 4000x2999 fails at the second file.
                int firstWidth = 0;
                int firstHeight = 0;
                if (isRaw)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        //强制检测 RAW格式非RAW格式
                        if (!ImageUtil.isRaw(files[i]))
                            throw new MergeDiffSizeException();
                        result[i] = GlobalManager.getInputManager().loadRawImage(files[i]);
                        if (i == 0)
                        {
                            firstWidth = result[0].Width;
                            firstHeight = result[0].Height;
                        }
                        else if (firstWidth != result[i].Width || firstHeight != result[i].Height)
                        {
                            throw new MergeDiffSizeException();
                        }
                        // The fraction runs from 0 to 1 here while the End report uses 100. For
                        // example, with 3 files: 0.333, 0.667, 1.0, then 100.
                        double per = ((double)i + 1) / files.Length;
                        this.updateProgress(ProgressArgs.ProgressStage.LoadingFiles, per, files.Length);
                    }
                }
                else
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        //强制检测 非RAW格式是RAW格式
                        if (ImageUtil.isRaw(files[i]))
                            throw new MergeDiffSizeException();
                        // Standard files use loadStdImage; apart from the loader and the kind
                        // check, this loop is the same as the RAW loop.
                        result[i] = GlobalManager.getInputManager().loadStdImage(files[i]);
                        if (i == 0)
                        {
                            firstWidth = result[0].Width;
                            firstHeight = result[0].Height;
                        }
                        else if (firstWidth != result[i].Width || firstHeight != result[i].Height)
                        {
                            throw new MergeDiffSizeException();
                        }
                        // For 2 files this reports 0.5 and then 1.0.
                        double per = ((double)1 + i) / files.Length;
                        this.updateProgress(ProgressArgs.ProgressStage.LoadingFiles, per, files.Length);
                    }
                }

                // Reached only when every file has loaded and matched the first file's size.
                this.updateProgress(ProgressArgs.ProgressStage.LoadingFilesEnd, 100, files.Length);
            }
            catch (MergeDiffSizeException me)
            {
                // Rethrown so a size mismatch keeps its type; any other load failure becomes an
                // InputException and loses its cause.
                throw me;
            }
            catch (Exception)
            {
                throw new InputException();
            }
        }

        /// <summary>
        /// Builds a fresh args object for each stage; totalcount only goes into load-stage args.
        /// Stages not listed, such as alignment, keep the previous progArgs.
        /// </summary>
        private void updateProgress(ProgressArgs.ProgressStage stage, double percent, int totalcount)
        {
            // A stage outside the nine cases matches nothing, yet handlers are still notified with
            // the previous progArgs, which may be null right after init.
            switch (stage)
            {
                case ProgressArgs.ProgressStage.LoadingFilesBegin:
                    LoadingFilesArgs arg0 = new LoadingFilesArgs();
                    arg0.ProgStage = ProgressArgs.ProgressStage.LoadingFilesBegin;
                    arg0.TotalCount = totalcount;
                    arg0.FinishPercentForStage = percent;
                    progArgs = arg0;
                    break;
                case ProgressArgs.ProgressStage.LoadingFiles:
                    LoadingFilesArgs arg1 = new LoadingFilesArgs();
                    arg1.ProgStage = ProgressArgs.ProgressStage.LoadingFiles;
                    arg1.TotalCount = totalcount;
                    arg1.FinishPercentForStage = percent;
                    progArgs = arg1;
                    break;
                case ProgressArgs.ProgressStage.LoadingFilesEnd:
                    LoadingFilesArgs arg2 = new LoadingFilesArgs();
                    arg2.ProgStage = ProgressArgs.ProgressStage.LoadingFilesEnd;
                    arg2.TotalCount = totalcount;
                    arg2.FinishPercentForStage = percent;
                    progArgs = arg2;
                    break;

                case ProgressArgs.ProgressStage.MergeBegin:
                    MergeArgs arg3 = new MergeArgs();
                    arg3.ProgStage = ProgressArgs.ProgressStage.MergeBegin;
                    arg3.FinishPercentForStage = percent;
                    progArgs = arg3;
                    break;
                case ProgressArgs.ProgressStage.Merging:
                    MergeArgs arg4 = new MergeArgs();
                    arg4.ProgStage = ProgressArgs.ProgressStage.Merging;
                    arg4.FinishPercentForStage = percent;
                    progArgs = arg4;
                    break;
                case ProgressArgs.ProgressStage.MergeEnd:
                    MergeArgs arg5 = new MergeArgs();
                    arg5.ProgStage = ProgressArgs.ProgressStage.MergeEnd;
                    arg5.FinishPercentForStage = percent;
                    progArgs = arg5;
                    break;

                case ProgressArgs.ProgressStage.ToneMapBegin:
                    TonemapArgs arg6 = new TonemapArgs();
                    arg6.ProgStage = ProgressArgs.ProgressStage.ToneMapBegin;
                    arg6.FinishPercentForStage = percent;
                    progArgs = arg6;
                    break;
                case ProgressArgs.ProgressStage.ToneMapping:
                    TonemapArgs arg7 = new TonemapArgs();
                    arg7.ProgStage = ProgressArgs.ProgressStage.ToneMapping;
                    arg7.FinishPercentForStage = percent;
                    progArgs = arg7;
                    progArgs.ProgStage = ProgressArgs.ProgressStage.ToneMapping;
                    progArgs.FinishPercentForStage = percent;
                    break;
                case ProgressArgs.ProgressStage.ToneMapEnd:
                    TonemapArgs arg8 = new TonemapArgs();
                    arg8.ProgStage = ProgressArgs.ProgressStage.ToneMapEnd;
                    arg8.FinishPercentForStage = percent;
                    progArgs = arg8;
                    break;
            }
            // Handlers receive the object now stored in progArgs; a later error in run replaces
            // the field and does not alter args already delivered.
            if (progressChangedHandlers != null) EventUtil.UpdateSubscribers(progressChangedHandlers, progArgs, this);
        }
        
        /// <summary>
        /// 启动RAW文件Load线程
        /// </summary>
        private void startLoadRawThread()
        {
            for (int i = 0; i < files.Length; i++)
            {
                loadThreads[i] = new LoadRawFileThread("load");
                loadThreads[i].init(files[i], result, i, this);
                loadThreads[i].start();
            }
        }

        /// <summary>
        /// Stops the loader threads before the processor thread itself.
        /// </summary>
        public override void abort()
        {
            if (loadThreads != null)
            {
                for (int i = 0; i < loadThreads.Length; i++)
                {
                    // A slot stays null until startLoadRawThread fills it, so loaders that were
                    // never started are skipped.
                    if (loadThreads[i] != null)
                        loadThreads[i].abort();
                }
            }
            base.abort();
        }

        /// <summary>
        /// Resets the loader threads first, in the same order as abort, and then the processor.
        /// </summary>
        public override void reset()
        {
            if (loadThreads != null)
            {
                for (int i = 0; i < loadThreads.Length; i++)
                {
                    if (loadThreads[i] != null)
                        loadThreads[i].reset();
                }
            }
            base.reset();
        }

        /// <summary>
        /// These methods write the same delegate fields as the private events, so either path adds
        /// to one handler list.
        /// </summary>
        public override void addProgressChangedEventHandle(EventHandler handle)
        {
            progressChangedHandlers += handle;
        }
        public override void removeProgressChangedEventHandle(EventHandler handle)
        {
            progressChangedHandlers -= handle;
        }

        public override void addProcessCompletedEventHandle(EventHandler handle)
        {
            processCompletedHandlers += handle;
        }
        public override void removeProcessCompletedEventHandle(EventHandler handle)
        {
            processCompletedHandlers -= handle;
        }
    }
}
