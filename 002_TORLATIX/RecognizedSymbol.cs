/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Описатель распознанного символа
    /// </summary>
    internal class RecognizedSymbol : IRecognizedSymbol
    {
        private TORLATIX.Tools.ResultChar c;

        internal RecognizedSymbol()
        {
        }

        internal RecognizedSymbol(TORLATIX.Tools.ResultChar c)
        {
            this.c = c;
        }

        public string Value { get { return c.Value.ToString(); } }
        public bool Trusted { get { return !c.IsSuspicious; } }

        public int Top { get { return c.CharRect.Top; } }
        public int Left { get { return c.CharRect.Left; } }
        public int Width { get { return c.CharRect.Width; } }
        public int Height { get { return c.CharRect.Height; } }

        internal void Save(TORLATIX.Tools.Xml.SimpleXmlTag tag)
        {
            tag.Set("char", Value).
                Set("trusted", Trusted);

            tag.Add("rect").
                Set("l", Left).
                Set("t", Top).
                Set("w", Width).
                Set("h", Height);
        }
    }
}
