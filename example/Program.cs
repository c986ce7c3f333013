/*
 * Recognises one image through the SDK's RecognitionEngine and prints what it finds. Main needs an
 * image argument; a second argument points InitParams at the Engine\Bin and Templates folders
 * under it. It then calls Init, lists the document types, calls Recognize and prints the template,
 * the rotation and each field. The finally block calls Close on every path once the engine exists,
 * including early returns and caught exceptions.
 */
using System;
using System.Runtime.InteropServices;
using TORLATIX.PassportReaderSdk;

namespace PassportReaderExample
{
    /// <summary>
    /// Что делает клиент SDK: создает RecognitionEngine, заполняет InitParams, вызывает Init,
    /// получает типы документов, распознает изображение и читает его поля
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PassportReaderExample <image> [<product folder>]");
                // Exit code 2 marks a usage error; every other failure returns 1.
                return 2;
            }
            RecognitionEngine engine = new RecognitionEngine();
            try
            {
                InitParams initParams = new InitParams();
                if (args.Length > 1)
                {
                    // For example, a folder C:\FC gives C:\FC\Engine\Bin and C:\FC\Templates;
                    // without the argument InitParams keeps the values it starts with.
                    initParams.FCEnginePath = System.IO.Path.Combine(args[1], "Engine", "Bin");
                    initParams.TemplatesPath = System.IO.Path.Combine(args[1], "Templates");
                }
                if (!engine.Init(initParams))
                {
                    Console.WriteLine("Init: false");
                    return 1;
                }

                // Types without a licence are still listed, marked as not licensed.
                foreach (IDocumentTypeInfo type in engine.GetAvailableDocumentTypes())
                    Console.WriteLine("Document type: {0} ({1}){2}", type.Name, type.Caption, type.IsEnabled ? "" : ", not licensed");

                IFieldsCollection fields = engine.Recognize(args[0], null);
                if (fields == null)
                {
                    Console.WriteLine("Not recognised");
                    return 1;
                }
                Console.WriteLine("Template: {0}, rotation: {1}", fields.Template, fields.Rotation);
                for (int i = 0; i < fields.Count; i++)
                {
                    IRecognizedField field = fields.Item(i);
                    Console.WriteLine("{0} = {1} (quality {2})", field.Id, field.Value, field.Quality);
                }
                return 0;
            }
            catch (COMException e)
            {
                // X8 prints the int's two's-complement bits, so an ErrorCode of -2147221230 shows
                // as 0x80040112.
                Console.WriteLine("Error 0x{0:X8}: {1}", e.ErrorCode, e.Message);
                return 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return 1;
            }
            finally
            {
                engine.Close();
            }
        }
    }
}
