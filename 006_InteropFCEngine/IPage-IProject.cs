/*
 * Declares managed views of a COM engine's page, page-definition, page-analysis, language, error
 * and project objects so .NET code can call into the engine through COM interop. Each interface is
 * imported by GUID and marked dual, so a call can go through the vtable or through IDispatch using
 * the DispId on each member. IProject is the widest entry point here: it hands out batches, the
 * language database, document definitions and properties, and runs import, definition matching,
 * recognition, export and verification. Pages and page definitions expose images, blocks and
 * sections. Strings cross the boundary as BSTRs and object results as interface pointers that the
 * runtime wraps.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{

    /// <summary>
    /// DefaultMember("ID") together with DispId(0) on ID makes the page's ID the value a late-bound
    /// caller gets when it uses the object without naming a member. Because the interface is
    /// imported as dual, member order here must match the native vtable; moving or inserting a
    /// member shifts every later slot, and early-bound calls then land on the wrong native method.
    /// </summary>
    [ComImport]
    [DefaultMember("ID")]
    [Guid("9000200F-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPage
    {
        [DispId(0)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; }
        [DispId(1)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        PageTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        IImageDocument Image { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IImageDocument ReadOnlyImage { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The transformation kind goes across as a plain enum value; the page's image is changed
        /// on the engine side and nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void TransformImage([In] ImageTransformationEnum TransformationType);
        [DispId(7)]
        IBlocks Blocks { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        IFieldValue KeyValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        bool IsAnalyzed { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        bool IsRecognized { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        [DispId(11)]
        ISectionDefinition SectionDefinition { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        IPageDefinition PageDefinition { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(14)]
        string ErrorText { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(15)]
        string WarningText { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(16)]
        RotationTypeEnum ImageRotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(16)] get; }
        [DispId(17)]
        string OriginalImagePath { [MethodImpl(MethodImplOptions.InternalCall), DispId(17)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Every property pairs a getter and setter under the same DispId, which is how IDispatch tells
    /// property get from put: by invoke flags, not by separate ids.
    /// </summary>
    [ComImport]
    [Guid("90002037-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPageAnalysisParams
    {
        [DispId(1)]
        bool DetectUpsidedownOrientation { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        bool DetectClockwiseOrientation { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        bool DetectCounterclockwiseOrientation { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        bool PrescaleOnAnchors { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        bool PrescaleOnText { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
        [DispId(6)]
        int MaxHorizontalShrinkPercent { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        [DispId(7)]
        int MaxVerticalShrinkPercent { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }
        [DispId(8)]
        int MaxHorizontalStretchPercent { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }
        [DispId(9)]
        int MaxVerticalStretchPercent { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
        [DispId(10)]
        bool VerticalScanned { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [param: In] set; }
        /// <summary>
        /// CopyFrom sits at DispId 50, apart from the property ids 1 to 10, and takes another
        /// instance of this same interface as its source, passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IPageAnalysisParams From);
    }

    /// <summary>
    /// Unlike IPage, which only reads its image, a definition has its image set from a file path
    /// through SetImage and its key block replaced through the KeyBlock setter.
    /// </summary>
    [ComImport]
    [Guid("90002033-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPageDefinition
    {
        [DispId(1)]
        IImageDocument Image { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void SetImage([In, MarshalAs(UnmanagedType.BStr)] string ImagePath);
        [DispId(4)]
        IBlockDefinition KeyBlock { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(5)]
        ISectionDefinition Section { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        IBlockDefinitions Blocks { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport]
    [Guid("90002034-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPageDefinitions
    {
        /// <summary>
        /// IndexerName("Element") changes only the name the compiler emits for the indexer's
        /// accessor; C# callers still use brackets, and DispId(0) lets late-bound callers reach it
        /// as the default member.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IPageDefinition this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageDefinition AddNew([In, MarshalAs(UnmanagedType.BStr)] string ImagePath);
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// Item takes the same Index argument as the indexer but has its own DispId, so it is the
        /// form to use where indexer syntax is unavailable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPageDefinition Item([In] int Index);
        /// <summary>
        /// Deletion is keyed by an ID value, while lookups through the indexer and Item take an
        /// Index, so callers must not pass one where the other is expected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void DeleteByID([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void DeleteAll();
    }

    /// <summary>
    /// IPage exposes both ID and Index, which matches this collection: lookups take an index while
    /// MoveByID and DeleteByID take the page's ID.
    /// </summary>
    [ComImport]
    [Guid("90002010-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPages
    {
        [IndexerName("Element")]
        [DispId(0)]
        IPage this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPage Item([In] int Index);
        /// <summary>
        /// The page is named by ID and the target by position, so a caller holding an IPage passes
        /// its ID property here, not its Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void MoveByID([In] int ID, [In] int position);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void DeleteByID([In] int ID);
        /// <summary>
        /// Attach receives an existing page object plus a position, rather than a path as AddNew
        /// does on page definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Attach([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int position);
    }

    [ComImport]
    [Guid("90002042-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPictureRecognitionParams
    {
        /// <summary>
        /// The only setting on this interface is one read-write flag.
        /// </summary>
        [DispId(1)]
        bool DontRecognize { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
    }

    /// <summary>
    /// There is no indexer, so C# callers enumerate with Count and Item(i), or look one language up
    /// by its internal name string.
    /// </summary>
    [ComImport]
    [Guid("9000204A-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPredefinedLanguages
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILanguage Item([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILanguage FindLanguage([In, MarshalAs(UnmanagedType.BStr)] string InternalName);
    }

    [ComImport]
    [Guid("9000205F-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProcessingError
    {
        /// <summary>
        /// Declared on the interface, this GetType hides object.GetType for any expression typed as
        /// IProcessingError, so such a call returns the engine's error kind enum; cast to object to
        /// get the runtime Type instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ProcessingErrorTypeEnum GetType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MessageText();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFileAdapter ImageFile();
    }

    [ComImport]
    [Guid("90002001-0000-48FF-9197-57B7554849BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IProject
    {
        /// <summary>
        /// ID is a string here, unlike the integer ID on IPage.
        /// </summary>
        [DispId(1)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string Path { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        IBatches Batches { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IPredefinedLanguages LanguageDatabase { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        IDocumentDefinitions DocumentDefinitions { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        IProjectProperties Properties { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// All three arguments are required; the import parameters, the starting batch and the
        /// starting document are passed as engine interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void ImportImages([In, MarshalAs(UnmanagedType.Interface)] IImageImportParams ImportParams, [In, MarshalAs(UnmanagedType.Interface)] IBatch StartBatch, [In, MarshalAs(UnmanagedType.Interface)] IDocument StartDoc);
        /// <summary>
        /// Both parameters are optional to C# callers: an omitted BatchIds goes across as null, and
        /// an omitted Incremental goes across as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void ApplyDocumentDefinitions([In, Optional, MarshalAs(UnmanagedType.Interface)] ILongsCollection BatchIds, [In, Optional, DefaultParameterValue(true)] bool Incremental);
        /// <summary>
        /// When RecognitionMode is omitted, C# passes RM_ReRecognizeMinimal, taken from
        /// DefaultParameterValue; an omitted BatchIds goes across as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Recognize([In, Optional, MarshalAs(UnmanagedType.Interface)] ILongsCollection BatchIds, [In, Optional, DefaultParameterValue(RecognitionModeEnum.RM_ReRecognizeMinimal)] RecognitionModeEnum RecognitionMode);
        /// <summary>
        /// Either argument may be omitted, and each omitted interface argument goes across as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Export([In, Optional, MarshalAs(UnmanagedType.Interface)] ILongsCollection BatchIds, [In, Optional, MarshalAs(UnmanagedType.Interface)] IExportParams ExportParams);
        /// <summary>
        /// Unlike the processing methods above, the batch collection is required here, and the call
        /// returns a verification session object for the caller to work with.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationSession StartVerification([In, MarshalAs(UnmanagedType.Interface)] ILongsCollection Batches);
        [DispId(13)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(14)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Errors and Warnings return engine string collections, not managed arrays, so items are
        /// read through that collection's own interface.
        /// </summary>
        [DispId(15)]
        IStringsCollection Errors { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(16)]
        IStringsCollection Warnings { [MethodImpl(MethodImplOptions.InternalCall), DispId(16)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void Close();
    }

}
