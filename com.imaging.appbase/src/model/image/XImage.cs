/*
 * Holds one image at full resolution as float channels, together with a smaller preview XImage and
 * the display bitmaps derived from it. Preview data is made by point sampling: preview pixel (i,
 * j) takes source pixel (i*shrink, j*shrink), with the step kept in OldShrink. One of the
 * preview-building methods must run before preview(outshrink), which resamples again from the
 * first preview buffer kept in OrgPreImage. GetFreeVersionXImage swaps the full data for a reduced
 * copy, LoadPreviewFromDisk fills the preview from the disk cache file, and Dispose frees the
 * whole chain, including the nested preview.
 */
using System;
using System.Drawing;
using com.imaging.appbase.util;
using com.imaging.appbase.manager;
using System.Windows.Forms;
namespace com.imaging.appbase.model.image
{
    /// <summary>
    /// ImageData combine original image and the shown image together. This class is used in Image Manager to make XImage list.
    /// </summary>
    public class XImage : IDisposable
    {
        private XBitmapData _image;//Origin bitmap with full info 
        /// <summary>
        /// This is the first XBitmapData given to the preview. preview(outshrink) samples from it
        /// and never disposes it, and Dispose frees it separately from _preview.
        /// </summary>
        private XBitmapData OrgPreImage;
        /// <summary>
        /// This is the sampling step between _image and the preview. It is 1 until a preview size
        /// is computed, and GetFreeVersionXImage sets it back to 1 once both are the same size.
        /// </summary>
        private int OldShrink = 1;
        private Bitmap _showImage;//Preview bitmap for tone mapping
        private Bitmap _tonemapResult;//Preview bitmap for controls like brightness, contrast,Saturation
        private XImage _preview;//Preview XImage class ,include XBitmapData of preview bitmap
        public bool UsePreview = false;
        private PreviewSize _TmoPreviewSize = PreviewSize.Large;//The quality of preview image,include three sizes
        private bool _modified = false;//If TonemapResult is modified
        public int OrgShrink
        {
            get { return OldShrink; }
        }
        /// <summary>
        /// The preview builders use this lighter constructor. It passes no disk-cache or batch
        /// flags to XBitmapData, and TonemapResult starts as a blank bitmap of the same size.
        /// </summary>
        internal XImage(int width, int height, XBitmapData.BitmapType bType, bool allocLum)
        {
            m_bFreeVersionInit = false;

            this._image = new XBitmapData(width, height, bType, allocLum);
            this._tonemapResult = new Bitmap(width, height);
        }
        /// <summary>
        /// Create a new XImage 
        /// </summary>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        /// <param name="bType">Bitmap type</param>
        /// <param name="allocLum">If alloc luminance channel</param>
        /// <param name="isDisk">If use disk cache</param>
        /// <param name="isBatch">If exe in batch mode</param>
        internal XImage(int width, int height, XBitmapData.BitmapType bType, bool allocLum, bool isDisk, bool isBatch)
        {
            m_bFreeVersionInit = false;

            this._image = new XBitmapData(width, height, bType, allocLum, isDisk, isBatch);
            this._tonemapResult = new Bitmap(width, height);
        }
        /// <summary>
        /// Keeps a reference to the given XBitmapData rather than copying it, so Dispose here
        /// disposes it. The batch flag is written onto that shared instance.
        /// </summary>
        internal XImage(XBitmapData bitmap, bool isBatch)
        {
            m_bFreeVersionInit = false;
            this._image = bitmap;
            _image.IsBatchMode = isBatch;
            this._tonemapResult = new Bitmap(bitmap.Width, bitmap.Height);
        }
        public XBitmapData XBitmap
        {
            get { return this._image; }
            set { this._image = value; }
        }
        public Bitmap ShowImage
        {
            get { return this._showImage; }
            // The old bitmap is disposed before the new one is stored. Assigning the instance
            // already held would therefore leave a disposed bitmap in the field.
            set { 
                if (this._showImage != null)
                {
                    this._showImage.Dispose();
                }
                this._showImage = value; 
                
            }
        }
        public Bitmap TonemapResult
        {
            get { return this._tonemapResult; }
            // Unlike ShowImage, replacing the result does not dispose the previous bitmap, so
            // whoever holds that bitmap must dispose it.
            set { this._tonemapResult = value; }
        }
        public bool ResultModified
        {
            get { return this._modified; }
            set { this._modified = value; }
        }
        public PreviewSize TmoPreviewSize
        {
            get { return _TmoPreviewSize; }
            set { _TmoPreviewSize = value; }
        }
        /// <summary>
        /// Samll and Small both carry the value 3, so the two names compare equal.
        /// </summary>
        public enum PreviewSize { Large = 1, Medium=2,Samll=3, Small = Samll}
        public XImage XPreview
        {
            get { return this._preview; }
            set { this._preview = value; }
        }
        /// <summary>
        /// Creates the preview only when none exists, sizes it with ImageUtil.GetPreviewSize and
        /// records it as OrgPreImage. No pixels or tone-map values are copied, so the buffers stay
        /// as allocated until another step fills them.
        /// </summary>
        public void MergeInitPreview()
        {
            if (_preview == null)
            {
                int previewWidth = 0; int previewHeight = 0; int shrink = 0;
                ImageUtil.GetPreviewSize(ref previewWidth, ref previewHeight, ref shrink, _image.Width, _image.Height);
                OldShrink = shrink;
                this._preview = new XImage(previewWidth, previewHeight, XBitmapData.BitmapType.FLOAT, true);
                OrgPreImage = _preview.XBitmap;

            }
        }
        public unsafe void initPreview()
        {
            if (this._image == null) //just for safety
            {
                return;
            }
            // shrink starts from the stored step, so an existing preview is sampled with the step
            // it was sized for. Only a newly created preview takes a fresh step from
            // GetPreviewSize.
            int previewWidth = 0; int previewHeight = 0; int shrink = OldShrink;
            if (this._preview == null)
            {
                ImageUtil.GetPreviewSize(ref previewWidth, ref previewHeight, ref shrink, _image.Width, _image.Height);

                OldShrink = shrink;
                this._preview = new XImage(previewWidth, previewHeight, XBitmapData.BitmapType.FLOAT, true);

            }

            // The dimensions come from the preview actually held, which another method may have
            // created earlier.
            previewWidth = _preview._image.Width;
            previewHeight = _preview._image.Height;
            // The luminance statistics are copied field by field, so the preview reports the same
            // range values as the full image.
            _preview.XBitmap.TonemapParameter.LumMax = _image.TonemapParameter.LumMax;
            _preview.XBitmap.TonemapParameter.LumMin = _image.TonemapParameter.LumMin;

            _preview.XBitmap.TonemapParameter.LumDynMin = _image.TonemapParameter.LumDynMin;
            _preview.XBitmap.TonemapParameter.DynRange = _image.TonemapParameter.DynRange;
            _preview.XBitmap.TonemapParameter.BestLumOffset = _image.TonemapParameter.BestLumOffset;
            //convert to preview size
            shrink = OldShrink;

            // Pixels are copied only when the full image is within Constant.MAX_SIZE_IN_MEM pixels
            // and the first preview luminance value, read as an int, has an all-zero bit pattern.
            // A preview whose first Lum sample is non-zero keeps its data.
            if (_image.Width * _image.Height <= Constant.MAX_SIZE_IN_MEM && *(int*)_preview.XBitmap.Lum == 0)
            {
                float* r = (float*)_preview.XBitmap.R;
                float* g = (float*)_preview.XBitmap.G;
                float* b = (float*)_preview.XBitmap.B;
                float* preLum = _preview.XBitmap.Lum;
                float* preLum2 = _preview.XBitmap.LumOut;

                float* orgr = (float*)_image.R;
                float* orgg = (float*)_image.G;
                float* orgb = (float*)_image.B;
                float* orgLum = _image.Lum;
                float* orgLum2 = _image.LumOut;
                int preindex = 0; int preindex2 = 0; int preindex3 = 0; int orgindex = 0; int orgWidth = _image.Width; int orgHeight = _image.Height;
                // Example: with shrink 4 and source width W, preview row 2, column 3 reads source
                // index 2*W*4 + 3*4, which is row 8, column 12. Lum and LumOut are sampled along
                // with R, G and B.
                for (int i = 0; i < previewHeight; i++)
                {
                    preindex = i * previewWidth;
                    preindex2 = i * orgWidth * shrink;
                    for (int j = 0; j < previewWidth; j++)
                    {
                        preindex3 = preindex + j;
                        orgindex = preindex2 + j * shrink;
                        r[preindex3] = orgr[orgindex];
                        g[preindex3] = orgg[orgindex];
                        b[preindex3] = orgb[orgindex];
                        preLum[preindex3] = orgLum[orgindex];
                        preLum2[preindex3] = orgLum2[orgindex];
                    }
                }
            }
            // The preview's display bitmap is rescaled from this object's ShowImage. The preview's
            // setter disposes any bitmap it held before.
            _preview.ShowImage = ImageUtil.scaleImage(_showImage, previewWidth, previewHeight);
            // After the field-by-field copy, the preview's parameter object is replaced outright
            // by a clone of the full image's. Later changes made through the preview's parameters
            // therefore go to the clone, not to _image's object.
            _preview._image.TonemapParameter = _image.TonemapParameter.Clone();

            // OrgPreImage now points at the buffer built here, which is what preview(outshrink)
            // later samples from.
            OrgPreImage = _preview.XBitmap;
        }

