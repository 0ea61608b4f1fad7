using System.IO;

namespace com.imaging.appbase.model.image
{
    /// <summary>
    /// The cache file of an image held on disk: four float planes of width*height values in the
    /// order the merge writes them, in the temporary folder.
    /// </summary>
    public class XDiskBitmapData
    {
        private string _cacheFileName;

        public XDiskBitmapData(string cacheFileName)
        {
            _cacheFileName = Path.Combine(Path.GetTempPath(), cacheFileName);
        }

        public string CacheFileName
        {
            get { return _cacheFileName; }
        }
    }
}
