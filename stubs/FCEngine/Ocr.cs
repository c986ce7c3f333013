// Stand-in (stubs/) for FlexiCapture Engine's text recognition: Debian's tesseract-ocr (eng, rus) on a region,
// read back as hOCR with each character's box and confidence.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace FCEngineStub
{
    public class OcrChar
    {
        public char Value;
        public Rectangle Box;
        public int Confidence;
    }

    static class Ocr
    {
        /// <summary>Characters below this confidence are suspicious</summary>
        public const int TrustedConfidence = 60;

        static readonly Regex charSpan = new Regex(@"<span class=['""]ocrx_cinfo['""] title=['""]x_bboxes (\d+) (\d+) (\d+) (\d+); x_conf ([0-9.]+)['""]>([^<]*)</span>");
        static readonly Regex lineSpan = new Regex(@"class=['""]ocr_(?:line|header|textfloat|caption)['""]");

        /// <summary>Reads one region of the image; the boxes are in the image's coordinates, lines are joined by '\r'</summary>
        public static List<OcrChar> Read(Bitmap image, Rectangle region)
        {
            region.Intersect(new Rectangle(0, 0, image.Width, image.Height));
            List<OcrChar> chars = new List<OcrChar>();
            if (region.Width <= 0 || region.Height <= 0)
                return chars;
            string dir = Path.Combine(Path.GetTempPath(), "fcengine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Bitmap part = image.Clone(region, PixelFormat.Format24bppRgb))
                {
                    part.SetResolution(300, 300);
                    part.Save(Path.Combine(dir, "region.png"), ImageFormat.Png);
                }
                Tools.Run("tesseract", "region.png region -l eng+rus --psm 6 -c hocr_char_boxes=1 hocr", dir);
                string hocr = File.ReadAllText(Path.Combine(dir, "region.hocr"));
                string[] lines = lineSpan.Split(hocr);
                for (int l = 1; l < lines.Length; l++)
                {
                    if (chars.Count > 0)
                        chars.Add(new OcrChar { Value = '\r', Box = chars[chars.Count - 1].Box, Confidence = 100 });
                    int lastWord = -1;
                    foreach (Match m in charSpan.Matches(lines[l]))
                    {
                        int word = lines[l].LastIndexOf("ocrx_word", m.Index, StringComparison.Ordinal);
                        if (lastWord >= 0 && word != lastWord)
                            chars.Add(new OcrChar { Value = ' ', Box = chars[chars.Count - 1].Box, Confidence = 100 });
                        lastWord = word;
                        string text = System.Net.WebUtility.HtmlDecode(m.Groups[6].Value);
                        int left = int.Parse(m.Groups[1].Value), top = int.Parse(m.Groups[2].Value);
                        Rectangle box = new Rectangle(region.Left + left, region.Top + top, int.Parse(m.Groups[3].Value) - left, int.Parse(m.Groups[4].Value) - top);
                        int confidence = (int)double.Parse(m.Groups[5].Value, CultureInfo.InvariantCulture);
                        foreach (char c in text)
                            chars.Add(new OcrChar { Value = c, Box = box, Confidence = confidence });
                    }
                }
                return chars;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
