/*
 * Copies a pixel rectangle out of an image or scales a whole image. Each draws into a new Bitmap
 * through GDI+ Graphics and carries over the source resolution when both axes are positive.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TORLATIX.Tools {
	public static class ImageWork
	{
		/// <summary>Вырезает из изображения прямоугольник; null, если прямоугольник пуст</summary>
		public static Bitmap Subimage(Image image, int left, int top, int width, int height)
		{
			if (image == null || width <= 0 || height <= 0) return null;
			Bitmap result = new Bitmap(width, height);
			// Copying the resolution keeps the cut-out at the same physical size as the area it
			// came from.
			if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
				result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			using (Graphics g = Graphics.FromImage(result))
				g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(left, top, width, height), GraphicsUnit.Pixel);
			return result;
		}

		/// <summary>Масштабирует изображение до указанных размеров</summary>
		public static Bitmap Resize(Image image, int width, int height, InterpolationMode mode)
		{
			Bitmap result = new Bitmap(width, height);
			if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
				result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			using (Graphics g = Graphics.FromImage(result))
			{
				// The caller's interpolation mode decides the scaling quality.
				g.InterpolationMode = mode;
				g.DrawImage(image, 0, 0, width, height);
			}
			return result;
		}
	}
}
