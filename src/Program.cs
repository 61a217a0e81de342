namespace RollPicture
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Program.LoadOpenCv();
            Application.Run(new RollPictureForm());
        }

        /// <summary>
        /// Loads OpenCV's native library before OpenCvSharp does, after libgdiplus, binding it to
        /// its own symbols first (RTLD_NOW | RTLD_DEEPBIND). It carries a libjpeg and a libpng of
        /// other versions than those that libgdiplus uses under Mono; loaded the plain way, one
        /// library's codec would serve the other's calls, and JPEG and PNG fail or crash.
        /// </summary>
        internal static void LoadOpenCv()
        {
            new System.Drawing.Bitmap(1, 1).Dispose();
            Program.dlopen(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "libOpenCvSharpExtern.so"), 0x2 | 0x8);
        }

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);
    }
}
