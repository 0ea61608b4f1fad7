using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Scenes and exposure brackets drawn by the tests, and waiting for background work.
/// </summary>
static class TestImages
{
    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "hdrtest_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Linear radiance of the scene: a dark left half (0.02) with a bright right half (4.0),
    /// a mid-grey square in the middle (0.3), and a coloured band at the bottom.
    /// </summary>
    public static float[] Radiance(int x, int y, int w, int h)
    {
        if (y > h * 3 / 4)
            return new[] { 0.05f, 0.2f, 0.8f };
        if (Math.Abs(x - w / 2) < w / 8 && Math.Abs(y - h / 2) < h / 8)
            return new[] { 0.3f, 0.3f, 0.3f };
        float v = x < w / 2 ? 0.02f : 4f;
        return new[] { v, v, v };
    }

    /// <summary>
    /// The scene as an 8-bit sRGB photo taken with the given exposure.
    /// </summary>
    public static unsafe Bitmap Exposure(int w, int h, float exposure)
    {
        Bitmap b = new Bitmap(w, h, PixelFormat.Format24bppRgb);
        BitmapData d = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < h; y++)
        {
            byte* p = (byte*)d.Scan0 + y * d.Stride;
            for (int x = 0; x < w; x++)
            {
                float[] rgb = Radiance(x, y, w, h);
                for (int c = 2; c >= 0; c--)
                    *p++ = Encode(rgb[c] * exposure);
            }
        }
        b.UnlockBits(d);
        return b;
    }

    public static byte Encode(float linear)
    {
        double v = Math.Min(1, Math.Max(0, linear));
        v = v <= 0.0031308 ? 12.92 * v : 1.055 * Math.Pow(v, 1 / 2.4) - 0.055;
        return (byte)Math.Round(v * 255);
    }

    /// <summary>
    /// Three exposures two stops apart saved in dir as name_1, name_2, name_3.
    /// </summary>
    public static string[] Bracket(string dir, string name, int w, int h, ImageFormat format, string ext)
    {
        string[] files = new string[3];
        for (int i = 0; i < 3; i++)
        {
            files[i] = Path.Combine(dir, name + "_" + (i + 1) + ext);
            using (Bitmap b = Exposure(w, h, 0.25f * (1 << (2 * i))))
                b.Save(files[i], format);
        }
        return files;
    }

    /// <summary>
    /// Mean of one channel (0 blue, 1 green, 2 red) over a rectangle.
    /// </summary>
    public static unsafe double Mean(Bitmap b, Rectangle r, int channel)
    {
        BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
        double sum = 0;
        for (int y = r.Top; y < r.Bottom; y++)
            for (int x = r.Left; x < r.Right; x++)
                sum += *((byte*)d.Scan0 + y * d.Stride + x * 3 + channel);
        b.UnlockBits(d);
        return sum / (r.Width * r.Height);
    }

    /// <summary>
    /// Variance of the green channel over the whole bitmap.
    /// </summary>
    public static double Variance(Bitmap b)
    {
        Rectangle all = new Rectangle(0, 0, b.Width, b.Height);
        double mean = Mean(b, all, 1), sum = 0;
        for (int y = 0; y < b.Height; y++)
            for (int x = 0; x < b.Width; x++)
            {
                double v = b.GetPixel(x, y).G - mean;
                sum += v * v;
            }
        return sum / (b.Width * b.Height);
    }

    /// <summary>
    /// Pumps the window messages until done() holds; fails after the timeout.
    /// </summary>
    public static void WaitFor(Func<bool> done, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end)
                throw new TimeoutException();
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
