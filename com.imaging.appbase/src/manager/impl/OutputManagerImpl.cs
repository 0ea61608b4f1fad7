/*
 * Saves images by forwarding each call to one of four output objects that the constructor creates.
 * Bitmap saves by format or as JPEG go to the standard output, HDR and EXR saves go to their own
 * objects, and every TIFF save goes to the TIFF output.
 */
using com.imaging.appbase.model.output;
using com.imaging.appbase.model.output.impl;
using com.imaging.appbase.model.image;

using System.Drawing;
using System.Drawing.Imaging;


namespace com.imaging.appbase.manager.impl
{
	class OutputManagerImpl : IOutputManager
	{
		IOutput stdOutput;
		IOutput hdrOutput;
		IOutput exrOutput;
		IOutput tiffOutput;

		/// <summary>
		/// All four writers are built here and never reassigned, so each public save method can
		/// call its field directly.
		/// </summary>
		internal OutputManagerImpl()
		{
			this.stdOutput = new com.imaging.appbase.model.output.impl.StdOutputImpl();
			this.hdrOutput = new HDROutput();
			this.exrOutput = new EXROutput();
			this.tiffOutput = new TiffOutput();
		}



		private void save(Bitmap image, string path)
		{

		}

		public void save(System.Drawing.Bitmap image, string path, System.Drawing.Imaging.ImageFormat format)
		{
			stdOutput.save(image, path, format);
		}

		public void saveJpeg(System.Drawing.Bitmap image, string fullname, long quality)
		{
			stdOutput.saveJpeg(image, fullname, quality);
		}

		public void saveTiff32(XBitmapData image, string path)
		{
			tiffOutput.saveTiff32(image, path);
		}

		public void saveHDR(XBitmapData image, string path)
		{
			this.hdrOutput.save(image, path);

		}

		public void saveEXR(XBitmapData image, string path)
		{
			this.exrOutput.save(image, path);

		}

		/// <summary>
		/// rof, gof, bof, bp and wp are passed to the TIFF output unchanged.
		/// </summary>
		public void saveTiff16(XBitmapData image, string path,
				int rof, int gof, int bof, int bp, int wp)
		{
			this.tiffOutput.saveTiff16(image, path, rof, gof, bof, bp, wp);
		}

		/// <summary>
		/// Unlike saveTiff16, this takes a plain Bitmap rather than XBitmapData.
		/// </summary>
		public void saveTiff16Image(Bitmap image, string path)
		{
			this.tiffOutput.saveTiff16Image(image, path);
		}

		

	}
}
