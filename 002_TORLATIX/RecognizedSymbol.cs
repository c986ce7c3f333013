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
        /// <summary>
        /// Every property below reads through to this wrapped character.
        /// </summary>
        private TORLATIX.Tools.ResultChar resultChar;

        internal RecognizedSymbol()
        {
        }

        internal RecognizedSymbol(TORLATIX.Tools.ResultChar resultChar)
        {
            this.resultChar = resultChar;
        }

        public string Value { get { return resultChar.Value.ToString(); } }
        /// <summary>
        /// Trusted is the inverse of IsSuspicious. RecognizedField counts the trusted symbols to
        /// get its quality, so 8 trusted out of 10 symbols gives 80.
        /// </summary>
        public bool Trusted { get { return !resultChar.IsSuspicious; } }

        public int Top { get { return resultChar.CharRect.Top; } }
        public int Left { get { return resultChar.CharRect.Left; } }
        public int Width { get { return resultChar.CharRect.Width; } }
        public int Height { get { return resultChar.CharRect.Height; } }

        /// <summary>
        /// Sets the char and trusted attributes on the given tag, then adds a child rect with l, t,
        /// w and h taken from CharRect. RecognizedField.Save calls this once per symbol under its
        /// symbols tag.
        /// </summary>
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
