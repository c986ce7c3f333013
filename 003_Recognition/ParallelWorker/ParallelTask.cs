/*
 * Holds one recognition request for a worker thread and receives its result.
 */
using System.IO;
using TORLATIX.Objects;

namespace TORLATIX.Recognition.ParallelWorker
{
    internal class ParallelTask
    {
        public string TemplateName;
        public string FilePath;
        public Stream Stream;
        public RecognitionResult Result;
    }
}
