// Stand-in (stubs/) for FlexiCapture Engine's TrigrammsInstaller.exe, which the installer action
// TORLATIX.Recognition.TrigrammsInstaller starts on Commit: it writes the trigram file of each language the
// OCR reads, {GUID}.amd beside itself, where Uninstall looks for them.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TrigrammsInstallerStub
{
    static class Program
    {
        static readonly string[] languages = { "English", "Russian" };

        static int Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string language in languages)
            {
                Guid id = new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(language)));
                File.WriteAllText(Path.Combine(folder, "{" + id.ToString().ToUpperInvariant() + "}.amd"), "trigrams: " + language + Environment.NewLine);
            }
            return 0;
        }
    }
}
