/*
 * Integration tests run platform features under Mono on a Unix-like system. They check
 * remote-session detection from SSH_CONNECTION, running the recognition assembly's installer
 * through installutil, event log entries stored in a local folder, registry-backed settings,
 * decoding of a stored connection string, and engine initialisation that finds its install folder
 * through the registry. The SSH and registry tests undo their changes in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using TORLATIX.PassportReaderSdk;
using TORLATIX.Tools;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.Settings;
using Xunit;

namespace TORLATIX.Tests
{
    public class WindowsStandInTests
    {
        [Fact] // job 30
        public void RemoteSessionAndClientAddressComeFromSsh()
        {
            string kept = Environment.GetEnvironmentVariable("SSH_CONNECTION");
            try
            {
                // The first field of SSH_CONNECTION is the client address, which RemoteAddress is
                // expected to return, for IPv6 as well as IPv4.
                Environment.SetEnvironmentVariable("SSH_CONNECTION", "192.0.2.10 52000 192.0.2.1 22");
                Assert.True(RemoteDesktopServices.IsRemoteSession());
                Assert.Equal(IPAddress.Parse("192.0.2.10"), RemoteDesktopServices.RemoteAddress());
                Environment.SetEnvironmentVariable("SSH_CONNECTION", "2001:db8::10 52000 2001:db8::1 22");
                Assert.Equal(IPAddress.Parse("2001:db8::10"), RemoteDesktopServices.RemoteAddress());
                Environment.SetEnvironmentVariable("SSH_CONNECTION", null);
                Assert.False(RemoteDesktopServices.IsRemoteSession());
                // Without the variable the session is local, and the address is IPAddress.None.
                Assert.Equal(IPAddress.None, RemoteDesktopServices.RemoteAddress());
            }
            finally
            {
                Environment.SetEnvironmentVariable("SSH_CONNECTION", kept);
            }
        }

        [Fact] // job 15
        public void InstallerCommitStartsTheTrigramInstaller()
        {
            string dir = Templates.TempFolder();
            // Copies the assemblies next to the test binary into a fresh folder and puts the
            // trigram installer in its Engine subfolder, so installation runs in isolation.
            string bin = Path.GetDirectoryName(new Uri(typeof(WindowsStandInTests).Assembly.CodeBase).LocalPath);
            foreach (string name in new[] { "TORLATIX.Recognition", "TORLATIX.Tools", "TORLATIX.Objects", "TORLATIX.TemplateStorage", "Interop.FCEngine" })
                File.Copy(Path.Combine(bin, name + ".dll"), Path.Combine(dir, name + ".dll"));
            Directory.CreateDirectory(Path.Combine(dir, "Engine"));
            File.Copy(Path.Combine(bin, "TrigrammsInstaller.exe"), Path.Combine(dir, "Engine", "TrigrammsInstaller.exe"));

            // Mono's installutil runs the installer classes of the recognition assembly. Standard
            // output is captured to serve as the assertion message on failure.
            ProcessStartInfo info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe TORLATIX.Recognition.dll");
            info.WorkingDirectory = dir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process installutil = Process.Start(info))
            {
                string output = installutil.StandardOutput.ReadToEnd();
                installutil.WaitForExit();
                Assert.True(installutil.ExitCode == 0, output);
            }
            string[] trigrams = Directory.GetFiles(Path.Combine(dir, "Engine"), "{*}.amd");
            Assert.Equal(2, trigrams.Length);
            // Two {*}.amd files are expected, and the last of their contents in sorted order
            // mentions Russian.
            Assert.Contains("Russian", trigrams.Select(File.ReadAllText).OrderBy(t => t).Last());
        }

        [Fact] // job 27
        public void SystemEventLogEntryArrivesWithItsTrace()
        {
            string dir = Templates.TempFolder();
            // "local:" plus a folder makes Mono's EventLog store entries as files under that
            // folder, so the test can read them back.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            SysEventsLog log = new SysEventsLog("TorlatixTests");
            log.WriteTrace("opened the scan");
            log.Write("recognition failed", EventLogEntryType.Error);
            string entries = string.Join("\n", Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("recognition failed", entries);
            // The trace written before the error is expected to arrive together with the error
            // entry.
            Assert.Contains("opened the scan", entries);
        }

        [Fact] // job 28
        public void RegistrySettingsRoundTrip()
        {
            string section = "Tests" + Guid.NewGuid().ToString("N");
            try
            {
                // Mono stores a String value only when it is given a string (Windows' .NET takes ToString())
                RegistrySettings settings = new RegistrySettings(section);
                // Values are given as strings; Get converts "5" to int and "Friday" to DayOfWeek
                // on the way back.
                settings.Set("count", "5").Set("mode", "Friday").SetData("data", new byte[] { 1, 2 });
                RegistrySettings again = new RegistrySettings(section);
                Assert.Equal(5, again.Get("count", 0));
                Assert.Equal(DayOfWeek.Friday, again.Get("mode", DayOfWeek.Monday));
                Assert.Equal(new byte[] { 1, 2 }, again.GetData("data"));
                Assert.True(again.Has("count"));
                Assert.False(again.Has("missing"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\TORLATIX\" + section);
            }
        }

        [Fact]
        public void EnterpriseConnectionStringIsDecoded()
        {
            const string key = "YOUR_DECODE_KEY";
            string plain = "SERVER=db;DATABASE=FR6EnterpriseDB;";
            string encoded = "";
            // Each character is prefixed with "0" and shifted by the key character at (j + 1) mod
            // key length, modulo 127.
            for (int j = 0; j < plain.Length; j++)
                encoded += "0" + (char)((plain[j] + key[(j + 1) % key.Length]) % 127);
            RegistryKey enterprise = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORLATIX\FormReader\6.5\EnterpriseEdition");
            try
            {
                enterprise.SetValue("ConnectionString", encoded);
                Assert.Equal(plain, FREnterprise.GetLocalConnectionString());
                enterprise.SetValue("ConnectionString", "odd");
                // A value not in the encoded form is returned as stored.
                Assert.Equal("odd", FREnterprise.GetLocalConnectionString());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\TORLATIX\FormReader");
            }
            // Once the key is deleted, the method falls back to a connection string for the local
            // server.
            Assert.StartsWith("SERVER=(local)", FREnterprise.GetLocalConnectionString());
        }

        [Fact] // jobs 1 and 28: Init without parameters finds the product through the registry
        public void InitWithoutParametersFindsTheInstalledProduct()
        {
            RegistryKey sdk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TORLATIX\PassportReader SDK\1.5");
            try
            {
                sdk.SetValue("InstallDir", Pages.ProductWithModule());
                // Init(null) reads InstallDir from the registry and is expected to fail with COM
                // error 1004. The message reports the inactive licence and adds a Russian hint to
                // pass an InitParams object to the initialisation function.
                COMException e = Assert.Throws<COMException>(() => new RecognitionEngine().Init(null));
                Assert.Equal(1004, e.ErrorCode);
                Assert.Contains("licence is not activated", e.Message);
                Assert.Contains("Передайте в функцию инициализации объект InitParams", e.Message);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\TORLATIX\PassportReader SDK");
            }
        }
    }
}
