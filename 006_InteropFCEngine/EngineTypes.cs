/*
 * COM declarations for the FCEngine recognition engine. Each type carries a Guid that identifies
 * it to COM, and each member carries a DispId plus runtime-implemented marshalling attributes, so
 * the runtime forwards every call to the underlying COM object. A loader yields an IEngine, which
 * acts as the factory for processors, document definitions, image tools, parameter objects and
 * scan managers. IFlexiCaptureProcessor takes definition files and images, prepares and resets
 * processing, and hands out documents and the last error. IField, IImage, IImageFile,
 * IImageDocument and IHandle give access to recognized fields and images.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Besides the title, message language, license and predefined-languages properties, this is
    /// the factory from which every other engine object here is obtained.
    /// </summary>
    [Guid("dc5c902a-ca72-495f-a923-640ac771f3b3"), TypeLibType((short) 0x10c0), ComImport]
    public interface IEngine
    {
        /// <summary>
        /// Strings cross the COM boundary as BSTR, as the MarshalAs attributes on the getter's
        /// return value and the setter's parameter specify.
        /// </summary>
        [DispId(1)]
        string ApplicationTitle { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        MessagesLanguageEnum MessagesLanguage { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The license can only be read.
        /// </summary>
        [DispId(3)]
        ILicense CurrentLicense { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        IPredefinedLanguages PredefinedLanguages { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IFlexiCaptureProcessor CreateFlexiCaptureProcessor();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IDocumentDefinition CreateDocumentDefinition();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IImageProcessingTools CreateImageProcessingTools();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IImageLoadingParams CreateImageLoadingParams();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        ICharParams CreateCharParams();
        /// <summary>
        /// Returns the ScanManager coclass interface declared below, which combines IScanManager
        /// with its event interface.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        ScanManager CreateScanManager();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WarmUp();
    }

    /// <summary>
    /// Marked InterfaceIsIUnknown, so calls bind by vtable slot only. The members must stay in this
    /// exact order, and adding, removing or reordering one would call the wrong native method.
    /// </summary>
    [Guid("56c8e98f-cb79-460c-a619-97942668b73e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IEngineLoader
    {
        [DispId(1)]
        string AppDataPath { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string CustomerProjectId { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string LicensePassword { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        string LicensePath { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IEngine GetEngine();
        /// <summary>
        /// All four arguments go in as BSTR. The two reserved parameters are part of the signature
        /// and must remain even when unused.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IEngine LoadEx([In, MarshalAs(UnmanagedType.BStr)] string SerialNumber, [In, MarshalAs(UnmanagedType.BStr)] string Reserved1, [In, MarshalAs(UnmanagedType.BStr)] string Reserved2, [In, MarshalAs(UnmanagedType.BStr)] string AppDataPath);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unload();
    }

    /// <summary>
    /// Through CoClass, "new InprocLoader()" in C# creates an InprocLoaderClass instance and
    /// returns it as this interface.
    /// </summary>
    [Guid("c7530549-d697-434e-afbf-e818a1ce546c"), CoClass(typeof(InprocLoaderClass)), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface InprocLoader : IEngineLoader
    {
    }

    /// <summary>
    /// Through CoClass, "new OutprocLoader()" creates the OutprocLoaderClass declared below.
    /// </summary>
    [Guid("d30dd20e-a016-4b64-99b3-b729532d4c14"), CoClass(typeof(OutprocLoaderClass)), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface OutprocLoader : IEngineLoader
    {
    }

    /// <summary>
    /// ComImport class: "new" creates the COM object registered under this Guid. With
    /// ClassInterfaceType.None it exposes only the listed interfaces, and besides the loader
    /// members it also declares SetParentProcessId and SetPriorityClass.
    /// </summary>
    [Guid("16a97554-9353-4be5-81a3-aaf9f47efcae"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), ComImport]
    public class OutprocLoaderClass : IEngineLoader, OutprocLoader, IWorkProcessControl
    {
        /// <summary>
        /// extern with MethodCodeType.Runtime means the members have no managed body, and the
        /// runtime routes each call to the COM object.
        /// </summary>
        [DispId(1)]
        public virtual extern string AppDataPath { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string CustomerProjectId { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string LicensePassword { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        public virtual extern string LicensePath { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEngine GetEngine();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEngine LoadEx([In, MarshalAs(UnmanagedType.BStr)] string SerialNumber, [In, MarshalAs(UnmanagedType.BStr)] string Reserved1, [In, MarshalAs(UnmanagedType.BStr)] string Reserved2, [In, MarshalAs(UnmanagedType.BStr)] string AppDataPath);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Unload();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetParentProcessId([In] int ID);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPriorityClass([In] int dwPriorityClass);
    }

    /// <summary>
    /// Each method's DispId is unique within the interface and is the identifier used for
    /// late-bound calls.
    /// </summary>
    [Guid("fdca42cd-6148-4f69-be2c-473a51b83d84"), TypeLibType((short) 0x10c0), ComImport]
    public interface IFlexiCaptureProcessor
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetReferenceManager([In, MarshalAs(UnmanagedType.Interface)] IReferenceManager ReferenceManager);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddDocumentDefinitionFile([In, MarshalAs(UnmanagedType.BStr)] string DocumentDefinitionFilePath);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageLoadingParams([In, MarshalAs(UnmanagedType.Interface)] IImageLoadingParams ImageLoadingParams);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCustomImageSource([In, MarshalAs(UnmanagedType.Interface)] IImageSource ImageSource);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddImageFile([In, MarshalAs(UnmanagedType.BStr)] string ImageFilePath);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddImage([In, MarshalAs(UnmanagedType.Interface)] IImage Image);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrepareProcessing();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetProcessing();
        /// <summary>
        /// The result comes back as a COM interface reference.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IDocument RecognizeNextDocument();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IProcessingError GetLastProcessingError();
    }

    /// <summary>
    /// Every member is read-only. A field exposes its definition, value, child fields, instances
    /// and blocks as further COM objects.
    /// </summary>
    [Guid("48267b2f-be8e-4ab8-b8bf-351efa9e19dc"), TypeLibType((short) 0x10c0), ComImport]
    public interface IField
    {
        [DispId(1)]
        string Name { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        IFieldDefinition FieldDefinition { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        IFieldValue Value { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        IFields Children { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IFieldInstances Instances { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        IBlocks Blocks { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [Guid("d4681cd4-20f0-4181-8963-e46da3897e51"), TypeLibType((short) 0x10c0), ComImport]
    public interface IImage
    {
        [DispId(1)]
        int Width { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(2)]
        int Height { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(3)]
        ImageColorTypeEnum ImageColorType { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The format, modification and compression arguments are passed straight to the engine.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImageFileFormatEnum Format, [In, MarshalAs(UnmanagedType.Interface)] IImageModification Modification, [In] ImageCompressionTypeEnum Compression);
        /// <summary>
        /// The result is an IHandle, whose raw IntPtr and CloseHandle are declared below.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IHandle GetPicture([In, MarshalAs(UnmanagedType.Interface)] IImageModification Modification, [In] int Flags);
    }

    [Guid("c88b0035-e217-4176-840b-d5d65cbd0788"), TypeLibType((short) 0x10c0), ComImport]
    public interface IImageFile
    {
        [DispId(1)]
        int PagesCount { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The page is chosen by an integer index. The highest valid index is not checked here.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IImage OpenImagePage([In] int PageIndex);
    }

    [Guid("a4828bb1-62b5-4e60-8ffc-0a45b208b67e"), TypeLibType((short) 0x10c0), ComImport]
    public interface IImageDocument
    {
        [DispId(1)]
        ImageColorTypeEnum ImageColorType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(2)]
        IImage ColorImage { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        IImage BlackWhiteImage { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// X and Y are [In, Out] by reference, so the caller's own variables are overwritten with
        /// the converted coordinates.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConvertCoordinates([In] ImageTypeEnum FromType, [In] ImageTypeEnum ToType, [In, Out] ref int X, [In, Out] ref int Y);
    }

    [Guid("d3c5f3da-fddd-4b07-a758-3ef7e9e8815e"), TypeLibType((short) 0x10c0), ComImport]
    public interface IHandle
    {
        [DispId(1)]
        IntPtr Handle { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseHandle();
    }

    /// <summary>
    /// Through CoClass, "new ScanManager()" creates a ScanManagerClass, and the reference also
    /// serves as the event interface.
    /// </summary>
    [Guid("d114fb12-a3a0-40ef-83f6-3f61ad2b664f"), CoClass(typeof(ScanManagerClass)), ComImport]
    public interface ScanManager : IScanManager, DIScanManagerEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps these event interfaces hidden from COM clients. They declare no
    /// events here.
    /// </summary>
    [ComEventInterface(typeof(DIScanManagerEvents), typeof(DIScanManagerEvents)), TypeLibType((short) 0x10), ComVisible(false)]
    public interface DIScanManagerEvents_Event
    {
    }

    [ComEventInterface(typeof(IScanManagerEvents), typeof(IScanManagerEvents)), TypeLibType((short) 0x10), ComVisible(false)]
    public interface IScanManagerEvents_Event
    {
    }

    /// <summary>
    /// Two binarization modes with fixed engine values 0 and 1.
    /// </summary>
    public enum BinarizationModeEnum
    {
        BM_Simple = 0,
        BM_QuickAdaptive = 1,
    }

    /// <summary>
    /// Matches TORLATIX.Recognition.ScanCompressionType member for member, from None = 0 to Png =
    /// 9.
    /// </summary>
    public enum ScanCompressionTypeEnum
    {
        SCT_None = 0,
        SCT_PackBits = 1,
        SCT_Group31D = 2,
        SCT_Group31DEol = 3,
        SCT_Group32D = 4,
        SCT_Group4 = 5,
        SCT_Jpeg = 6,
        SCT_Lzw = 7,
        SCT_Jbig = 8,
        SCT_Png = 9,
    }

    /// <summary>
    /// These enums declare no named members, so a value of these types carries only the raw integer
    /// passed to or returned by the engine.
    /// </summary>
    public enum AnchorTypeEnum { }
    public enum AssemblingErrorTypeEnum { }
    public enum BarcodeOrientationEnum { }
    public enum BarcodeTypeEnum { }
    public enum BlackSeparatorDirectionEnum { }
    public enum BlackSeparatorTypeEnum { }
    public enum BlockTypeEnum { }
    public enum CaseRecognitionModeEnum { }
    public enum CheckmarkTypeEnum { }

    /// <summary>
    /// These interfaces declare no members. With their Guid, a reference of these types can be
    /// held, passed on or cast, but nothing can be called through it.
    /// </summary>
    [Guid("fed7624d-ab28-4cbc-af90-fa37df0c4509"), TypeLibType((short) 0x10c0), ComImport] public interface ICustomLanguages { }
    [Guid("5ba2af84-c9a0-4908-b6b9-a3b931af91d6"), TypeLibType((short) 0x10c0), ComImport] public interface IEnumDictionaryWords { }
    [Guid("50887dfd-b10a-43b2-a1ef-2e81a99fe057"), TypeLibType((short) 0x10c0), ComImport] public interface IExportParams { }
    [Guid("cda5e1f6-68f9-4a13-9bad-28d0ff5ed5e8"), TypeLibType((short) 0x10c0), ComImport] public interface IFieldChoiceValue { }
    [Guid("9969da13-ec66-4e8b-b22d-4a1d1acc6148"), TypeLibType((short) 0x10c0), ComImport] public interface IFlexibleDescription { }
    [Guid("a342cd29-0c34-40d9-a5e8-0657338ae4c6"), TypeLibType((short) 0x10c0), ComImport] public interface IGroupLanguage { }
    [Guid("f686d6e5-7bb9-4be0-98ac-6e8d55463aaa"), TypeLibType((short) 0x10c0), ComImport] public interface IGroupVerificationObject { }
    [Guid("79b027fc-5801-4711-a5de-c36032449122"), TypeLibType((short) 0x10c0), ComImport] public interface IHotFolderProfiles { }
    [Guid("0a4954d0-f81e-4100-b6cb-e23f1d9b5b7f"), TypeLibType((short) 0x10c0), ComImport] public interface IImageGroupingParams { }
    [Guid("6fc9f22f-5a46-433a-8017-0b09eb5824db"), TypeLibType((short) 0x10c0), ComImport] public interface IImageImportParams { }
}