        #region IDisposable member

        public void Dispose()
        {
            if (_image != null)
            {
                _image.Dispose();
            }
            // If the preview still holds OrgPreImage, that reference is cleared first. The nested
            // _preview.Dispose below then skips it, so the buffer is disposed only here.
            if (OrgPreImage != null)
            {
                if (_preview != null)
                {
                    if (_preview._image != null)
                    {
                        if (_preview._image == OrgPreImage)
                        {
                            _preview._image = null;
                        }
                    }
                }
                OrgPreImage.Dispose();
            }
            OrgPreImage = null;
            if (ShowImage != null)
            {
                this._showImage.Dispose();
            }
            this._image = null;
            this._showImage = null;
            if (_tonemapResult != null)
            {
                _tonemapResult.Dispose();
            }
            _tonemapResult = null;
            // The nested preview releases its own image, display and result bitmaps, and its own
            // preview if it has one.
            if (_preview != null)
            {
                _preview.Dispose();
            }
            // Forces a full collection, waits for pending finalizers, then collects again so that
            // objects released by those finalizers are reclaimed as well.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        #endregion

        

        public unsafe void preview(int outshrink)
        {
            // A buffer left by an earlier call is disposed, but OrgPreImage is kept because this
            // resample reads from it. Both _preview and OrgPreImage must already exist.
            if (_preview.XBitmap != OrgPreImage)
            {
                _preview.XBitmap.Dispose();
            }
            UsePreview = true;
            // outshrink counts extra reduction: 0 gives shrink 1, a same-size copy. 1 gives shrink
            // 2, so an 800x600 OrgPreImage yields 400x300, and integer division drops any
            // remainder.
            int shrink = outshrink + 1;

            int originWidth = OrgPreImage.Width;
            int originHeight = OrgPreImage.Height;
            int previewWidth = originWidth / shrink;
            int previewHeight = originHeight / shrink;

            // The new buffer is made with the disk-cache and batch flags set to false, and it is
            // not recorded in OrgPreImage.
            _preview.XBitmap = new XBitmapData(previewWidth, previewHeight, XBitmapData.BitmapType.FLOAT, true, false, false);
            _preview.XBitmap.TonemapParameter.LumMax = _image.TonemapParameter.LumMax;
            _preview.XBitmap.TonemapParameter.LumMin = _image.TonemapParameter.LumMin;
            _preview.XBitmap.TonemapParameter.LumDynMin = _image.TonemapParameter.LumDynMin;
            _preview.XBitmap.TonemapParameter.DynRange = _image.TonemapParameter.DynRange;
            _preview.XBitmap.TonemapParameter.BestLumOffset = _image.TonemapParameter.BestLumOffset;
            //convert to preview size

            float* r = (float*)_preview.XBitmap.R;
            float* g = (float*)_preview.XBitmap.G;
            float* b = (float*)_preview.XBitmap.B;
            float* preLum = _preview.XBitmap.Lum;
            float* preLum2 = _preview.XBitmap.LumOut;

            float* orgr = (float*)OrgPreImage.R;
            float* orgg = (float*)OrgPreImage.G;
            float* orgb = (float*)OrgPreImage.B;
            float* orgLum = OrgPreImage.Lum;
            float* orgLum2 = OrgPreImage.LumOut;
            int preindex = 0; int preindex2 = 0; 
            int preindex3 = 0; int orgindex = 0; int orgWidth = OrgPreImage.Width; int orgHeight = OrgPreImage.Height;
            // This uses the same point sampling as initPreview, but the source is OrgPreImage
            // rather than the full _image.
            for (int i = 0; i < previewHeight; i++)
            {
                preindex = i * previewWidth;
                preindex2 = i * orgWidth * shrink;
                for (int j = 0; j < previewWidth; j++)
                {
                    preindex3 = preindex + j;
                    orgindex = preindex2 + j *shrink;
                    r[preindex3] = orgr[orgindex];
                    g[preindex3] = orgg[orgindex];
                    b[preindex3] = orgb[orgindex];
                    preLum[preindex3] = orgLum[orgindex];
                    preLum2[preindex3] = orgLum2[orgindex];
                }
            }
            _preview.ShowImage = ImageUtil.scaleImage(_showImage, previewWidth, previewHeight);
            _preview._image.TonemapParameter = _image.TonemapParameter.Clone();
        }

        private bool m_bFreeVersionInit = false;
        /// <summary>
        /// Get xImage in free version
        /// </summary>
        public unsafe void GetFreeVersionXImage()
        {
            // The flag is set even when the null check below returns early.
            m_bFreeVersionInit = true;

            // This is the target box. The loop below compares each reduced side with three
            // quarters of it, which is 600 by 450.
            int w = 800; int h = 600;

            if (this._image == null) //just for safety
            {
                return;
            }
            int shrink = 1;
            int newWidth; int newHeight;
            int i;
            // Images under 512 pixels on either side keep shrink 1 and are copied at full size.
            if (_image.Width >= 512 && _image.Height >= 512)
            {
                // shrink grows until both reduced sides fit within 600 by 450, then steps back by
                // one, so the result is the last size that still exceeds the box. Example:
                // 4000x3000 first fits at 7 (571x428) and ends at 6, giving 666x500. If no step
                // fits within the 100 iterations, shrink ends at 101.
                for (i = 0; i < 100; i++)
                {
                    if (_image.Width / shrink > 0.75 * w || _image.Height / shrink > 0.75 * h)
                    {
                        shrink++;
                    }
                    else
                    {
                        if (shrink <= 1)
                        {
                            break;
                        }
                        else
                        {
                            shrink--;
                            break;
                        }
                    }
                }
            }
            if (shrink == 0)
            {
                shrink = 1;
            }
            newWidth = _image.Width / shrink;
            newHeight = _image.Height / shrink;
            OldShrink = shrink;
            // The preview is built with the lighter constructor at the reduced size and filled
            // with the same point sampling as initPreview.
            this._preview = new XImage(newWidth, newHeight, XBitmapData.BitmapType.FLOAT, true);
            _preview.XBitmap.TonemapParameter.LumMax = _image.TonemapParameter.LumMax;
            _preview.XBitmap.TonemapParameter.LumMin = _image.TonemapParameter.LumMin;
            _preview.XBitmap.TonemapParameter.LumDynMin = _image.TonemapParameter.LumDynMin;
            _preview.XBitmap.TonemapParameter.DynRange = _image.TonemapParameter.DynRange;
            _preview.XBitmap.TonemapParameter.BestLumOffset = _image.TonemapParameter.BestLumOffset;
            //convert to preview size

            float* r = (float*)_preview.XBitmap.R;
            float* g = (float*)_preview.XBitmap.G;
            float* b = (float*)_preview.XBitmap.B;
            float* preLum = _preview.XBitmap.Lum;
            float* preLum2 = _preview.XBitmap.LumOut;

            float* orgr = (float*)_image.R;
            float* orgg = (float*)_image.G;
            float* orgb = (float*)_image.B;
            float* orgLum = _image.Lum;
            float* orgLum2 = _image.LumOut;
            int preindex = 0; int preindex2 = 0; int preindex3 = 0; int orgindex = 0; int orgWidth = _image.Width; int orgHeight = _image.Height;
            for (i = 0; i < newHeight; i++)
            {
                preindex = i * newWidth;
                preindex2 = i * orgWidth * shrink;
                for (int j = 0; j < newWidth; j++)
                {
                    preindex3 = preindex + j;
                    orgindex = preindex2 + j * shrink;
                    r[preindex3] = orgr[orgindex];
                    g[preindex3] = orgg[orgindex];
                    b[preindex3] = orgb[orgindex];
                    preLum[preindex3] = orgLum[orgindex];
                    preLum2[preindex3] = orgLum2[orgindex];
                }
            }
            _preview.ShowImage = ImageUtil.scaleImage(_showImage, newWidth, newHeight);
            _preview._image.TonemapParameter = _image.TonemapParameter.Clone();
            // The full image is disposed, and the reduced copy becomes _image. After this, the
            // object only holds the reduced data, the same size as the preview.
            _image.Dispose();
            _image = _preview._image;
            // The full data is gone and _image now matches the preview's size, so later sampling
            // uses a step of 1.
            OldShrink = 1;
            // scaleImage reads the old bitmap before the setter disposes it. This assignment order
            // is what keeps that read possible.
            ShowImage = ImageUtil.scaleImage(_showImage, _image.Width, _image.Height);
            if (_tonemapResult != null)
            {
                _tonemapResult.Dispose();
            }
            // TonemapResult is null from here on until something assigns it.
            _tonemapResult = null;
            // initPreview() still finds the _preview created above, so it makes no new one. It
            // samples with the shrink of 1 set above and copies the parameters again.
            initPreview();
        }

        /// <summary>
        /// Load preview image from disk when use disk cache
        /// </summary>
        public unsafe void LoadPreviewFromDisk()
        {
            // Only images kept in a disk cache are handled. For any other image the method returns
            // with the preview unchanged.
            if(_image.IsDiskCache != true)
            {
                return;
            }
            int w = 0; int h = 0; 
            // When there is no preview yet, one is created and sized by GetPreviewSize, which also
            // sets the sampling step.
            if(_preview==null)
            {
                int shrink = 0;
                ImageUtil.GetPreviewSize(ref w, ref h, ref shrink, _image.Width, _image.Height);
                OldShrink = shrink;
                this._preview = new XImage(w, h, XBitmapData.BitmapType.FLOAT, true);
                OrgPreImage = _preview.XBitmap;
            }
            else
            {
                // An existing preview keeps its size, taken from OrgPreImage when that is set and
                // otherwise from the current preview buffer.
                if(OrgPreImage != null)
                {
                    w = OrgPreImage.Width;h = OrgPreImage.Height;
                }
                else
                {
                    w = _preview.XBitmap.Width; h = _preview.XBitmap.Height;
                }
            }
            int pixelNum = _image.Width * _image.Height;
            //read from disk
            float* plane = (float*)util.memory.MemoryUtil.AllocateLarge((ulong)(pixelNum * 4));
            // The reads treat the cache file as four planes of pixelNum 4-byte floats, in the
            // order R, G, B, Lum. Each read therefore starts 4*pixelNum bytes after the previous
            // one: for a 1000x1000 image the G plane starts at byte 4,000,000. LumOut is not read.
            long startPos = 0;
            ReadDataFromDisk(_image.DiskBitmapData.CacheFileName, plane, startPos, pixelNum);

            GetPreviewDataInChannel((float*)_preview.XBitmap.R, w, h, plane, _image.Width, _image.Height, OldShrink);
            startPos = startPos + pixelNum * 4;
            ReadDataFromDisk(_image.DiskBitmapData.CacheFileName, plane, startPos, pixelNum);
            GetPreviewDataInChannel((float*)_preview.XBitmap.G, w, h, plane, _image.Width, _image.Height, OldShrink);

            startPos = startPos + pixelNum * 4;
            ReadDataFromDisk(_image.DiskBitmapData.CacheFileName, plane, startPos, pixelNum);
            GetPreviewDataInChannel((float*)_preview.XBitmap.B, w, h, plane, _image.Width, _image.Height, OldShrink);
            
            startPos = startPos + pixelNum * 4;
            ReadDataFromDisk(_image.DiskBitmapData.CacheFileName, plane, startPos, pixelNum);
            GetPreviewDataInChannel(_preview.XBitmap.Lum, w, h, plane, _image.Width, _image.Height, OldShrink);

            util.memory.MemoryUtil.FreeLarge(plane);
        }

        /// <summary>
        /// Get preview image data in one channel
        /// </summary>
        /// <param name="res">The result data</param>
        /// <param name="pw">Preview image width</param>
        /// <param name="ph">Preview image height</param>
        /// <param name="org">Original image in this channel</param>
        /// <param name="w">Origianl image width</param>
        /// <param name="h">Original image height</param>
        /// <param name="shrink">The difference of sizes</param>
        private unsafe void GetPreviewDataInChannel(float * res,int pw,int ph,float * org, int w,int h,int shrink)
        {
            int preindex = 0; int preindex2 = 0; int preindex3 = 0; int orgindex = 0;
            for (int i = 0; i < ph; i++)
            {
                preindex = i * pw;
                preindex2 = i * w * shrink;
                for (int j = 0; j < pw; j++)
                {
                    preindex3 = preindex + j;
                    // Preview pixel (i, j) takes source pixel (i*shrink, j*shrink). With shrink 3
                    // and w 900, pixel (2, 5) reads index 2*900*3 + 5*3 = 5415.
                    orgindex = preindex2 + j * shrink;
                    res[preindex3] = org[orgindex];
                }
            }
        }
        /// <summary>
        /// Read data from disk(not thread safe)
        /// </summary>
        /// <param name="filefullname">The cache file name</param>
        /// <param name="data">The result data pointer</param>
        /// <param name="startIndex">Start read index</param>
        /// <param name="length">Data length</param>
        private unsafe void ReadDataFromDisk(String filefullname, float * data, long startIndex,int length)
        {
            float* res = data;
            System.IO.FileStream fs;
            // A missing file is first created empty. The reads below then reach the end of the
            // stream and throw.
            if (!System.IO.File.Exists(filefullname))
            {
                System.IO.File.Create(filefullname).Close();
            }
            fs = System.IO.File.OpenRead(filefullname);
            System.IO.BufferedStream bufferStream = new System.IO.BufferedStream(fs, 1024 * 1024);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(bufferStream);
            // Setting the position on the buffered stream moves to that byte offset in the file.
            // Each ReadSingle then consumes 4 bytes as a little-endian float.
            reader.BaseStream.Position = startIndex;
            for (int i = 0; i < length; i++)
            {
                *res = reader.ReadSingle();
                res++;
            }
            fs.Close();
            bufferStream.Close();
            reader.Close();
        }
    }
}
