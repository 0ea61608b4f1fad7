/*
 * Exercises the imaging core through GlobalManager. The tests merge bracketed exposures into a
 * float image, tone map it with several methods, save and reload HDR, EXR and TIFF output, convert
 * an OpenCV image, reduce a large image to its free version, resume a suspended processor and
 * smooth noise. Runs go through the processor manager, and Run turns its completion event into a
 * returned ProgressArgs, so each test can check Error and ExceptionInfo. Three fixed rectangles
 * mark dark, grey and bright patches of the generated scene, and MeanLum averages the float
 * luminance over them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.args;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.processor.impl;
using com.imaging.appbase.model.SmoothAlgorithm;

public class CoreTests
{
    /// <summary>
    /// Each rectangle lies within 160 by 120; Bright spans x 120 to 154 and y 5 to 39.
    /// </summary>
    static readonly Rectangle Dark = new Rectangle(5, 5, 35, 35);
    static readonly Rectangle Grey = new Rectangle(70, 50, 20, 20);
    static readonly Rectangle Bright = new Rectangle(120, 5, 35, 35);

    /// <summary>
    /// Starts a run on the processor manager and returns its completion args.
    /// </summary>
    internal static ProgressArgs Run(Action start)
    {
        // The handler is registered before start is called, so a run that completes at once still
        // sets result.
        ProgressArgs result = null;
        EventHandler done = (s, e) => result = (ProgressArgs)e;
        IProcessorManager pm = GlobalManager.getProcessorManager();
        pm.registerProcessCompletedEventHandler(done);
        try
        {
            start();
            TestImages.WaitFor(() => result != null);
        }
        finally
        {
            // Removed in finally, so a failing run leaves no handler behind to catch a later
            // test's completion.
            pm.removeProcessCompletedEventHandler(done);
        }
        return result;
    }

    /// <summary>
    /// Merges with xy-shift alignment and fails the test on a reported error, putting the exception
    /// in the message. Returns the image the manager holds as current afterwards.
    /// </summary>
    internal static XImage Merge(string[] files)
    {
        ProgressArgs args = Run(() => GlobalManager.getProcessorManager().runAlignMergeProcessor(files, AlignParam.xyShiftOnly));
        Assert.False(args.Error, "" + args.ExceptionInfo);
        return GlobalManager.getIXImageManager().getCurrentXImage();
    }

    static ProgressArgs ToneMap(XImage image, TonemapParam.Methods method)
    {
        // The method is set on the image's own tone-map parameter before the run, and the run is
        // then started on that image.
        image.XBitmap.TonemapParameter.TmoMethod = method;
        return Run(() => GlobalManager.getProcessorManager().runToneMapProcessor(image));
    }

    /// <summary>
    /// Luminance is stored row by row with Width values per row. The patch average divides by the
    /// patch area; for example, Grey has 20 × 20 = 400 samples.
    /// </summary>
    static unsafe float MeanLum(XBitmapData data, Rectangle r)
    {
        float sum = 0;
        for (int y = r.Top; y < r.Bottom; y++)
            for (int x = r.Left; x < r.Right; x++)
                sum += data.Lum[y * data.Width + x];
        return sum / (r.Width * r.Height);
    }

    [Fact]
    public void MergeOfThreeExposuresKeepsTheSceneInOrder()
    {
        XImage image = Merge(TestImages.Bracket(TestImages.NewFolder(), "scene", 160, 120, ImageFormat.Jpeg, ".jpg"));

        // The merged result holds float data, and its luminance range is not flat.
        Assert.Equal(XBitmapData.BitmapType.FLOAT, image.XBitmap.Type);
        Assert.True(image.XBitmap.TonemapParameter.LumMax > image.XBitmap.TonemapParameter.LumMin);
        Assert.True(MeanLum(image.XBitmap, Bright) > 20 * MeanLum(image.XBitmap, Grey) / 3);
        Assert.True(MeanLum(image.XBitmap, Grey) > 5 * MeanLum(image.XBitmap, Dark));
        // The display bitmap keeps the source size and the patch order, and the bright patch must
        // be near white (over 200).
        Bitmap shown = image.ShowImage;
        Assert.Equal(new Size(160, 120), shown.Size);
        double dark = TestImages.Mean(shown, Dark, 1), grey = TestImages.Mean(shown, Grey, 1), bright = TestImages.Mean(shown, Bright, 1);
        Assert.True(dark > 5 && dark < grey && grey < bright && bright > 200, dark + " " + grey + " " + bright);
    }

    [Fact]
    public void MergeOrdersTheBracketWhateverTheFileOrder()
    {
        string[] files = TestImages.Bracket(TestImages.NewFolder(), "scene", 160, 120, ImageFormat.Png, ".png");
        XImage merged = Merge(files);
        // A Bright to Dark ratio does not depend on the absolute scale, so it can be compared
        // across the two merges.
        float inOrder = MeanLum(merged.XBitmap, Bright) / MeanLum(merged.XBitmap, Dark);
        // The files are passed in the order 2, 0, 1, and the ratio must match to 2 decimal places.
        XImage reversed = Merge(new[] { files[2], files[0], files[1] });
        Assert.Equal(inOrder, MeanLum(reversed.XBitmap, Bright) / MeanLum(reversed.XBitmap, Dark), 2);
    }

    [Fact]
    public void MergeReportsImagesOfDifferentSizes()
    {
        string dir = TestImages.NewFolder();
        string[] files = TestImages.Bracket(dir, "a", 160, 120, ImageFormat.Png, ".png");
        // Replaces the middle exposure with the 120 by 90 one from a second bracket.
        files[1] = TestImages.Bracket(dir, "b", 120, 90, ImageFormat.Png, ".png")[1];
        ProgressArgs args = Run(() => GlobalManager.getProcessorManager().runAlignMergeProcessor(files, AlignParam.xyShiftOnly));
        Assert.True(args.Error);
        Assert.IsType<MergeDiffSizeException>(args.ExceptionInfo);
    }

    [Fact]
    public void MergeReportsAFileThatIsNoImage()
    {
        string dir = TestImages.NewFolder();
        string[] files = TestImages.Bracket(dir, "a", 160, 120, ImageFormat.Png, ".png");
        // Overwrites the third file with text, so it cannot be decoded as an image.
        File.WriteAllText(files[2], "not an image");
        ProgressArgs args = Run(() => GlobalManager.getProcessorManager().runAlignMergeProcessor(files, AlignParam.xyShiftOnly));
        Assert.True(args.Error);
        Assert.IsType<InputException>(args.ExceptionInfo);
    }

    [Fact]
    public void ToneMapGivesAResultWithEachMethod()
    {
        // Tone mapping runs on the merged image's preview.
        XImage preview = Merge(TestImages.Bracket(TestImages.NewFolder(), "scene", 160, 120, ImageFormat.Png, ".png")).XPreview;
        foreach (TonemapParam.Methods method in new[] { TonemapParam.Methods.Tmo1, TonemapParam.Methods.PHOTOGRAPHIC, TonemapParam.Methods.Tmo3 })
        {
            ProgressArgs args = ToneMap(preview, method);
            Assert.False(args.Error, method + " " + args.ExceptionInfo);
            Assert.Equal(preview.XBitmap.Width, preview.ShowImage.Width);
            // With every method, channel 2 of Bright must stay more than 100 above Dark.
            Assert.True(TestImages.Mean(preview.ShowImage, Bright, 2) > TestImages.Mean(preview.ShowImage, Dark, 2) + 100, method.ToString());
        }
    }

    [Fact]
    public void LocalMethodRefusesImagesUnder64Pixels()
    {
        XImage small = Merge(TestImages.Bracket(TestImages.NewFolder(), "small", 80, 60, ImageFormat.Png, ".png"));
        // On this small preview PHOTOGRAPHIC reports a TmoException, while TREEMAP_GLOBAL runs on
        // the same preview without error.
        ProgressArgs args = ToneMap(small.XPreview, TonemapParam.Methods.PHOTOGRAPHIC);
        Assert.True(args.Error);
        Assert.IsType<TmoException>(args.ExceptionInfo);
        Assert.False(ToneMap(small.XPreview, TonemapParam.Methods.TREEMAP_GLOBAL).Error);
    }

    [Fact]
    public unsafe void HdrAndExrFilesLoadBackWithTheirValues()
    {
        string dir = TestImages.NewFolder();
        XBitmapData merged = Merge(TestImages.Bracket(dir, "scene", 160, 120, ImageFormat.Png, ".png")).XBitmap;
        // Both files are written from the same merged data and read back, each by its own loader.
        string hdr = Path.Combine(dir, "out.hdr"), exr = Path.Combine(dir, "out.exr");
        GlobalManager.getOutputManager().saveHDR(merged, hdr);
        GlobalManager.getOutputManager().saveEXR(merged, exr);
        foreach (XBitmapData loaded in new[] { GlobalManager.getInputManager().loadHdrImage(hdr), GlobalManager.getInputManager().loadExrImage(exr) })
        {
            Assert.Equal(merged.Width, loaded.Width);
            Assert.Equal(merged.Height, loaded.Height);
            // Each patch's mean luminance must come back at a ratio of 1 to the merged value, to
            // one decimal place.
            foreach (Rectangle r in new[] { Dark, Grey, Bright })
                Assert.Equal(1, MeanLum(loaded, r) / MeanLum(merged, r), 1);
            // Pixel (20, 100). Data holds three planes of 160 × 120 floats, one per channel, so
            // channel c starts at c × 19200.
            int i = 100 * merged.Width + 20;
            for (int c = 0; c < 3; c++)
                Assert.Equal(1, ((float*)loaded.Data)[c * 160 * 120 + i] / ((float*)merged.Data)[c * 160 * 120 + i], 1);
        }
    }

    [Fact]
    public void Tiff16WritesSixteenBitsPerSample()
    {
        string file = Path.Combine(TestImages.NewFolder(), "out.tif");
        using (Bitmap b = TestImages.Exposure(64, 48, 1))
            GlobalManager.getOutputManager().saveTiff16Image(b, file);
        // The tag is read back from the file's bytes and must give three samples of 16 bits each.
        Assert.Equal(new ushort[] { 16, 16, 16 }, TiffBitsPerSample(File.ReadAllBytes(file)));
    }

    [Fact]
    public void TiffSavesIntoAMissingFolderFail()
    {
        string dir = TestImages.NewFolder(), missing = Path.Combine(dir, "missing", "out.tif");
        XBitmapData merged = Merge(TestImages.Bracket(dir, "scene", 64, 48, ImageFormat.Png, ".png")).XBitmap;
        merged.allocLumOut();
        using (Bitmap b = TestImages.Exposure(64, 48, 1))
            Assert.ThrowsAny<Exception>(() => GlobalManager.getOutputManager().saveTiff16Image(b, missing));
        Assert.ThrowsAny<Exception>(() => GlobalManager.getOutputManager().saveTiff16(merged, missing, 0, 0, 0, 0, 255));
        Assert.ThrowsAny<Exception>(() => GlobalManager.getOutputManager().saveTiff32(merged, missing));
        // None of the failing saves may create the missing folder.
        Assert.False(Directory.Exists(Path.GetDirectoryName(missing)));
    }

    [Fact]
    public unsafe void BitmapFromAnOpenCvImageTakesEachChannelOfEachRow()
    {
        // Five pixels of three bytes make rows of 15 bytes, padded to a widthStep of 16.
        IntPtr cv = DrCv.cvCreateImage(new Size(5, 2), DrCv.IPL_DEPTH.IPL_DEPTH_8U, 3);
        try
        {
            DrCv.IplImage ipl = (DrCv.IplImage)Marshal.PtrToStructure(cv, typeof(DrCv.IplImage));
            Assert.Equal(16, ipl.widthStep);
            // Each byte encodes its channel, row and column as 100c + 10y + x; for example,
            // channel 2, row 1, column 3 gives 213.
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 5; x++)
                    for (int c = 0; c < 3; c++)
                        ((byte*)ipl.imageData)[y * ipl.widthStep + 3 * x + c] = (byte)(100 * c + 10 * y + x);
            // The converted data is planar and unpadded: channel c's ten bytes start at c × 10,
            // and index i is row i / 5, column i % 5.
            using (XBitmapData data = new XBitmapData(ipl, XBitmapData.BitmapType.BYTE, false))
                for (int c = 0; c < 3; c++)
                    for (int i = 0; i < 10; i++)
                        Assert.Equal(100 * c + 10 * (i / 5) + i % 5, ((byte*)data.Data)[c * 10 + i]);
        }
        finally
        {
            // The finally releases the OpenCV image even when an assert fails.
            DrCv.cvReleaseImage(ref cv);
        }
    }

    [Fact]
    public unsafe void FreeVersionOfAnHdrWithABlackCornerKeepsItsPixels()
    {
        string dir = TestImages.NewFolder(), hdr = Path.Combine(dir, "corner.hdr");
        // A 1600 by 1200 bracket, which the free version halves to 800 wide.
        XBitmapData merged = Merge(TestImages.Bracket(dir, "scene", 1600, 1200, ImageFormat.Png, ".png")).XBitmap;
        // Pixel (0, 0) is set to black before the HDR save, and it must survive the reload through
        // Merge.
        merged.Lum[0] = 0;
        GlobalManager.getOutputManager().saveHDR(merged, hdr);
        // Merging the single HDR file makes it the current image.
        XImage image = Merge(new[] { hdr });
        Assert.Equal(0, image.XBitmap.Lum[0]);
        // The grey square in the middle and the band at the bottom, read where the free version
        // takes every second pixel.
        float grey = image.XBitmap.Lum[500 * 1600 + 800], band = image.XBitmap.Lum[1000 * 1600 + 800];
        image.GetFreeVersionXImage();
        Assert.Equal(800, image.XBitmap.Width);
        // Pixel (800, 500) maps to (400, 250) at half scale and must keep its exact value, as the
        // band pixel must at (400, 500).
        Assert.Equal(grey, image.XBitmap.Lum[250 * 800 + 400]);
        Assert.Equal(band, image.XBitmap.Lum[500 * 800 + 400]);
    }

    /// <summary>
    /// A background processor that suspends itself in run until resumed.
    /// </summary>
    class Suspending : ProcessorBase
    {
        /// <summary>
        /// Set by runEnd on the processor's thread and read by the test thread, hence volatile.
        /// </summary>
        internal volatile bool ended;

        internal Suspending() : base("suspending")
        {
            setInitStatus(true);
        }

        protected override void initThread()
        {
            setBackgroundThread(true);
        }

        protected override void run()
        {
            suspend(100000000);
            processSuspend();
        }

        protected override void runStart() { }
        protected override void runEnd() { ended = true; }
        public override void addProgressChangedEventHandle(EventHandler handle) { }
        public override void removeProgressChangedEventHandle(EventHandler handle) { }
        public override void addProcessCompletedEventHandle(EventHandler handle) { }
        public override void removeProcessCompletedEventHandle(EventHandler handle) { }
        /// <summary>
        /// Exposes the worker thread's state, so the test can see it blocked.
        /// </summary>
        internal ThreadState State { get { return _thread.ThreadState; } }
    }

    [Fact]
    public void ResumeWakesASuspendedBackgroundProcessor()
    {
        Suspending processor = new Suspending();
        processor.start();
        // resume is sent only after the thread is seen in WaitSleepJoin, so it cannot arrive
        // before the suspend.
        TestImages.WaitFor(() => (processor.State & ThreadState.WaitSleepJoin) != 0, 10);
        processor.resume();
        // ended, set by runEnd, shows that run returned after the resume.
        TestImages.WaitFor(() => processor.ended, 10);
    }

    /// <summary>
    /// The BitsPerSample values (tag 258) of a little-endian TIFF's first directory.
    /// </summary>
    static ushort[] TiffBitsPerSample(byte[] t)
    {
        // Bytes 4 to 7 hold the first directory's offset. The directory starts with a 2-byte entry
        // count, followed by 12-byte entries.
        int ifd = BitConverter.ToInt32(t, 4);
        for (int i = 0; i < BitConverter.ToUInt16(t, ifd); i++)
        {
            int entry = ifd + 2 + 12 * i;
            if (BitConverter.ToUInt16(t, entry) != 258)
                continue;
            // Each entry is a tag (2 bytes), a type (2), a count (4), then 4 bytes holding the
            // value or an offset.
            int count = BitConverter.ToInt32(t, entry + 4);
            // Up to two 16-bit values fit in the 4-byte field; three or more, as with RGB's 16,
            // 16, 16, are stored at the offset that field holds.
            int at = count > 2 ? BitConverter.ToInt32(t, entry + 8) : entry + 8;
            ushort[] bits = new ushort[count];
            for (int k = 0; k < count; k++)
                bits[k] = BitConverter.ToUInt16(t, at + 2 * k);
            return bits;
        }
        // null when tag 258 is absent.
        return null;
    }

    [Fact]
    public void SmoothLowersTheNoiseAndKeepsTheSize()
    {
        Random random = new Random(1);
        Bitmap noisy = new Bitmap(120, 90, PixelFormat.Format24bppRgb);
        for (int y = 0; y < 90; y++)
            for (int x = 0; x < 120; x++)
            {
                // Grey noise of ±40 around 128, with a fixed seed so the run repeats.
                int v = 128 + random.Next(-40, 41);
                noisy.SetPixel(x, y, Color.FromArgb(v, v, v));
            }
        // smoothed receives the output of each run, while noisy stays the source.
        Bitmap smoothed = (Bitmap)noisy.Clone();
        int runs = 0;
        SmoothProcessor processor = new SmoothProcessor("smooth");
        // The progress handler counts runs, and each pass waits until the count reaches i + 1
        // before measuring.
        processor.addProgressChangedEventHandle((s, e) => runs++);
        double[] variance = new double[2];
        int[] strength = { 20, 90 };
        for (int i = 0; i < 2; i++)
        {
            // Each run starts again from noisy, so the second variance comes from strength 90
            // alone.
            processor.Init(smoothed, noisy, strength[i], 50);
            processor.start();
            TestImages.WaitFor(() => runs == i + 1);
            Assert.Equal(noisy.Size, smoothed.Size);
            variance[i] = TestImages.Variance(smoothed);
        }
        Assert.True(variance[0] < TestImages.Variance(noisy));
        // Strength 90 must more than halve the variance left by strength 20.
        Assert.True(variance[1] < variance[0] / 2);
    }
}
