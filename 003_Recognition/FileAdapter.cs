/*
 * Lets the engine fetch a document in one of two ways: by value, reading bytes from a ReadStream,
 * or by reference, using a file path. GetMarshallingType and GetStream both choose their behaviour
 * by whether a stream was supplied. The path-only constructor leaves the stream null.
 */
using System.IO;

namespace TORLATIX.Recognition
{
    internal class FileAdapter : FCEngine.IFileAdapter
    {
        ReadStream stream;
        string filename;

        public FileAdapter(ReadStream stream)
        {
            this.stream = stream;
            // With no name given, the file reference is an empty string rather than null.
            this.filename = "";
        }

        public FileAdapter(ReadStream stream, string name)
        {
            this.stream = stream;
            this.filename = name;
        }

        public FileAdapter(string filename)
        {
            this.filename = filename;
        }

        public string GetFileReference()
        {
            return filename;
        }

        public FCEngine.IReadStream GetFileStream()
        {
            return stream;
        }

        public FCEngine.FileMarshallingTypeEnum GetMarshallingType()
        {
            if (stream == null)
                return FCEngine.FileMarshallingTypeEnum.FMT_MarshalByReference;
            else
                return FCEngine.FileMarshallingTypeEnum.FMT_MarshalByValue;
        }

        public Stream GetStream()
        {
            // Without a stream, each call opens a new read-only FileStream that other readers may
            // share, and the caller must dispose it.
            if (stream == null)
                return new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            else
                return stream.Stream;
        }
    }
}
