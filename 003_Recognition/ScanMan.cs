/*
 * Presents the engine's scan manager as a list of named scan sources. ScanMan is built from a
 * recognition manager's engine and creates one Scaner per source name. Each Scaner copies the
 * engine's settings for its source into a ScanSettings object on first use, and Scan writes any
 * changes back before it scans into the temp folder. COM objects obtained from the engine are
 * released as soon as their values have been copied.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORLATIX.Tools.Collections;
using FCEngine;
using System.IO;

namespace TORLATIX.Recognition
{
    /// <summary>
    /// ScanMan owns the engine scan manager, and the Scaner objects reach it through the internal
    /// ScanManager property.
    /// </summary>
    public class ScanMan : IScanMan, IDisposable
    {
        private ScanManager scanManager;
        private List<IScaner> scaners = new List<IScaner>();
        internal ScanMan(IRecognitionManager manager)
        {
            // For the parallel manager, GetEngine returns the first worker's engine, so scanning
            // goes through that engine.
            IEngine engine = manager.GetEngine();
            scanManager = engine.CreateScanManager();
            IStringsCollection items = scanManager.ScanSources;
            int numItems = items.Count;
            
            
            // Only source names are read here. No settings are fetched until a Scaner's Settings
            // or Scan is first used.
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

        /// <summary>
        /// Searches the list for the exact name and returns the first match, or null when nothing
        /// matches, whereas the int indexer throws for an index out of range.
        /// </summary>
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
                if (scaner.Name == name)
                    return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Releases the COM scan manager first, then disposes the Scaner objects, whose Dispose
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            Marshal.ReleaseComObject(scanManager);
            foreach (IScaner scaner in scaners)
                ((Scaner)scaner).Dispose();
            scaners = null;
        }
    }

    internal class Scaner : IScaner, IDisposable
    {
        private string name;
        private ScanSettings settings = new ScanSettings();
        private ScanMan scanMan;
        /// <summary>
        /// Set once settings have been copied from the engine. From then on Settings returns the
        /// cached object, and Scan pushes it back to the engine.
        /// </summary>
        private bool loaded;
        

        internal Scaner(string name, ScanMan scanMan)
        {
            this.scanMan = scanMan;
            this.name = name;
         }


        #region IScaner Members

        public ScanSettings Settings
        {
            get 
            { 
                // Reads the engine's settings for this source only on first access, so edits made
                // later through the returned object are kept.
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

        private void LoadScanerSettings(string name, ScanSettings settings)
        {
            IScanSourceSettings engineSettings = scanMan.ScanManager.get_ScanSourceSettings(name);

            settings.Brightness = engineSettings.Brightness;
            // The casts between the engine's enums and this library's enums depend on both having
            // the same numeric values.
            settings.BrightnessControl = (ScanBrightnessControl)engineSettings.BrightnessControl;
            settings.Compression = (ScanCompressionType)engineSettings.CompressionType;
            settings.Delay = engineSettings.Delay;
            settings.DuplexMode = engineSettings.DuplexMode;
            settings.PaperBottom = engineSettings.PaperBottom;
            settings.PaperLeft = engineSettings.PaperLeft;
            settings.PaperRight = engineSettings.PaperRight;
            settings.PaperSize = (ScanPaperSize)engineSettings.PaperSize;
            settings.PaperTop = engineSettings.PaperTop;
            settings.PauseBetweenPages = engineSettings.PauseBetweenPages;
            settings.PictureMode = (ScanPictureMode)engineSettings.PictureMode;
            settings.Resolution = engineSettings.Resolution;
            settings.RotationAngle = (ScanPageRotationAngle)engineSettings.RotationAngle;
            settings.StopBetweenPages = engineSettings.StopBetweenPages;
            settings.UseFeeder = engineSettings.UseFeeder;
    
            

            Marshal.ReleaseComObject(engineSettings);
        }

        private void SaveScanerSettings(string name, ScanSettings settings)
        {
            IScanSourceSettings engineSettings = scanMan.ScanManager.get_ScanSourceSettings(name);

            engineSettings.Brightness = settings.Brightness;
            engineSettings.BrightnessControl = (FCEngine.ScanBrightnessControlEnum)settings.BrightnessControl;
            engineSettings.CompressionType = (FCEngine.ScanCompressionTypeEnum)settings.Compression;
            engineSettings.Delay = settings.Delay;
            engineSettings.DuplexMode = settings.DuplexMode;
            
            engineSettings.PaperSize = (FCEngine.ScanPaperSizeEnum)settings.PaperSize;
            // Margins are written only when the paper size is Custom; for any other size the
            // engine keeps its own margin values.
            if( settings.PaperSize == ScanPaperSize.Custom)
            {
                engineSettings.PaperBottom = settings.PaperBottom;
                engineSettings.PaperLeft = settings.PaperLeft;
                engineSettings.PaperRight = settings.PaperRight;
                engineSettings.PaperTop = settings.PaperTop;
            }
            engineSettings.PauseBetweenPages = settings.PauseBetweenPages;
            engineSettings.PictureMode = (FCEngine.ScanPictureModeEnum)settings.PictureMode;
            engineSettings.Resolution = settings.Resolution;
            engineSettings.RotationAngle = (FCEngine.ScanPageRotationAngleEnum)settings.RotationAngle;
            engineSettings.StopBetweenPages = settings.StopBetweenPages;
            engineSettings.UseFeeder = settings.UseFeeder;

            
            scanMan.ScanManager.set_ScanSourceSettings(name, engineSettings);
            Marshal.ReleaseComObject(engineSettings);
        }

        /// <summary>
        /// The method starts scanning images with the preset settings.
        /// </summary>
        /// <returns>Array of strings with file names of images.</returns>
        public string[] Scan()
        {
            // Settings that were already loaded may have been changed, so they are written to the
            // engine. Otherwise fresh values are read, and Settings below does not load them a
            // second time.
            if (loaded)
                SaveScanerSettings(this.name, this.settings);
            else
            {   LoadScanerSettings(this.name, this.settings);
                loaded = true;
            }
                
            // InterfaceType and AllowMultiPages are not part of the engine's per-source settings,
            // so they are applied here on every scan.
            scanMan.ScanManager.ScanOptionsInterfaceType = (ScanOptionsInterfaceTypeEnum)this.Settings.InterfaceType;
            // Scanned images go to the system temp folder, and the returned array holds the file
            // names in the order the engine reports them.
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
