// Stand-in for the OpenCvSharp4.Extensions package, which is not served here: only the one
// member that RollPicture calls, written for this project.
namespace OpenCvSharp.Extensions
{
    using System.Drawing;
    using System.IO;

    public static class BitmapConverter
    {
        /// <summary>
        /// Turns the Mat's pixels into a Bitmap through OpenCV's own PNG encoder, which is
        /// lossless, so the Bitmap holds the same pixels.
        /// </summary>
        public static Bitmap ToBitmap(this Mat src)
        {
            // GDI+ reads from the stream for the Bitmap's whole life, so the stream stays open.
            return new Bitmap(new MemoryStream(src.ImEncode(".png")));
        }
    }
}
