/*
 * Owns an unmanaged image held as three separate colour planes of 8-bit, 16-bit or 32-bit float
 * samples, plus optional float luminance buffers, all taken from MemoryUtil.AllocateLarge and
 * returned with FreeLarge. Each constructor rejects a zero pixel count and picks a disk cache
 * object whose file name depends on batch mode. Unless the image is disk-backed, it then calls
 * init to lay out the planes, and the IplImage constructor also copies pixel data in. Free and
 * Dispose release the colour block with byteLen and both luminance buffers with lumByteLen, so
 * those lengths must match what was allocated. Raw plane pointers are exposed for callers to read
 * and write.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using com.imaging.appbase.model.SmoothAlgorithm;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.util.memory;

namespace com.imaging.appbase.model.image
{
    /// <summary>
    /// 映像位元資料
    /// </summary>
    public unsafe class XBitmapData : IDisposable
    {
        /// <summary>
        /// Each member's value is its sample size in bits, and the IplImage constructor divides it
        /// by 8 to get bytes per sample.
        /// </summary>
        public enum BitmapType : int
        {
            BYTE = 8,
            USHORT = 16,
            FLOAT = 32
        };

        // Indicates hoe the memory for the Core Bitmap allocated. True for virtual address.
        bool _isVirtualAlloc = true;              


        private DrCv.IplImage iplImage;
        public DrCv.IplImage IplImage
        {
            set
            {
            }
        }

        #region 儲存影像資訊
        //資料型態位址
        void* data = null;

        /// <summary>
        /// Set by init to the same address as data, but Free releases through data itself, not
        /// through this field.
        /// </summary>
        IntPtr dataPtr;

        //紅色陣列位址
        void* r = null;
        //綠色陣列位址
        void* g = null;
        //藍色陣列位址
        void* b = null;

        //寬度像素
        int w;
        //高度像素
        int h;

        //曝光時間參數
        double exposureParam;

        //動態範圍值
        double averageBrightness;

        //映像型態
        BitmapType type;

        /// <summary>
        /// Size in bytes of the colour block as init allocated it, and zero when init was not run.
        /// Free passes it to FreeLarge.
        /// </summary>
        ulong byteLen;

        //tonemap 設定參數
        TonemapParam param = new TonemapParam();
        #endregion


        /** Gets Setter of Luminance variable array 
         **/
        public float* Lum
        {
            get
            {
                return lum;
            }
            // Free releases a pointer assigned here using lumByteLen, whereas freeLum releases
            // lumPtr, which only init sets.
            set
            {
                this.lum = value;
            }
        }

        /** Gets function of Luminance variable array 
         **/
        public float* LumOut
        {
            // Null unless init ran with allocLum or allocLumOut was called.
            get
            {
                return lumOut;
            }
        }

        public TonemapParam TonemapParameter
        {
            get
            {
                return param;
            }
            set
            {
                param = value;
            }
        }


        /// <summary>
        /// Address that init allocated for lum. freeLum releases it and clears it.
        /// </summary>
        IntPtr lumPtr;
        /** Internal luminance buffer for this image.
         * This buffer reduces the number of allocations needed when doing processing.
         * It is only a buffer.  Do not expect its contents to be kept.
         */
        float* lum = null;

        IntPtr lumOutPtr;
        float* lumOut = null;
        /// <summary>
        /// One float per pixel, shared by lum and lumOut, because both are allocated with this same
        /// length.
        /// </summary>
        ulong lumByteLen;

        //This variable is used to save xBitmapdata to disk.
        public Boolean IsDiskCache;
        /// <summary>
        /// Every constructor replaces this, so this initial cache object is dropped once
        /// construction finishes.
        /// </summary>
        XDiskBitmapData _diskImage = new XDiskBitmapData("HDR_darkroom_share.cache");


        public XDiskBitmapData DiskBitmapData
        {
            get
            {
                return _diskImage;
            }
            set
            {
                _diskImage = value;
            }
        }


        public void* Data
        {
            get
            {

                return data;
            }
            // Free releases whatever address this holds at that time, using byteLen.
            set
            {
                data = value;
            }
        }
        public void* R
        {
            get
            {
                return r;
            }
            set
            {
                r = value;
            }
        }
        public void* G
        {
            get
            {
                return g;
            }
            set
            {
                g = value;
            }
        }
        public void* B
        {
            get
            {
                return b;
            }
            set
            {
                b = value;
            }
        }

        public int Width
        {
            get
            {
                return w;
            }
        }
        public int Height
        {
            get
            {
                return h;
            }
        }

        public BitmapType Type
        {
            get
            {
                return type;
            }
        }

        public double ExposureParam
        {
            get
            {
                return exposureParam;
            }
            set
            {
                this.exposureParam = value;
            }
        }

        public double AverageBrightness
        {
            get
            {
                return averageBrightness;
            }
            set
            {
                this.averageBrightness = value;
            }
        }

        /// <summary>
        /// Only the IplImage constructor sets this, from the source's widthStep. Otherwise it stays
        /// zero unless set through Stride.
        /// </summary>
        int stride;

        public int Stride
        {
            get
            {
                return stride;
            }
            set
            {
                this.stride = value;
            }
        }

        /// <summary>
        /// 初始
        /// </summary>
        /// <param name="iplImage">輸入映像資料</param>
        /// <param name="bType">映像型態</param>
        /// <param name="allocLum">true：呼叫函式st.ComputeLuminanceMap</param>
        public XBitmapData(DrCv.IplImage iplImage, BitmapType bType, bool allocLum)
        {
            this.w = iplImage.width;
            this.h = iplImage.height;
            this.stride = iplImage.widthStep;
            this.type = bType;

            // A zero width or height makes the product zero, and the constructor throws before
            // anything is allocated.
            if (w * h == 0)
            {
                throw new XBitmapCreateFailedException();
            }

            // init lays out the planes from w, h and bType, not from the source's depth, so bType
            // must match the source's sample size for the copy below to read whole samples.
            init(w, h, bType, allocLum);
            IsDiskCache = false;
            _isBatchMode = false;
            _diskImage = new XDiskBitmapData("HDR_Darkroom_Core_Bitmap.cache");

            // Each sample of bType's size goes to the plane of its channel, in the source's channel
            // order, row by row at widthStep, from interleaved or separate channels.
            int size = (int)bType / 8;
            byte* p1 = (byte*)iplImage.imageData.ToPointer();
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Only the first three channels are read, so a fourth interleaved channel in
                    // the source is skipped.
                    for (int c = 0; c < 3; c++)
                    {
                        // With dataOrder 0, nChannels 3 and FLOAT, pixel x=2, y=1, channel 1 is
                        // read at stride + (2*3+1)*4 = stride + 28. In the planar case, channel c
                        // starts c*h rows of stride into the source.
                        byte* s = p1 + (iplImage.dataOrder == 0 ? y * stride + (x * iplImage.nChannels + c) * size : (c * h + y) * stride + x * size);
                        // The destination has no row padding, so that same pixel lands
                        // ((1*h+1)*w+2)*4 bytes from data, inside plane 1.
                        byte* p = (byte*)this.data + ((c * h + y) * w + x) * size;
                        for (int k = 0; k < size; k++)
                        {
                            p[k] = s[k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始
        /// </summary>
        /// <param name="width">寬度</param>
        /// <param name="height">高度</param>
        /// <param name="bType">映像型態</param>
        /// <param name="allocLum">true：呼叫函式st.ComputeLuminanceMap</param>
        public XBitmapData(int width, int height, BitmapType bType, bool allocLum)
        {
            this.w = width;
            this.h = height;
            this.type = bType;

            if (w * h == 0)
            {
                throw new XBitmapCreateFailedException();
            }
            _isVirtualAlloc = true;

            init(w, h, bType, allocLum);
            IsDiskCache = false;
            _isBatchMode = false;
            _diskImage = new XDiskBitmapData("HDR_Darkroom_Core_Bitmap.cache");
        }


        /// <summary>
        /// 初始
        /// </summary>
        /// <param name="width">寬度</param>
        /// <param name="height">高度</param>
        /// <param name="bType">映像型態</param>
        /// <param name="allocLum">true：呼叫函式st.ComputeLuminanceMap</param>
        /// <param name="isDisk">true：local disk XdiskBitmapdata will be created, false: in memory</param>
        public XBitmapData(int width, int height, BitmapType bType, bool allocLum, bool isDisk, bool isBatch)
        {
            this.w = width;
            this.h = height;
            this.type = bType;

            if (w * h == 0)
            {
                throw new XBitmapCreateFailedException();
            }
            // When isDisk is true, init is skipped, so data, r, g and b stay null and byteLen
            // stays zero, and Free then has nothing to release.
            IsDiskCache = isDisk;
            _isBatchMode = isBatch;

            if (isBatch)
            {
                _diskImage = new XDiskBitmapData("Batch_HDR_Darkroom_Core_Bitmap.cache");
            }
            else
            {
                _diskImage = new XDiskBitmapData("HDR_Darkroom_Core_Bitmap.cache");
            }

            if (!isDisk)
            {
                _isVirtualAlloc = true;
                init(w, h, bType, allocLum);
            }
        }

        bool _isBatchMode;
        public bool IsBatchMode
        {
            get
            {
                return this._isBatchMode;
            }
            // Each assignment creates a new cache object, even when the value is unchanged,
            // replacing the one chosen at construction.
            set
            {
                _isBatchMode = value;
                if (value)
                {
                    DiskBitmapData = new XDiskBitmapData("Batch_HDR_Darkroom_Core_Bitmap.cache");
                }
                else
                {
                    DiskBitmapData = new XDiskBitmapData("HDR_Darkroom_Core_Bitmap.cache");
                }
            }
        }



        /// <summary>
        /// 初始程式
        /// </summary>
        /// <param name="w">寬度</param>
        /// <param name="h">高度</param>
        /// <param name="type">映像型態</param>
        /// <param name="allocLum">true：呼叫函式st.ComputeLuminanceMap</param>
        void init(int w, int h, BitmapType type, bool allocLum)
        {
            ulong allocLength = 0;
            try
            {
                // A BitmapType value outside the three cases leaves data null and allocLength zero
                // without throwing.
                switch (type)
                {
                    case BitmapType.BYTE:
                        // alloc color
                        allocLength = (ulong)(3 * w * h);
                        IntPtr ptr2 = MemoryUtil.AllocateLarge(allocLength);
                        data = ptr2.ToPointer();
                        dataPtr = ptr2;

                        // A zero address from AllocateLarge is turned into an exception, so the
                        // catch below releases what exists and rethrows as
                        // XBitmapCreateFailedException.
                        if ((IntPtr)data == IntPtr.Zero)
                        {
                            throw new Exception();
                        }

                        byte* bytePtr = (byte*)data;
                        // BYTE planes are laid out b, g, r, while USHORT and FLOAT put r first.
                        // The IplImage constructor copies source channel c into the c-th plane in
                        // every case.
                        b = bytePtr;
                        g = bytePtr + w * h;
                        r = bytePtr + 2 * w * h;
                        break;
                    case BitmapType.USHORT:
                        // alloc color
                        allocLength = (ulong)(3 * w * h * 2);//UINT16_T 2bytes
                        IntPtr ptr1 = MemoryUtil.AllocateLarge(allocLength);
                        dataPtr = ptr1;
                        data = ptr1.ToPointer();

                        if ((IntPtr)data == IntPtr.Zero)
                        {
                            throw new Exception();
                        }

                        ushort* ptr = (ushort*)data;
                        r = ptr;
                        g = ptr + w * h;
                        b = ptr + w * h * 2;

                        break;
                    case BitmapType.FLOAT:
                        // alloc color
                        allocLength = (ulong)(3 * w * h * 4);

                        IntPtr ptr3 = MemoryUtil.AllocateLarge(allocLength);
                        dataPtr = ptr3;
                        data = ptr3.ToPointer();

                        if ((IntPtr)data == IntPtr.Zero)
                        {
                            throw new Exception();
                        }

                        float* ptrF = (float*)data;
                        r = ptrF;
                        g = ptrF + w * h;
                        b = ptrF + w * h * 2;
                        break;
                }

                if (allocLum)
                {
                    ulong lumLength = (ulong)(w * h * 4);  //4bytes =32bit;
                    lumByteLen = lumLength;

                    IntPtr ptrLum = MemoryUtil.AllocateLarge(lumLength);
                    lum = (float*)ptrLum.ToPointer();
                    lumPtr = ptrLum;

                    if ((IntPtr)lum == IntPtr.Zero)
                    {
                        throw new Exception();
                    }

                    // A second buffer of the same length becomes lumOut. If it fails, the lum
                    // allocated just above is still released by Free in the catch.
                    ptrLum = MemoryUtil.AllocateLarge(lumLength);
                    
                    lumOut = (float*)ptrLum.ToPointer();
                    lumOutPtr = ptrLum;

                    if ((IntPtr)lumOut == IntPtr.Zero)
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                // What was allocated before the failure is released.
                byteLen = allocLength;
                Free();
                throw new XBitmapCreateFailedException();
            }
            // byteLen is the colour block's size. Free and Dispose pass it back to FreeLarge.
            byteLen = allocLength;
        }


        /// <summary>
        /// Releases only the input luminance buffer and keeps lumByteLen, so lumOut can still be
        /// freed later with the same length.
        /// </summary>
        internal void freeLum()
        {
            if (((IntPtr)lum) != IntPtr.Zero)
            {
                MemoryUtil.FreeLarge(lumPtr, lumByteLen);
                lumPtr = IntPtr.Zero;
                lum = null;
            }
        }

        /// <summary>
        /// Drops the colour pointers without calling FreeLarge, so a later Free or Dispose releases
        /// nothing for the colour block, while dataPtr still holds its address.
        /// </summary>
        public void ProcessMergeFree()
        {
            this.data = null;
            this.r = null;
            this.g = null;
            this.b = null;
        }


        /// <summary>
        /// Sets lumByteLen to one float per pixel, as init does with allocLum. It allocates only
        /// while lumOut is null.
        /// </summary>
        public void allocLumOut()
        {
            ulong allocLength = lumByteLen = (ulong)(w * h * 4);
            if (((IntPtr)lumOut) == IntPtr.Zero)
            {
                IntPtr ptr3 = MemoryUtil.AllocateLarge(allocLength);
                lumOut = (float*)ptr3.ToPointer();
                lumOutPtr = ptr3;
            }
        }

        /// <summary>
        /// Releases lumOut with lumByteLen and clears it, so a following allocLumOut allocates a
        /// fresh buffer.
        /// </summary>
        public void freeLumOut()
        {
            if (((IntPtr)lumOut) != IntPtr.Zero)
            {
                MemoryUtil.FreeLarge(lumOutPtr, lumByteLen);
                lumOutPtr = IntPtr.Zero;
                lumOut = null;
            }
        }

        /// <summary>
        /// 刪除所有影像資訊
        /// </summary>
        public void Free()
        {
            // Each buffer is released only while its pointer is non-null, and that pointer is
            // cleared afterwards.
            if (((IntPtr)data) != IntPtr.Zero)
            {
                IntPtr tmpImageData = new IntPtr(data);
                MemoryUtil.FreeLarge(tmpImageData, byteLen);
            }
            data = null;

            if (((IntPtr)lum) != IntPtr.Zero)
            {
                // The lumPtr and lumOutPtr fields are left as they are, but freeLum checks lum, so
                // it releases nothing after Free.
                IntPtr lumPtr = new IntPtr(lum);
                MemoryUtil.FreeLarge(lumPtr, lumByteLen);
            }
            if (((IntPtr)lumOut) != IntPtr.Zero)
            {
                IntPtr lumOutPtr = new IntPtr(lumOut);
                MemoryUtil.FreeLarge(lumOutPtr, lumByteLen);
            }
            lum = null;
            lumOut = null;
        }

        /// <summary>
        /// Implements IDisposable interface to allow "using" use.
        /// </summary>
        public void Dispose()
        {
            /** set "managed" to null */
            this.param = null;

            // Frees the same buffers as Free, which clears the pointers, so a second Dispose or
            // a later Free frees nothing twice.
            Free();
        }
    }
}
