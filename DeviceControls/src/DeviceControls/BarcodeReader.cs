using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ZXing;

namespace DeviceControls
{
    /// <summary>
    /// ZXing's reader for System.Drawing bitmaps: the package on .NET has only the generic
    /// BarcodeReader, so the bitmap's pixels are handed to it as a luminance source.
    /// </summary>
    internal class BarcodeReader : BarcodeReader<Bitmap>
    {
        public BarcodeReader()
            : base(null, LuminanceFromBitmap, null)
        {
        }

        private static LuminanceSource LuminanceFromBitmap(Bitmap bitmap)
        {
            var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                byte[] pixels = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                return new RGBLuminanceSource(pixels, data.Stride / 4, data.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
