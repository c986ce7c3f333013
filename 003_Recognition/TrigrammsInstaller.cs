/*
 * Installer hooks for the Engine program folder. Commit runs TrigrammsInstaller.exe from that
 * folder and waits for it to exit, and Uninstall deletes the matching files from the folder.
 */
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Text.RegularExpressions;
using TORLATIX.Tools;

/// <summary>
/// Contains classes that use to manage recognition process 
/// </summary>
namespace TORLATIX.Recognition
{
    [RunInstaller(true)]
    public class TrigrammsInstaller : Installer
    {
        public override void Commit(IDictionary savedState)
        {
            Process trigrammsInstaller = Process.Start(ProgramFolders.ProgrammFile("Engine", "TrigrammsInstaller.exe"));
            trigrammsInstaller.WaitForExit();
            base.Commit(savedState);
        }

        public override void Uninstall(IDictionary savedState)
        {
            // Matches a file name made of a GUID in braces, in uppercase hex, ending in .amd.
            // Names with lowercase hex are left in place.
            Regex trigramFile = new Regex(@"\\\{[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}\}\.amd$", RegexOptions.Singleline);
            foreach (string file in Directory.GetFiles(ProgramFolders.ProgrammFile("Engine")))
            {
                if (trigramFile.Match(file).Success)
                    File.Delete(file);
            }

            base.Uninstall(savedState);
        }
    }
}
