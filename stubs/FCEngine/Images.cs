// Stand-in (stubs/) for FlexiCapture Engine's images: files (PDF pages through pdftoppm), binarisation by
// threshold, no page rotation; coordinates are the image's own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FCEngine;

namespace FCEngineStub
{
    public partial class ImageTools : IImageProcessingTools
    {
        public IImageFile OpenImageFile(string Path)
        {
            return new ImageFile(File.ReadAllBytes(Path));
        }

        public IImageFile OpenImageFileFromStream(IReadStream stream)
        {
            return new ImageFile(Streams.ReadAll(stream));
        }

        /// <summary>
        /// Only Mode is read: quick adaptive gives the image's Otsu threshold and every other mode
        /// gives a fixed 128. InvertImage, UseColorInformation and Threshold are ignored here,
        /// while the engine's Binarize applies them.
        /// </summary>
        public IImage Binarize(IImage Image, BinarizationModeEnum Mode, bool InvertImage, bool UseColorInformation, int Threshold)
        {
            return ((PageImage)Image).Binarize(Mode == BinarizationModeEnum.BM_QuickAdaptive);
        }

        /// <summary>
        /// Always RT_NoRotation in this stub, and Language is ignored, whereas the engine detects
        /// the page's orientation from its text.
        /// </summary>
        public RotationTypeEnum DetectOrientationByText(IImage Image, ILanguage Language)
        {
            return RotationTypeEnum.RT_NoRotation;
        }

        public IImage RotateImageByRotationType(IImage Image, RotationTypeEnum RotationType)
        {
            Bitmap bitmap = (Bitmap)((PageImage)Image).Bitmap.Clone();
            switch (RotationType)
            {
                case RotationTypeEnum.RT_Clockwise: bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case RotationTypeEnum.RT_Upsidedown: bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case RotationTypeEnum.RT_Counterclockwise: bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
            return new PageImage(bitmap);
        }
    }

    /// <summary>An image file: its pages as bitmaps (a PDF's pages rendered at 300 dpi)</summary>
    public partial class ImageFile : ComObject, IImageFile
    {
        readonly List<Bitmap> pages = new List<Bitmap>();

        public ImageFile(byte[] data)
        {
            if (data.Length > 4 && data[0] == '%' && data[1] == 'P' && data[2] == 'D' && data[3] == 'F')
                pages.AddRange(Pdf.Render(data));
            else
                pages.Add(new Bitmap(new MemoryStream(data)));
        }

        public int PagesCount { get { return pages.Count; } }

        public IImage OpenImagePage(int PageIndex)
        {
            return new PageImage(pages[PageIndex]);
        }
    }

    static class Pdf
    {
        public static IEnumerable<Bitmap> Render(byte[] data)
        {
            string dir = Path.Combine(Path.GetTempPath(), "fcengine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllBytes(Path.Combine(dir, "input.pdf"), data);
                Tools.Run("pdftoppm", "-r 300 -png input.pdf page", dir);
                List<Bitmap> pages = new List<Bitmap>();
                string[] files = Directory.GetFiles(dir, "page*.png");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    Bitmap page = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
                    page.SetResolution(300, 300);
                    pages.Add(page);
                }
                return pages;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    static class Tools
    {
        /// <summary>Runs a program of the machine and fails with its error output</summary>
        public static string Run(string program, string arguments, string folder)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.WorkingDirectory = folder;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(program + " failed: " + error);
                return output;
            }
        }
    }

    static class Streams
    {
        public static byte[] ReadAll(IReadStream stream)
        {
            MemoryStream all = new MemoryStream();
            byte[] data;
            int read;
            while ((read = stream.Read(out data, 65536)) > 0)
                all.Write(data, 0, read);
            stream.Close();
            return all.ToArray();
        }
    }

