// Stand-in (stubs/) for FlexiCapture Engine's scan manager and the scanners (devices) behind it: the scan
// sources are the sub-folders of <AppDataPath>/Scanners; a scan moves the next image (all of them for
// multi-page) of the source into the destination folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FCEngine;

namespace FCEngineStub
{
    public partial class ScanManagerStub : ComObject, ScanManager
    {
        readonly string folder;
        // a device keeps its settings: by the source's folder, for every scan manager
        static readonly Dictionary<string, ScanSourceSettings> settings = new Dictionary<string, ScanSourceSettings>();

        public ScanManagerStub(string folder)
        {
            this.folder = folder;
        }

        public ScanOptionsInterfaceTypeEnum ScanOptionsInterfaceType { get; set; }

        public IStringsCollection ScanSources
        {
            get
            {
                StringsCollection sources = new StringsCollection();
                if (Directory.Exists(folder))
                    foreach (string source in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal))
                        sources.Add(Path.GetFileName(source));
                return sources;
            }
        }

        string sourceFolder(string source)
        {
            string path = Path.Combine(folder, source);
            if (!Directory.Exists(path))
                throw new ArgumentException("Scan source not found: " + source);
            return path;
        }

        /// <summary>A copy of the source's settings</summary>
        public IScanSourceSettings get_ScanSourceSettings(string ScanSource)
        {
            ScanSourceSettings kept;
            lock (settings)
                if (!settings.TryGetValue(sourceFolder(ScanSource), out kept))
                    kept = new ScanSourceSettings();
            return kept.Clone();
        }

        public void set_ScanSourceSettings(string ScanSource, IScanSourceSettings Settings)
        {
            lock (settings)
                settings[sourceFolder(ScanSource)] = ((ScanSourceSettings)Settings).Clone();
        }

        public IStringsCollection Scan(string ScanSource, string DestinationFolder, bool ScanMultiplePages)
        {
            StringsCollection scanned = new StringsCollection();
            IEnumerable<string> images = Directory.GetFiles(sourceFolder(ScanSource)).OrderBy(f => f, StringComparer.Ordinal);
            foreach (string image in ScanMultiplePages ? images : images.Take(1))
            {
                string target = Path.Combine(DestinationFolder, "scan-" + Guid.NewGuid().ToString("N") + Path.GetExtension(image));
                File.Move(image, target);
                scanned.Add(target);
            }
            return scanned;
        }
    }

    /// <summary>A scan source's settings; a new source starts at 300 dpi, colour, A4</summary>
    public partial class ScanSourceSettings : ComObject, IScanSourceSettings
    {
        public ScanSourceSettings()
        {
            Resolution = 300;
            PictureMode = ScanPictureModeEnum.SPM_Color;
            PaperSize = ScanPaperSizeEnum.SPS_A4;
        }

        public ScanPageRotationAngleEnum RotationAngle { get; set; }
        public int Resolution { get; set; }
        public ScanPaperSizeEnum PaperSize { get; set; }
        public int PaperLeft { get; set; }
        public int PaperTop { get; set; }
        public int PaperRight { get; set; }
        public int PaperBottom { get; set; }
        public ScanBrightnessControlEnum BrightnessControl { get; set; }
        public int Brightness { get; set; }
        public ScanPictureModeEnum PictureMode { get; set; }
        public bool UseFeeder { get; set; }
        public bool StopBetweenPages { get; set; }
        public bool PauseBetweenPages { get; set; }
        public int Delay { get; set; }
        public bool DuplexMode { get; set; }
        public ScanCompressionTypeEnum CompressionType { get; set; }

        public ScanSourceSettings Clone()
        {
            ScanSourceSettings copy = new ScanSourceSettings();
            copy.RotationAngle = RotationAngle;
            copy.Resolution = Resolution;
            copy.PaperSize = PaperSize;
            copy.PaperLeft = PaperLeft;
            copy.PaperTop = PaperTop;
            copy.PaperRight = PaperRight;
            copy.PaperBottom = PaperBottom;
            copy.BrightnessControl = BrightnessControl;
            copy.Brightness = Brightness;
            copy.PictureMode = PictureMode;
            copy.UseFeeder = UseFeeder;
            copy.StopBetweenPages = StopBetweenPages;
            copy.PauseBetweenPages = PauseBetweenPages;
            copy.Delay = Delay;
            copy.DuplexMode = DuplexMode;
            copy.CompressionType = CompressionType;
            return copy;
        }
    }

    public partial class StringsCollection : ComObject, IStringsCollection
    {
        readonly List<string> items = new List<string>();

        public int Count { get { return items.Count; } }

        [System.Runtime.CompilerServices.IndexerName("Element")]
        public string this[int Index]
        {
            get { return items[Index]; }
            set { items[Index] = value; }
        }

        public string Item(int Index)
        {
            return items[Index];
        }

        public void Add(string Value)
        {
            items.Add(Value);
        }
    }
}
