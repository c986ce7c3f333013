/*
 * Holds the scan options for one source and moves them between an IParametersCollection and this
 * object. Load validates every known attribute first and only then reads the values, each falling
 * back to the current field. Save writes the same keys. ScanMan copies the engine-backed fields to
 * and from the engine, while InterfaceType and AllowMultiPages are applied only when a scan
 * starts.
 */
using TORLATIX.Tools.Collections;

namespace TORLATIX.Recognition
{
    public class ScanSettings
    {
        private ScanInterfaceType interfaceType;
        private int brightness;
        private ScanBrightnessControl brightnessControl;
        private ScanCompressionType compression;
        private int delay;
        private bool duplexMode;
        private int paperTop;
        private int paperLeft;
        private int paperRight;
        private int paperBottom;
        private ScanPaperSize paperSize;
        private bool pauseBetweenPages;
        private ScanPictureMode pictureMode;
        private int resolution;
        private ScanPageRotationAngle rotationAngle;
        private bool stopBetweenPages;
        private bool useFeeder;
        private bool allowMultiPages;

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances. A new instance has
        /// every field at its default (zero, false or the enum's zero value) until Load or a Scaner
        /// fills it.
        /// </summary>
        internal ScanSettings()
        {
            
        }

        /// <summary>
        /// Not kept in the engine's per-source settings; Scan sets it on the scan manager before
        /// each scan.
        /// </summary>
        public ScanInterfaceType InterfaceType
        {
            get { return interfaceType; }
            set { interfaceType = value; }
        }

        /// <summary>
        /// Load accepts only 0 to 100 for this value, but the setter does not check it.
        /// </summary>
        public int Brightness
        {
            get { return brightness; }
            set { brightness = value; }
        }

        public ScanBrightnessControl BrightnessControl
        {
            get { return brightnessControl; }
            set { brightnessControl = value; }
        }

        public ScanCompressionType Compression
        {
            get { return compression; }
            set { compression = value; }
        }

        public int Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        public bool DuplexMode
        {
            get { return duplexMode; }
            set { duplexMode = value; }
        }

        /// <summary>
        /// The four margins are sent to the engine only when PaperSize is Custom, and Load accepts
        /// 0 to 65535 for each of them.
        /// </summary>
        public int PaperBottom
        {
            get { return paperBottom; }
            set { paperBottom = value; }
        }
        public int PaperLeft
        {
            get { return paperLeft; }
            set { paperLeft = value; }
        }

        public int PaperRight
        {
            get { return paperRight; }
            set { paperRight = value; }
        }

        public ScanPaperSize PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }

        public int PaperTop
        {
            get { return paperTop; }
            set { paperTop = value; }
        }

        public bool PauseBetweenPages
        {
            get { return pauseBetweenPages; }
            set { pauseBetweenPages = value; }
        }

        public ScanPictureMode PictureMode
        {
            get { return pictureMode; }
            set { pictureMode = value; }
        }

        /// <summary>
        /// Load accepts only 200, 300, 400, 500 or 600, while the setter and Save take any int. A
        /// value outside that list is therefore written by Save and then rejected by the next Load.
        /// </summary>
        public int Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        public ScanPageRotationAngle RotationAngle
        {
            get { return rotationAngle; }
            set { rotationAngle = value; }
        }

        public bool StopBetweenPages
        {
            get { return stopBetweenPages; }
            set { stopBetweenPages = value; }
        }

        public bool UseFeeder
        {
            get { return useFeeder; }
            set { useFeeder = value; }
        }

        
        /// <summary>
        /// Passed to the engine's Scan call on each scan instead of being stored in the engine
        /// settings.
        /// </summary>
        public bool AllowMultiPages
        {
            get { return allowMultiPages; }
            set { allowMultiPages = value; }
        }

