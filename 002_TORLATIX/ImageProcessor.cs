/*
 * Encodes an image as BMP, JPEG, PNG or TIFF and delivers it as a Base64 string, a temporary file,
 * a named file or the text of an XML tag. Every path ends in SaveImage, which can rescale the
 * image to the Dpi setting. When Compression is positive, SaveImage passes it to the encoder as
 * the quality parameter. Dpi and Compression are instance state read on every save, so set them
 * before saving.
 */
using TORLATIX.Tools;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.Xml;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace TORLATIX.PassportReaderSdk
{
  internal class ImageProcessor
  {
    private int dpi;

    public int Dpi
    {
      get { return dpi; }
      set { dpi = value; }
    }

    private int compression;
  
    public int Compression
    {
      get { return compression; }
      set { compression = value; }
    }

    /// <summary>
    /// Returns either Base64 text or the path of a temporary file, depending on the save mode; the
    /// caller owns that file and must delete it.
    /// </summary>
    public string Save(Image img, SaveType save, ImageType type)
    {
      if (save == SaveType.Base64)
        return SaveBase64(img, type);
      return SaveTemp(img, type);
    }

    public void Save(Image img, SimpleXmlTag tag, ImageType type)
    {
      tag.Set(SaveBase64(img, type));
    }

    public string SaveBase64(Image img, ImageType type)
    {
      var stream = new MemoryStream();
      try
      {
        SaveImage(img, stream, ConvImageType(type));
        stream.Seek(0, SeekOrigin.Begin);
        byte[] data = new byte[stream.Length];
        stream.Read(data, 0, data.Length);
        // InsertLineBreaks wraps the encoded text every 76 characters.
        return Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
      }
      finally
      {
        stream.Close();
      }
    }

    public string SaveTemp(Image img, ImageType type)
    {
      // GetTempFileName already creates an empty file, which SaveTo then overwrites.
      var filename = Path.GetTempFileName();
      SaveTo(img, filename, type);
      return filename;
    }

    public void SaveTo(Image img, string filename, ImageType type)
    {
      var stream = File.Create(filename);
      try
      {
        SaveImage(img, stream, ConvImageType(type));
      }
      finally
      {
        stream.Close();
      }
    }

    public void SaveImage(Image img, Stream stream, string mime)
    {
      Bitmap resized = null;
      // Rescales the pixel size so the physical size stays the same at the target dpi. For
      // example, 2000 px wide at 300 dpi with Dpi 150 gives 1000 px. No resize happens when the
      // size already matches.
      if (dpi > 0)
      {
        var width = (int)Math.Round(img.Width * dpi / img.HorizontalResolution);
        var height = (int)Math.Round(img.Height * dpi / img.VerticalResolution);
        if (width != img.Width || height != img.Height)
        {
          resized = ImageWork.Resize(img, width, height, InterpolationMode.Bicubic);
          resized.SetResolution(dpi, dpi);
          img = resized;
        }
      }
      if (compression > 0)
      {
        var codecInfo = GetEncoder(mime);
        var encoder = System.Drawing.Imaging.Encoder.Quality;
        var encoderParameters = new EncoderParameters(1);
        encoderParameters.Param[0] = new EncoderParameter(encoder, compression);
        img.Save(stream, codecInfo, encoderParameters);
        encoderParameters.Dispose();
      }
      else
      {
        var codecInfo = GetEncoder(mime);
        img.Save(stream, codecInfo, null);
      }
      // Only the temporary resized copy is disposed; the caller's image is left open.
      if (resized != null)
        resized.Dispose();
    }

    public static string ConvImageType(ImageType it)
    {
      switch (it)
      {
        case ImageType.Bmp: return "image/bmp";
        case ImageType.Jpeg: return "image/jpeg";
        case ImageType.Png: return "image/png";
        case ImageType.Tiff: return "image/tiff";
        default: throw new ArgumentException("Unsupported format");
      }
    }

    private static ImageCodecInfo GetEncoder(string mime)
    {
      foreach (var encoder in ImageCodecInfo.GetImageEncoders())
      {
        if (encoder.MimeType == mime) return encoder;
      }
      return null;
    }
  }
}
