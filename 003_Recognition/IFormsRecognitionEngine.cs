/*
 * Declares a recognition engine that holds parameters and a count, turns an image stream into a
 * RecognitionResult, warms up and checks template licensing. The file also declares a one-member
 * step enum and a step-complete event delegate.
 */
using System.IO;
using TORLATIX.Objects;

namespace TORLATIX.Recognition
{
    /// <summary>
    /// Распознавание документов по шаблону
    /// </summary>
    public interface IFormsRecognitionEngine
    {
        RecognitionEngineParams Params { get; set; }
        int Count { get; }
        RecognitionResult Recognize(Stream stream, string sourceFile, bool getSymbolData);
        void WarmUp();
        bool CheckTemplateIsLicensed();
    }

    /// <summary>
    /// Шаг распознавания
    /// </summary>
    public enum RecognitionStep
    {
        ImageRecognized,
    }

    public delegate void StepCompleteEventHandler(object sender, StepCompleteEventArgs e);
}
