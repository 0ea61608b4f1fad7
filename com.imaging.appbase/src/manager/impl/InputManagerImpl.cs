/*
 * Loads images by format. Each public method hands the path to one of four IInput readers and
 * returns that reader's XBitmapData unchanged. The private array overloads call the single-path
 * loaders in order.
 */
using com.imaging.appbase.model.input;
using com.imaging.appbase.model.input.impl;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.manager.impl
{
    class InputManagerImpl:IInputManager
    {

        /// <summary>
        /// 用于接受输入
        /// </summary>
        private IInput stdInput;
        private IInput rawInput;
        private IInput hdrInput;
        private IInput exrInput;

        /// <summary>
        /// Each format reader is created once here and reused for every later load through this
        /// manager.
        /// </summary>
        internal InputManagerImpl()
        {
            stdInput = new StdInput();
            rawInput = new RawInput();
            hdrInput = new HDRInput();
            exrInput = new EXRInput();
        }

        public XBitmapData loadStdImage(string path)
        {
            return stdInput.loadImage(path);
        }

        public XBitmapData loadRawImage(string path)
        {
            return rawInput.loadImage(path);
        }

        public XBitmapData loadExrImage(string path)
        {
            return exrInput.loadImage(path);
        }

        public XBitmapData loadHdrImage(string path)
        {
            return hdrInput.loadImage(path);
        }

        /// <summary>
        /// Slot i of the result holds the image loaded from pathes[i], and an empty array gives an
        /// empty result. Nothing is caught, so if one load throws, the remaining paths are not
        /// loaded.
        /// </summary>
        private XBitmapData[] loadStdImage(string[] pathes)
        {
            XBitmapData[] datas = new XBitmapData[pathes.Length];
            for (int i = 0; i < pathes.Length; i++)
            {
                datas[i] = loadStdImage(pathes[i]);
            }
            return datas;
        }
        private XBitmapData[] loadRawImage(string[] pathes)
        {
            XBitmapData[] datas = new XBitmapData[pathes.Length];
            for (int i = 0; i < pathes.Length; i++)
            {
                datas[i] = loadRawImage(pathes[i]);
            }
            return datas;
        }
    }
}
