using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Класс описывающий распознанное поле
    /// </summary>
    internal class RecognizedField : IRecognizedField
    {
        #region Компоненты
        
        private TORLATIX.Objects.ResultBlock result;   // Блок результатов который нужно будет разложить на компоненты
        private string blockString;                 // Строковое представление результата
        private System.Drawing.Bitmap bmp;          // Если блок содержит изображение то это его bitmap
        #endregion

        #region Вывод в текст

        /// <summary>
        /// Перегруженная функция ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return result.ToString();
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// One entry per character of TextValue, in order. It stays empty for image fields.
        /// </summary>
        private System.Collections.Generic.List<RecognizedSymbol> chars = new System.Collections.Generic.List<RecognizedSymbol>();

        /// <summary>
        /// Конструктор класса
        /// Разбираем результат на блоки.
        /// Чтобы с ним было можно работать.
        /// </summary>
        /// <param name="engine">Объект распознавания</param>
        /// <param name="result">Блок результатов который нужно разложить на компоненты</param>
        /// <param name="bmp">Исходное изображение документа</param>
        internal RecognizedField(RecognitionEngine engine, TORLATIX.Objects.ResultBlock result, System.Drawing.Image bmp)
        {
            this.engine = engine;
            // result must be assigned before IsImage is read, since IsImage dereferences
            // result.Field.
            this.result = result;
            // Image fields keep only a crop of the document image. Their chars stay empty, so
            // Length and Quality are 0 and Value stays null.
            if (IsImage)
            {
                TORLATIX.Tools.Rect rect = result.Rect;
                this.bmp = TORLATIX.Tools.ImageWork.Subimage(bmp, rect.Left, rect.Top, rect.Width, rect.Height);
            }
            else
            {
                // A text field without TextValue also keeps Value null and Quality 0.
                if (result.TextValue != null)
                {
                    foreach (TORLATIX.Tools.ResultChar rch in result.TextValue)
                    {
                        // Counts non-suspicious characters; the count is turned into a percentage
                        // below.
                        quality += rch.IsSuspicious ? 0 : 1;
                        chars.Add(new RecognizedSymbol(rch));
                    }

                    // Integer percentage, e.g. 6 trusted of 8 gives 600 / 8 = 75. The guard avoids
                    // dividing by zero for an empty string.
                    if (Length > 0)
                        quality = quality * 100 / Length;

                    blockString = result.StringValue;
                }
            }
        }

        #endregion

        #region Свойства

        public int Length
        {
            get
            {
                return chars.Count;
            }
        }

        /// <summary>
        /// Outside 0..Length-1 the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public IRecognizedSymbol Symbol(int index)
        {
            return chars[index];
        }

        /// <summary>
        /// Имя поля из шаблона
        /// </summary>
        public string Id
        {
            get
            {
                return result.Field.Name;
            }
        }

        /// <summary>
        /// Заголовок поля из шаблона
        /// </summary>
        public string Name
        {
            get
            {
                return result.Field.Caption;
            }
        }

        /// <summary>
        /// Значение поля
        /// </summary>
        public string Value
        {
            get { return blockString; }
            // Replacing Value does not rebuild chars or recompute Quality.
            set { blockString = value; }
        }

        public bool IsFound
        {
            get
            {
                return result.IsFound;
            }
        }

        public bool IsImage
        {
            get
            {
                return result.Field.Type == TORLATIX.Objects.FieldValueType.PictureValue;
            }
        }
        /// <summary>
        /// Координаты расположения слова на изображении
        /// </summary>
        public int Left
        {
            get
            {
                return result.Rect.Left;
            }
        }

        public int Top
        {
            get
            {
                return result.Rect.Top;
            }
        }

        public int Width
        {
            get
            {
                return result.Rect.Width;
            }
        }

        public int Height
        {
            get
            {
                return result.Rect.Height;
            }
        }

        #endregion

        #region Методы для работы с изображениями
        /// <summary>
        /// Сохранить изображение в файл
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="filename">Файл в который можно положить изображение</param>
        /// <param name="type">Формат изображения</param>
        public void SaveTo(string filename, ImageType type)
        {
            // Non-image fields have no bitmap, so they are refused before bmp reaches the image
            // writer.
            if (!IsImage) throw new NotSupportedException("Это не изображение");
            engine.Images.SaveTo(bmp, filename, type);
        }

        /// <summary>
        /// Сохранить изображение во временный файл
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="type">Формат изображения</param>
        /// <returns>Имя временного файла</returns>
        public string SaveTemp(ImageType type)
        {
            if (!IsImage) throw new NotSupportedException("Это не изображение");
            return engine.Images.SaveTemp(bmp, type);
        }

        /// <summary>
        /// Получить изображение в виде строки
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="type">Формат изображения</param>
        /// <returns>Графическая строка в формате Base64</returns>
        public string GetBase64(ImageType type)
        {
            if (!IsImage) throw new NotSupportedException("Это не изображение");
            return engine.Images.SaveBase64(bmp, type);
        }
        /// <summary>
        /// Any SaveType other than Base64 is treated as File.
        /// </summary>
        public string SaveImage(SaveType save, ImageType type) { return save == SaveType.Base64 ? GetBase64(type) : SaveTemp(type); }
        public bool IsAuxiliary { get { return result.Field.Auxiliary; } }
        public bool IsBinary { get { return result.Field.Type == TORLATIX.Objects.FieldValueType.BinaryValue; } }

        public string SaveBinary()
        {
            // Uses Base64 with a line break every 76 characters. Non-ASCII characters become '?',
            // and a null Value throws ArgumentNullException.
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(Value), Base64FormattingOptions.InsertLineBreaks);
        }

        #endregion
        /// <summary>
        /// Writes id, rect, a type-specific value, then name and quality.
        /// </summary>
        internal void Save(TORLATIX.Tools.Xml.SimpleXmlTag tag, SaveType save, ImageType type)
        {
            tag.Set("id", Id);
            tag.Add("rect").
                Set("l", Left).
                Set("t", Top).
                Set("w", Width).
                Set("h", Height);

            if (IsImage)
            {
                tag.Set("type", "image");
                // An unfound image field still gets its rect but no value element.
                if (IsFound) tag.Add("value", SaveImage(save, type));
            }
            else
            if (IsBinary)
            {
                tag.Set("type", "binary");
                if ( IsFound ) tag.Add( "value", SaveBinary() );
            }
            else
            {
                tag.Set("type", "string");
                // Text is also written for an unfound field whose Value holds text, e.g. one
                // filled through the setter.
                if (IsFound || blockString != null && blockString.Length > 0)
                    tag.Add("value", Value);

                // Always added, even empty, so readers can rely on the element.
                TORLATIX.Tools.Xml.SimpleXmlTag symbols = tag.Add("symbols");
                foreach (RecognizedSymbol rch in chars)
                    rch.Save(symbols.Add("symbol"));
            }

            tag.Set("name", Name);
            // For image fields this is always 0.
            tag.Set("quality", quality);
        }
        /// <summary>
        /// Gives image fields as Base64 or a temporary file name, or null when no bitmap was cut.
        /// Other fields return Value.
        /// </summary>
        internal string GetString(SaveType save, ImageType type)
        {
            if (IsImage)
                return bmp != null ? SaveImage(save, type) : null;
            else
                return Value;
        }
        private int quality;
        public int Quality { get { return quality; } }

        private RecognitionEngine engine;
        /// <summary>
        /// Null for non-image fields.
        /// </summary>
        public System.Drawing.Bitmap Image { get { return bmp; } }
    }
}