        public void Load(IParametersCollection tag)
        {
            // All checks run before any field is assigned, so if ThrowOnErrors throws, the object
            // keeps its previous values.
            tag.AssertAttrEnum<ScanInterfaceType>("interface-type", true);
            tag.AssertAttrInt("brightness", 0, 100, true);
            tag.AssertAttrEnum<ScanBrightnessControl>("brightness-control", true);
            tag.AssertAttrEnum<ScanCompressionType>("compression", true);
            // Delay must be at least zero and is otherwise limited only by int.MaxValue.
            tag.AssertAttrInt("delay", 0, int.MaxValue, true);
            tag.AssertAttrBool("duplex-mode", true);
            tag.AssertAttrBool("is-fanfold-flip", true);
            tag.AssertAttrEnum<ScanPageOrientation>("orientation", true);
            tag.AssertAttrInt("paper-bottom", 0, 65535, true);
            tag.AssertAttrInt("paper-left", 0, 65535, true);
            tag.AssertAttrInt("paper-right", 0, 65535, true);
            tag.AssertAttrEnum<ScanPaperSize>("paper-size", true);
            tag.AssertAttrInt("paper-top", 0, 65535, true);
            tag.AssertAttrBool("pause-between-pages", true);
            tag.AssertAttrEnum<ScanPictureMode>("picture-mode", true);
            tag.AssertAttrList("resolution", true, "200", "300", "400", "500", "600");
            tag.AssertAttrEnum<ScanPageRotationAngle>("rotation-angle", true);
            tag.AssertAttrBool("stop-between-pages", true);
            tag.AssertAttrBool("use-feeder", true);
            tag.AssertAttrBool("allow-multi-pages", true);
            tag.ThrowOnErrors();

            // Each Get takes the current field as its second argument, so the existing value is
            // the fallback. On a fresh object that fallback is the field's default.
            this.interfaceType = tag.Get<ScanInterfaceType>("interface-type", this.interfaceType);
            this.brightness = tag.Get<int>("brightness", this.brightness);
            this.brightnessControl = tag.Get<ScanBrightnessControl>("brightness-control", this.brightnessControl);
            this.compression = tag.Get<ScanCompressionType>("compression", this.compression);
            this.delay = tag.Get<int>("delay", this.delay);
            this.duplexMode = tag.Get<bool>("duplex-mode", this.duplexMode);
            this.paperBottom = tag.Get<int>("paper-bottom", this.paperBottom);
            this.paperLeft = tag.Get<int>("paper-left", this.paperLeft);
            this.paperRight = tag.Get<int>("paper-right", this.paperRight);
            this.paperSize = tag.Get<ScanPaperSize>("paper-size", this.paperSize);
            this.paperTop = tag.Get<int>("paper-top", this.paperTop);
            this.pauseBetweenPages = tag.Get<bool>("pause-between-pages", this.pauseBetweenPages);
            this.pictureMode = tag.Get<ScanPictureMode>("picture-mode", this.pictureMode);
            // Resolution is validated against a list of strings but is read as an int.
            this.resolution = tag.Get<int>("resolution", this.resolution);
            this.rotationAngle = tag.Get<ScanPageRotationAngle>("rotation-angle", this.rotationAngle);
            this.stopBetweenPages = tag.Get<bool>("stop-between-pages", this.stopBetweenPages);
            this.useFeeder = tag.Get<bool>("use-feeder", this.useFeeder);
            this.allowMultiPages = tag.Get<bool>("allow-multi-pages", this.allowMultiPages );
        }

        public void Save(IParametersCollection tag)
        {
            // Writes the same eighteen keys that Load reads.
            tag.SetVal("interface-type", this.interfaceType);
            tag.SetVal("brightness", this.brightness);
            tag.SetVal("brightness-control", this.brightnessControl);
            tag.SetVal("compression", this.compression);
            tag.SetVal("delay", this.delay);
            tag.SetVal("duplex-mode", this.duplexMode);
            tag.SetVal("paper-bottom", this.paperBottom);
            tag.SetVal("paper-left", this.paperLeft);
            tag.SetVal("paper-right", this.paperRight);
            tag.SetVal("paper-size", this.paperSize);
            tag.SetVal("paper-top", this.paperTop);
            tag.SetVal("pause-between-pages", this.pauseBetweenPages);
            tag.SetVal("picture-mode", this.pictureMode);
            tag.SetVal("resolution", this.resolution);
            tag.SetVal("rotation-angle", this.rotationAngle);
            tag.SetVal("stop-between-pages", this.stopBetweenPages);
            tag.SetVal("use-feeder", this.useFeeder);
            tag.SetVal("allow-multi-pages", this.allowMultiPages);
        }
    }
}
