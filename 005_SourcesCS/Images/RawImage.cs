/*
 * Copies the pixels of a Bitmap into a managed byte array, always read as 32 bits per pixel RGB,
 * and can build a new Bitmap of the same size from those bytes. The array holds Stride times
 * Height bytes, row by row, and is kept with the width, height and stride that describe it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace TORLATIX.Tools.Images
{
    public class RawImage
    {
        byte[] data;
        Int32 stride;
        Int32 width;
        Int32 height;

        public RawImage(Bitmap bmp)
        {
            PixelFormat pxf = bmp.PixelFormat ;
            // Every listed format and the default end in Format32bppRgb, so LockBits converts
            // whatever the source format is into 4 bytes per pixel.
            switch (pxf)
            {
                case PixelFormat.Format24bppRgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format48bppRgb:
                case PixelFormat.Format64bppArgb:
                case PixelFormat.Format64bppPArgb:
                default:
                    pxf = PixelFormat.Format32bppRgb;
                    break;
            }

            //create a BitmapData and Lock all pixels to be read 
            BitmapData bmpData = bmp.LockBits(
                                 new Rectangle(0, 0, bmp.Width, bmp.Height),
                                 ImageLockMode.ReadOnly,
                                 pxf);

            // UnlockBits runs in finally, so the bitmap is released even if the copy fails.
            try
            {
                width = bmpData.Width;
                height = bmpData.Height;
                stride = bmpData.Stride;
                int size = bmpData.Stride * bmpData.Height;
                data = new byte[size];
                Marshal.Copy(bmpData.Scan0, data, 0, size);
            }
            finally
            {
                //Unlock the pixels 
                bmp.UnlockBits(bmpData);
            }

        }

        public Bitmap ColorImage()
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bmp.LockBits(
                                 new Rectangle(0, 0, width, height),
                                 ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            try
            {
                // The new bitmap has the same size and format, so its stride and byte count match
                // the stored array.
                int size = bmpData.Stride * bmpData.Height;
                //Copy the RGB values back to the bitmap 
                Marshal.Copy(data, 0, bmpData.Scan0, size);
            }
            finally
            {
                bmp.UnlockBits(bmpData);
            }
            return bmp;
        }
    }
}