    public partial class PageImage : ComObject, IImage
    {
        public PageImage(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
        public int Width { get { return Bitmap.Width; } }
        public int Height { get { return Bitmap.Height; } }

        /// <summary>Black-white when every pixel is black or white, grey when r = g = b, else colour</summary>
        public ImageColorTypeEnum ImageColorType
        {
            get
            {
                bool gray = true;
                for (int y = 0; y < Bitmap.Height; y += 2)
                    for (int x = 0; x < Bitmap.Width; x += 2)
                    {
                        Color c = Bitmap.GetPixel(x, y);
                        if (c.R != c.G || c.G != c.B)
                            return ImageColorTypeEnum.ICT_Color;
                        if (c.R != 0 && c.R != 255)
                            gray = false;
                    }
                return gray ? ImageColorTypeEnum.ICT_BlackWhite : ImageColorTypeEnum.ICT_Gray;
            }
        }

        /// <summary>
        /// Modification and Compression are ignored here, and any format other than TIFF, JPEG or
        /// BMP is written as PNG; the engine applies the modification and compression it is given.
        /// </summary>
        public void WriteToFile(string FileName, ImageFileFormatEnum Format, IImageModification Modification, ImageCompressionTypeEnum Compression)
        {
            Bitmap.Save(FileName, Format == ImageFileFormatEnum.IFF_Tif ? ImageFormat.Tiff : Format == ImageFileFormatEnum.IFF_Jpg ? ImageFormat.Jpeg : Format == ImageFileFormatEnum.IFF_Bmp ? ImageFormat.Bmp : ImageFormat.Png);
        }

        public IHandle GetPicture(IImageModification Modification, int Flags)
        {
            return new PictureHandle(Bitmap.GetHbitmap());
        }

        /// <summary>Threshold binarisation: 128, or the image's own (Otsu) threshold where the adaptive mode is asked</summary>
        public PageImage Binarize(bool adaptive)
        {
            int[] histogram = new int[256];
            byte[,] luminance = new byte[Bitmap.Width, Bitmap.Height];
            for (int y = 0; y < Bitmap.Height; y++)
                for (int x = 0; x < Bitmap.Width; x++)
                {
                    Color c = Bitmap.GetPixel(x, y);
                    byte l = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    luminance[x, y] = l;
                    histogram[l]++;
                }
            int threshold = adaptive ? Otsu(histogram, Bitmap.Width * Bitmap.Height) : 128;
            Bitmap result = new Bitmap(Bitmap.Width, Bitmap.Height, PixelFormat.Format24bppRgb);
            result.SetResolution(300, 300);
            for (int y = 0; y < Bitmap.Height; y++)
                for (int x = 0; x < Bitmap.Width; x++)
                    result.SetPixel(x, y, luminance[x, y] < threshold ? Color.Black : Color.White);
            return new PageImage(result);
        }

        static int Otsu(int[] histogram, int total)
        {
            double sum = 0;
            for (int i = 0; i < 256; i++)
                sum += i * histogram[i];
            double sumBackground = 0, best = -1;
            int weightBackground = 0, threshold = 128;
            for (int i = 0; i < 256; i++)
            {
                weightBackground += histogram[i];
                int weightForeground = total - weightBackground;
                if (weightBackground == 0 || weightForeground == 0)
                    continue;
                sumBackground += i * histogram[i];
                double meanBackground = sumBackground / weightBackground;
                double meanForeground = (sum - sumBackground) / weightForeground;
                double between = (double)weightBackground * weightForeground * (meanBackground - meanForeground) * (meanBackground - meanForeground);
                if (between > best)
                {
                    best = between;
                    threshold = i + 1;
                }
            }
            return threshold;
        }
    }

    public partial class PictureHandle : IHandle
    {
        public PictureHandle(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        public void CloseHandle()
        {
        }
    }

    /// <summary>A page as the processor loaded it: the image and its black-white version</summary>
    public partial class ImageDocument : IImageDocument
    {
        readonly PageImage color;
        readonly ImageColorTypeEnum colorType;

        public ImageDocument(PageImage image, bool adaptiveBinarization)
        {
            color = image;
            colorType = image.ImageColorType;
            BlackWhite = colorType == ImageColorTypeEnum.ICT_BlackWhite ? image : image.Binarize(adaptiveBinarization);
        }

        public PageImage BlackWhite { get; private set; }
        public ImageColorTypeEnum ImageColorType { get { return colorType; } }
        public IImage ColorImage { get { return color; } }
        public IImage BlackWhiteImage { get { return BlackWhite; } }

        /// <summary>
        /// Leaves X and Y unchanged, because here the colour and black-white images are the same
        /// size and neither is rotated; the engine converts the point between its image types.
        /// </summary>
        public void ConvertCoordinates(ImageTypeEnum FromType, ImageTypeEnum ToType, ref int X, ref int Y)
        {
        }
    }

    public partial class ImageLoadingParams : IImageLoadingParams
    {
        public bool UseVersion9Binarization { get; set; }
        public bool DiscardImageColor { get; set; }
        public bool CorrectSkewByBlackSquares { get; set; }
        public bool CorrectSkewByBlackSeparators { get; set; }
        public bool CorrectSkewByText { get; set; }
    }
}
