using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORLATIX.Tools.Collections;
using FCEngine;
using System.IO;

namespace TORLATIX.Recognition
{
    public class ScanMan : IScanMan, IDisposable
    {
        private ScanManager scanManager;
        private List<IScaner> scaners = new List<IScaner>();
        internal ScanMan(IRecognitionManager manager)
        {
            IEngine engine = manager.GetEngine();
            scanManager = engine.CreateScanManager();
            IStringsCollection items = scanManager.ScanSources;
            int numItems = items.Count;
            
            
            for (int i = 0; i < numItems; ++i)
				scaners.Add( new Scaner(items.Item(i),this));
            
		
            Marshal.ReleaseComObject(items);
        }

        internal ScanManager ScanManager 
        {
            get { return scanManager; }
        }

        public static IScanMan Create(IRecognitionManager manager)
        {
            return new ScanMan(manager);
        }

        #region IScanMan Members

        public int Count 
        {
            get { return scaners.Count; }
        }

        public IScaner this[int index]
        {
            get { return scaners[index]; }
        }

        public IScaner this[string name]
        {
            get
            {
                foreach (Scaner scaner in scaners)
                    if (scaner.Name == name)
                        return scaner;
                return null;
            }
        }

        public bool Contains(string name)
        {
            foreach (IScaner scaner in this.scaners)
                if (((Scaner)scaner).Name == name)
                    return true;
            return false;
        }

        #endregion

        public void Dispose()
        {
            Marshal.ReleaseComObject(scanManager);
            foreach (IScaner engine in scaners)
                ((Scaner)engine).Dispose();
            scaners = null;
        }
    }

    internal class Scaner : IScaner, IDisposable
    {
        private string name;
        private ScanSettings settings = new ScanSettings();
        private ScanMan scanMan;
        private bool loaded;
        

        internal Scaner(string name, ScanMan _scanMan)
        {
            scanMan = _scanMan;
            this.name = name;
         }


        #region IScaner Members

        public ScanSettings Settings
        {
            get 
            { 
                if (!loaded)
                {
                    LoadScanerSettings(name, settings);
                    loaded = true;
                }
                return settings; 
            }
        }

        public string Name
        {
            get { return name; }
        }

        #endregion

        private void LoadScanerSettings(string name, ScanSettings scaner)
        {
            IScanSourceSettings engScaner = scanMan.ScanManager.get_ScanSourceSettings(name);

            scaner.Brightness = engScaner.Brightness;
            scaner.BrightnessControl = (ScanBrightnessControl)engScaner.BrightnessControl;
            scaner.Compression = (ScanCompressionType)engScaner.CompressionType;
            scaner.Delay = engScaner.Delay;
            scaner.DuplexMode = engScaner.DuplexMode;
            scaner.PaperBottom = engScaner.PaperBottom;
            scaner.PaperLeft = engScaner.PaperLeft;
            scaner.PaperRight = engScaner.PaperRight;
            scaner.PaperSize = (ScanPaperSize)engScaner.PaperSize;
            scaner.PaperTop = engScaner.PaperTop;
            scaner.PauseBetweenPages = engScaner.PauseBetweenPages;
            scaner.PictureMode = (ScanPictureMode)engScaner.PictureMode;
            scaner.Resolution = engScaner.Resolution;
            scaner.RotationAngle = (ScanPageRotationAngle)engScaner.RotationAngle;
            scaner.StopBetweenPages = engScaner.StopBetweenPages;
            scaner.UseFeeder = engScaner.UseFeeder;
    
            

            Marshal.ReleaseComObject(engScaner);
        }

        private void SaveScanerSettings(string name, ScanSettings scaner)
        {
            IScanSourceSettings engScaner = scanMan.ScanManager.get_ScanSourceSettings(name);

            engScaner.Brightness = scaner.Brightness;
            engScaner.BrightnessControl = (FCEngine.ScanBrightnessControlEnum)scaner.BrightnessControl;
            engScaner.CompressionType = (FCEngine.ScanCompressionTypeEnum)scaner.Compression;
            engScaner.Delay = scaner.Delay;
            engScaner.DuplexMode = scaner.DuplexMode;
            
            engScaner.PaperSize = (FCEngine.ScanPaperSizeEnum)scaner.PaperSize;
            if( scaner.PaperSize == ScanPaperSize.Custom)
            {
                engScaner.PaperBottom = scaner.PaperBottom;
                engScaner.PaperLeft = scaner.PaperLeft;
                engScaner.PaperRight = scaner.PaperRight;
                engScaner.PaperTop = scaner.PaperTop;
            }
            engScaner.PauseBetweenPages = scaner.PauseBetweenPages;
            engScaner.PictureMode = (FCEngine.ScanPictureModeEnum)scaner.PictureMode;
            engScaner.Resolution = scaner.Resolution;
            engScaner.RotationAngle = (FCEngine.ScanPageRotationAngleEnum)scaner.RotationAngle;
            engScaner.StopBetweenPages = scaner.StopBetweenPages;
            engScaner.UseFeeder = scaner.UseFeeder;

            
            scanMan.ScanManager.set_ScanSourceSettings(name, engScaner);
            Marshal.ReleaseComObject(engScaner);
        }

        /// <summary>
        /// The method starts scanning images with the preset settings.
        /// </summary>
        /// <returns>Array of strings with file names of images.</returns>
        public string[] Scan()
        {
            if (loaded)
                SaveScanerSettings(this.name, this.settings);
            else
            {   LoadScanerSettings(this.name, this.settings);
                loaded = true;
            }
                
            scanMan.ScanManager.ScanOptionsInterfaceType = (ScanOptionsInterfaceTypeEnum)this.Settings.InterfaceType;
            IStringsCollection resultCollection = scanMan.ScanManager.Scan(this.Name, Path.GetTempPath(), this.Settings.AllowMultiPages);
            string[] results = new string[resultCollection.Count];
            for (int i = 0; i < resultCollection.Count; i++)
                results[i] = resultCollection.Item(i);
            Marshal.ReleaseComObject(resultCollection);
            return results;
        }

        public void Dispose()
        {
            
        }
    }
}
