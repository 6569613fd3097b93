/*
 * Wraps the ZXing library to read barcodes from a System.Drawing bitmap and to render QR codes
 * into one, with static helpers that convert between WPF BitmapSource and GDI+ Bitmap. One
 * BarcodeReader is built per instance and reused by every Decode call. Encode uses no instance
 * fields and builds a fresh writer on each call. The two converters let WPF images reach Decode
 * and let Encode's result be shown in WPF.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using System.Windows.Media.Imaging;
using System.Windows.Interop;

using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.PDF417;
using ZXing.Aztec;

namespace DeviceControls
{
    internal class QrcodeManager
    {
        #region Data
        private readonly IList<ResultPoint> resultPoints;
        private readonly BarcodeReader barcodeReader;
        #endregion

        #region Constructor
        public QrcodeManager()
        {
            // AutoRotate and TryInverted make the reader also try rotated images and light-on-dark
            // codes, which costs extra decoding passes per call.
            barcodeReader = new BarcodeReader
            {
                AutoRotate = true,
                TryInverted = true
            };
            resultPoints = new List<ResultPoint>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the decoded texts in the order the reader reports them. An image with no
        /// readable code yields an empty list, never null. With tryMultipleBarcodes false, the list
        /// holds at most one entry.
        /// </summary>
        public IList<String> Decode(System.Drawing.Bitmap image, bool tryMultipleBarcodes = false)
        {
            IList<String> value = new List<String>();

            resultPoints.Clear();

            Result[] results = null;
            if (tryMultipleBarcodes)
            {
                results = barcodeReader.DecodeMultiple(image);
            }
            else
            {
                Result result = barcodeReader.Decode(image);
                if (result != null)
                {
                    results = new[] {result};
                }
            }

            // A null from either branch leaves the list empty.
            if (results != null)
            {
                foreach (var result in results)
                {
                    value.Add(result.Text);
                }
            }

            return value;
        }

        /// <summary>
        /// errorCorrection maps 1, 2, 3 and 4 to levels L, M, Q and H. Any other value, such as 0
        /// or 5, falls back to H. For example, Encode("abc", 200) uses L.
        /// </summary>
        public System.Drawing.Bitmap Encode(string value, int size, int errorCorrection = 1)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
            
            switch (errorCorrection)
            {
                case 1:
                    hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.L;
                    break;
                case 2:
                    hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
                    break;
                case 3:
                    hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.Q;
                    break;
                case 4:
                    hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                    break;
                default:
                    hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                    break;
            };

            var qrCodeWrite = new QRCodeWriter();
            
            // The matrix may be larger than size when the requested size is smaller than the code
            // needs, so the bitmap takes the dimensions of the matrix.
            var bitmapMatrix = qrCodeWrite.encode(value, BarcodeFormat.QR_CODE, size, size, hints);

            var image = new System.Drawing.Bitmap(bitmapMatrix.Width, bitmapMatrix.Height, PixelFormat.Format24bppRgb);

            // The bitmap is filled one pixel at a time. i is the x coordinate and j is the y
            // coordinate for both the matrix indexer and SetPixel.
            for (int i = 0; i < bitmapMatrix.Width; i++)
            {
                for (int j = 0; j < bitmapMatrix.Height; j++)
                {
                    if (!bitmapMatrix[i, j])
                    {
                        image.SetPixel(i, j, System.Drawing.Color.White);
                    }
                    else
                    {
                        image.SetPixel(i, j, System.Drawing.Color.Black);
                    }
                }
            }

            return image;
        }

        /// <summary>
        /// CopyPixels does not convert formats, so the source must already use four bytes per pixel
        /// for the stride to fit. The buffer size is Height times Stride: a 100x100 image at stride
        /// 400 needs 40000 bytes.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap(BitmapSource source)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(
              source.PixelWidth,
              source.PixelHeight,
              System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            System.Drawing.Imaging.BitmapData data = bmp.LockBits(
              new System.Drawing.Rectangle(System.Drawing.Point.Empty, bmp.Size),
              System.Drawing.Imaging.ImageLockMode.WriteOnly,
              System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Int32Rect.Empty copies the whole source image.
            source.CopyPixels(
              System.Windows.Int32Rect.Empty,
              data.Scan0,
              data.Height * data.Stride,
              data.Stride);
            bmp.UnlockBits(data);
            return bmp;
        }

        public static BitmapSource GetBitmapSource(System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap creates a GDI handle that is released once the source is created.
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(
          hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty,
          BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                // The finally block releases the handle even when creating the source throws.
                // Without it, each call would leak one GDI object.
                DeleteObject(hBitmap);
            }
        }

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion
    }
}
