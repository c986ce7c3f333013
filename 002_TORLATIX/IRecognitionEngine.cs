using System;
using System.Runtime.InteropServices;
using TORLATIX.Objects;
using System.IO;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Главный интерфейс объекта распознавания документов
    /// </summary>
    [Guid("9ab0aafa-d20e-44e6-b606-b879c29ce063"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IRecognitionEngine : IDisposable
    {
        /// <summary>
        /// Инициализирует объект распознавания
        /// </summary>
        /// <param name="initParams">Объект содержит параметры для инициализации объекта распознавания</param>
        /// <returns>True - инициализация произошла успешна</returns>
        bool Init(IInitParams initParams);
        /// <summary>
        /// Закрывает объект распознавания.
        /// Ядро РС освобождается, при повторном обращении к методам объекта необходимо его повторно проинициализировать.
        /// </summary>
        void Close();
        /// <summary>
        /// Возвращает признак инициализации объекта распознавания
        /// </summary>
        /// <returns>True - объект распознавания инициализирован и готов к работе</returns>
        bool IsInitialized();
        /// <summary>
        /// Количество сканеров обнаруженных в системе
        /// </summary>
        int ScannersCount { get; }
        /// <summary>
        /// Запрашивает имя устройства сканирования по порядковому номеру
        /// </summary>
        /// <param name="index">Порядковый номер устройства в системе</param>
        /// <returns>Имя устройства</returns>
        string ScannerName(int index);
        /// <summary>
        /// Get/Set Выбранный источник сканирования в системе
        /// </summary>
        int CurrentScanSource { get; set; }
        /// <summary>
        /// Запрашивает настройки устройства сканирования
        /// </summary>
        /// <returns>Коллекция параметров настройки устройства сканирования</returns>
        IStringsArray GetScanSettings();
        /// <summary>
        /// Запрашивает настройки устройства сканирования
        /// </summary>
        /// <returns>Строка содержащая xml с настройками устройства сканирования</returns>
        string GetScanSettingsXml();
        /// <summary>
        /// Настраивает устройство сканирования
        /// </summary>
        /// <param name="settings">Коллекция параметров настройки устройства сканирования</param>
        void SetScanSettings(IStringsArray settings);
        /// <summary>
        /// Настраивает устройство сканирования
        /// </summary>
        /// <param name="settings">Строка xml содержащая настройки устройства сканирования</param>
        void SetScanSettingsXml(string settings);
        /// <summary>
        /// Выполняет сканирование документа
        /// </summary>
        /// <returns></returns>
        string Scan();
        /// <summary>
        /// Возвращает список имен всех поддерживаемых типов документов
        /// </summary>
        /// <returns>Коллекция имен шаблонов документов</returns>
        [Obsolete]
        IStringsArray AllowedDocuments();
        /// <summary>
        /// Возвращает имена всех полей заданного шаблона
        /// </summary>
        /// <param name="templateName">Имя шаблона документа</param>
        /// <returns>Коллекция имен полей заданного шаблона</returns>
        IStringsArray DocumentFields(string templateName);
        /// <summary>
        /// Выполняет распознавание графического файла
        /// </summary>
        /// <param name="file">Имя файла</param>
        /// <param name="templateName">Имя шаблона документа (из AllowedDocuments)</param>
        /// <returns>Коллекция результатов распознавания документа</returns>
        IFieldsCollection Recognize(string file, string templateName);
        /// <summary>
        /// Выполняет сканирование и распознавание документа
        /// </summary>
        /// <param name="templateName">Имя шаблона документа</param>
        /// <returns>Коллекция результатов распознавания документа</returns>
        IFieldsCollection ScanAndRecognize(string templateName);
        /// <summary>
        /// Get/Set Настройка качества сжатия графического файла
        /// От 0 до 100
        /// </summary>
        int ImageQuality { get; set; }
        /// <summary>
        /// Get/Set Настройка разрешения графического файла
        /// </summary>
        int ImageResolution { get; set; }
        /// <summary>
        /// Get/Set Режим сохранения лога распознавания
        /// </summary>
        int LogMode { get; set; }
        /// <summary>
        /// Разогревает движок распознавания
        /// Чтобы первый вызов распознавания был таким же быстрым как и последующие
        /// Можно не вызывать. Будет работать но первый вызов займет некоторое время
        /// </summary>
        void WarmUp();
        /// <summary>
        /// Возвращает массив информации о всех поддерживаемых шаблонов
        /// </summary>
        /// <returns>Массив класса документов</returns>
        IDocumentTypeInfo[] GetAvailableDocumentTypes();

        /// <summary>
        /// Overloads on a COM-visible interface are exported to COM under decorated names such as
        /// Recognize_2. COM clients see these by those names rather than by the .NET name. Keep the
        /// template name rules the same as for the file overload of Recognize.
        /// </summary>
        IFieldsCollection Recognize(Stream stream, string templateName);
        /// <summary>
        /// RecognizePhoto mirrors the two Recognize overloads, with file and stream variants and
        /// the same template name argument. Inserting or reordering members anywhere in this dual
        /// interface shifts the vtable slots of every later member. That includes CurrentLicense
        /// and the mode switches below. Early-bound COM clients built against the old layout would
        /// then call the wrong method, so new members should be appended after the last one.
        /// </summary>
        IFieldsCollection RecognizePhoto(string file, string templateName);
        /// <summary>
        /// Second overload of RecognizePhoto, exported to COM with a decorated name like the
        /// Recognize overloads. Callers that receive a stream keep ownership of it; nothing in this
        /// signature transfers it.
        /// </summary>
        IFieldsCollection RecognizePhoto(Stream stream, string templateName);
        /// <summary>
        /// Получает информацию о лицензии
        /// </summary>
        /// <returns>Ссылка на объект с информацией о лицензии на SDK</returns>
        ILicense CurrentLicense { get; }
        /// <summary>
        /// Включает режим координат по предобработанному изображению
        /// </summary>
        void EnablePreprocessedImageCoordinatesMode();
        /// <summary>
        /// Отключает повторную обработку плохих изображений
        /// </summary>
        void DisableReProcessingForBadImages();
    }
}
