/*
 * Declares the COM-visible contract for one recognized document's results. Fields can be reached
 * by position or by template id, and all of them can be exported as a string array or as XML. It
 * also exposes the matched template, the page rotation and the page image.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс коллекции распознанных полей
    /// </summary>
    [Guid("8836d2d6-fbce-4ee6-9f5a-d01365062af6"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IFieldsCollection
    {
        int Count { get; }

        IRecognizedField Item(int index);
        IRecognizedField Field(string id);
        string FieldValue(string id, string def);

        IStringsArray GetArray(SaveType save, ImageType type);
        string GetXml(SaveType save, ImageType type);

        // статистика
        string Template { get; }
        RotationType Rotation { get; }
        IntPtr GetImage();

        /// <summary>
        /// The Bitmap is hidden from COM clients, which see only the IntPtr returned by GetImage.
        /// </summary>
        [ComVisible(false)]
        System.Drawing.Bitmap Image { get; }
    }

}
