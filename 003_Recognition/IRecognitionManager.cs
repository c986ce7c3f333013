using System;
using System.IO;
using FCEngine;

namespace TORLATIX.Recognition
{
    /// <summary>
    /// Менеджер распознавания: SimpleRecognitionManager (один движок) или ParallelRecognitionManager (пул движков)
    /// </summary>
    public interface IRecognitionManager : IDisposable
    {
        TORLATIX.Objects.RecognitionResult Recognize(string filePath, string templateName);
        TORLATIX.Objects.RecognitionResult Recognize(Stream stream, string templateName);
        void WarmUp();
        IEngine GetEngine();
        bool CheckTemplateIsLicensed(string name);
        License GetLicense();
    }

    /// <summary>
    /// Загрузчик описаний полей шаблона
    /// </summary>
    public interface ITemplateLoader : IDisposable
    {
    }
}
