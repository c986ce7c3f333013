/*
 * Declares the scanner list, with lookup by index or by name, and a scanner with settings, a name
 * and a Scan call that returns strings. The enums that follow hold scan options as fixed integers.
 */
namespace TORLATIX.Recognition
{
    /// <summary>
    /// Список сканеров движка
    /// </summary>
    public interface IScanMan : System.IDisposable
    {
        int Count { get; }
        /// <summary>
        /// Two indexers, by position and by name. Contains tests a name without using the name
        /// indexer.
        /// </summary>
        IScaner this[int index] { get; }
        IScaner this[string name] { get; }
        bool Contains(string name);
    }

    /// <summary>
    /// Сканер: его настройки и сканирование
    /// </summary>
    public interface IScaner
    {
        ScanSettings Settings { get; }
        string Name { get; }
        string[] Scan();
    }

    // Номера совпадают с перечислениями движка, к которым их приводит ScanMan

    public enum ScanInterfaceType { None = 0, Twain = 1, Fine = 2 }

    public enum ScanBrightnessControl { Fine = 0, Scanner = 1, Manual = 2 }

    /// <summary>
    /// The numbers match FCEngine.ScanCompressionTypeEnum value for value (Jpeg = 6 and SCT_Jpeg =
    /// 6, Png = 9 and SCT_Png = 9), so a plain cast between the two keeps the meaning.
    /// </summary>
    public enum ScanCompressionType { None = 0, PackBits = 1, Group31D = 2, Group31DEol = 3, Group32D = 4, Group4 = 5, Jpeg = 6, Lzw = 7, Jbig = 8, Png = 9 }

    public enum ScanPageOrientation { Portrait = 0, Landscape = 1 }

    public enum ScanPictureMode { BlackAndWhite = 0, Grayscale = 1, Color = 2 }

    public enum ScanPageRotationAngle { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

    public enum ScanPaperSize
    {
        None = 0, Tabloid = 1, Fanfold = 2, Legal = 3, Folio = 4, Letter = 5, Slide = 6, Executive = 7, Statement = 8,
        GermanLegalFanfold = 9, GermanFanfold = 10, A0 = 11, A1 = 12, A2 = 13, A3 = 14, A4 = 15, A5 = 16,
        B1_ISO = 17, B2_ISO = 18, B3_ISO = 19, B4_ISO = 20, B5_ISO = 21, B6_ISO = 22, B4_JIS = 23, B5_JIS = 24, B6_JIS = 25,
        C3 = 26, C4 = 27, C5 = 28, C6 = 29, RA2 = 30, RA3 = 31, RA4 = 32, QUARTO = 33, DL = 34,
        Envelope14 = 35, Envelope12 = 36, Envelope11 = 37, Envelope10 = 38, Envelope9 = 39, EnvelopeCheck = 40, EnvelopeMonarch = 41,
        Custom = 65535,
    }
}
