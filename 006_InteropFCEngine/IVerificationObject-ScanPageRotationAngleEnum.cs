#pragma warning disable CS1591, CS0108, CS0169, CS0649

namespace FCEngine
{
    /// <summary>
    /// ComImport means the runtime builds a wrapper around a native object and never expects a
    /// managed implementation. The Guid is the interface ID used when querying the native object,
    /// so it must match the registered type library exactly. TypeLibType 4288 combines FDual,
    /// FNonExtensible and FDispatchable: the interface can be called both early-bound through its
    /// vtable and late-bound through IDispatch. With no InterfaceType attribute, the runtime treats
    /// it as dual, so declaration order defines vtable slots and members must not be reordered,
    /// inserted or removed.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("90002055-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IVerificationObject
    {
        /// <summary>
        /// DispId 1 is the dispatch ID late-bound callers use; it appears on both the property and
        /// its getter, and the two must agree. The property has no setter, so this side can only
        /// read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int ContextImage { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] get; }
        /// <summary>
        /// The Interface marshaling returns a COM interface pointer wrapped in a runtime callable
        /// wrapper, not a managed copy of the rectangle's values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        IRectangle ContextRect { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// BSTR marshaling converts the native string on each read; a null BSTR arrives as a null
        /// string, so callers should allow null as well as empty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string BatchName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string DocumentName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string PageName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string FieldName { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// State is the only member of this interface with a setter, so it is the one value a
        /// caller can write back to the native object. The enum crosses as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        VerificationObjectStateEnum State { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(7)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(7)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        VerificationObjectTypeEnum Type { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(8)] get; }
        /// <summary>
        /// This is a COM method call with DispId 9, not a managed cast, so what it returns for
        /// objects of other kinds is decided by the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IGroupVerificationObject AsGroupVerificationObject();
        /// <summary>
        /// Like the method above, this is a COM call returning a separate interface pointer. Its
        /// DispId 10 and its slot after DispId 9 must stay in this order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IContextVerificationObject AsContextVerificationObject();
    }

    /// <summary>
    /// A dual, dispatchable interface like IVerificationObject, so the same rules on slot order and
    /// matching the registered Guid apply.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("90002052-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IVerificationOptions
    {
        /// <summary>
        /// In COM interface methods, bool marshals by default as VARIANT_BOOL, where true is -1 and
        /// false is 0, not as a one-byte value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool VerifyBaseSymbols { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool VerifyExtraSymbols { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool VerifyFields { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// The getter and the setter both use BSTR marshaling; the setter's In attribute means the
        /// string is sent to the native side only and not copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string ExcludedSymbols { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Getting Options, calling NextWorkSet, reading Warnings and Errors and calling Close all go
    /// through this one native object. The DispIds run 1 to 6 in declaration order, matching the
    /// vtable order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9000200A-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IVerificationSession
    {
        /// <summary>
        /// Read-only here, but the returned options object has its own setters, so settings are
        /// changed through that interface and not through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        IVerificationOptions Options { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Returned as a plain 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int TotalProgressEstimation { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] get; }
        /// <summary>
        /// Each call crosses into the native object and returns a newly wrapped interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IVerificationWorkSet NextWorkSet();
        /// <summary>
        /// Warnings and Errors come back as separate string collections with DispIds 4 and 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        IStringsCollection Warnings { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        IStringsCollection Errors { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Close has no return value; failures from a void COM method still surface as exceptions
        /// raised from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Close();
    }

    /// <summary>
    /// Dual, dispatchable interface with only two methods; their slot order, NextGroup before
    /// Commit, must match the native type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("90002053-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IVerificationWorkSet
    {
        /// <summary>
        /// Each call returns a group as a wrapped COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IVerificationGroup NextGroup();
        /// <summary>
        /// Commit takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Commit();
    }

    /// <summary>
    /// InterfaceType 1 is InterfaceIsIUnknown, so this interface has no IDispatch support and
    /// late-bound callers cannot reach it. TypeLibType 384 combines FOleAutomation and
    /// FNonExtensible. Because calls go only through the vtable, declaration order alone decides
    /// which native method runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("90002072-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)384)]
    public interface IWorkProcessControl
    {
        /// <summary>
        /// The integer is passed by value; In is the default for a by-value int and here only
        /// states the direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPriorityClass([System.Runtime.InteropServices.In] int dwPriorityClass);
        /// <summary>
        /// Same shape as SetPriorityClass: one input integer, no DispId, and a fixed vtable slot
        /// after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetParentProcessId([System.Runtime.InteropServices.In] int ID);
    }

    /// <summary>
    /// Another IUnknown-only interface; its single method sits in the first slot after the IUnknown
    /// methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9000205E-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)384)]
    public interface IWriteStream
    {
        /// <summary>
        /// A byte array in a COM interface parameter marshals by default as a SAFEARRAY of bytes.
        /// In means the contents go to the native side only, so native changes are not copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Write([System.Runtime.InteropServices.In] byte[] data);
    }

    /// <summary>
    /// Dual, dispatchable interface of five read-write export settings, DispIds 1 to 5 in
    /// declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("9000202F-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)4288)]
    public interface IXMLExportParams
    {
        /// <summary>
        /// The enum crosses the boundary as its underlying 32-bit integer, so
        /// TextEncodingTypeEnum's numeric values must match the native ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        TextEncodingTypeEnum EncodingType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// The four bool settings below marshal as VARIANT_BOOL, the same as the flags on
        /// IVerificationOptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool ExportFieldTypes { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool MarkSuspiciousSymbols { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool ExportErrors { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool ExportFieldPosition { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In] set; }
    }

    /// <summary>
    /// Zero is ICT_BlackWhite, so a default-initialized value of this enum reads as black and
    /// white.
    /// </summary>
    public enum ImageColorTypeEnum
    {
        ICT_BlackWhite = 0,
        ICT_Gray = 1,
        ICT_Color = 2,
    }

    /// <summary>
    /// This enum shares the ICT_ prefix with ImageColorTypeEnum, and their numbers overlap:
    /// ICT_Color and ICT_Jpeg are both 2. A cast between the two compiles silently and yields the
    /// other meaning.
    /// </summary>
    public enum ImageCompressionTypeEnum
    {
        ICT_TORLATIXLossless = 0,
        ICT_Lzw = 1,
        ICT_Jpeg = 2,
        ICT_PackBits = 3,
        ICT_Png = 4,
        ICT_Uncompressed = 5,
        ICT_Zip = 6,
        ICT_CcittGroup4 = 7,
        ICT_CcittGroup3 = 8,
    }

    /// <summary>
    /// Values 0 to 3 are contiguous; only IFAR_FilePerImage is the default, zero value.
    /// </summary>
    public enum ImageFileAssemblingRuleEnum
    {
        IFAR_FilePerImage = 0,
        IFAR_FilePerDocument = 1,
        IFAR_SingleFile = 2,
        IFAR_Embed = 3,
    }

    /// <summary>
    /// IFF_UnknownFormat is 0 and is therefore default(ImageFileFormatEnum), so an unset field
    /// reads as unknown format rather than as any real format.
    /// </summary>
    public enum ImageFileFormatEnum
    {
        IFF_UnknownFormat = 0,
        IFF_Bmp = 1,
        IFF_Dcx = 2,
        IFF_Jpg = 3,
        IFF_J2k = 4,
        IFF_JBIG2 = 5,
        IFF_Pcx = 6,
        IFF_Pdf = 7,
        IFF_Png = 8,
        IFF_Tif = 9,
        IFF_Gif = 10,
        IFF_DjVu = 11,
    }

    /// <summary>
    /// The rotation members here are numbered 0 to 2, while RotationTypeEnum starts its rotations
    /// at 1. Casting RT_Clockwise (1) to this enum gives IT_RotateUpsideDown, and RT_Upsidedown (3)
    /// gives IT_Despeckle, so convert between them by name.
    /// </summary>
    public enum ImageTransformationEnum
    {
        IT_RotateClockwise = 0,
        IT_RotateUpsideDown = 1,
        IT_RotateCounterclockwise = 2,
        IT_Despeckle = 3,
        IT_Invert = 4,
        IT_FlipHorizontalAxis = 5,
        IT_FlipVerticalAxis = 6,
    }

    /// <summary>
    /// Shares the IT_ prefix with ImageTransformationEnum; IT_Base and IT_RotateClockwise are both
    /// 0.
    /// </summary>
    public enum ImageTypeEnum
    {
        IT_Base = 0,
        IT_Deskewed = 1,
        IT_Preview = 2,
    }

    /// <summary>
    /// A ComImport class whose Guid is the class ID, so calling new on it asks COM to create the
    /// registered native class rather than running managed code. ClassInterfaceType.None exposes no
    /// generated class interface, and calls go through the interfaces it lists. TypeLibType 2 is
    /// FCanCreate. Each member is extern and is forwarded by the runtime.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("90003003-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)2)]
    public class InprocLoaderClass : FCEngine.IEngineLoader, FCEngine.InprocLoader
    {
        /// <summary>
        /// Read-write string property with BSTR marshaling both ways. Load and LoadEx also take an
        /// AppDataPath argument, but the shown code does not link the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern string AppDataPath { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Same BSTR marshaling as AppDataPath, under DispId 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string CustomerProjectId { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// A string property with DispId 6 and the same BSTR get and set marshaling as the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern string LicensePassword { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispId 7 ends the property range; the methods use 1 to 3 and 8.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern string LicensePath { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Returns the engine as a wrapped interface pointer under DispId 8; this class itself does
        /// not show how the engine is created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FCEngine.IEngine GetEngine();
        /// <summary>
        /// Both strings are passed as BSTRs and only sent to the native side; the engine comes back
        /// as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FCEngine.IEngine Load([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNumber, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AppDataPath);
        /// <summary>
        /// Unload takes no arguments and returns nothing; the runtime raises an exception if the
        /// native call reports a failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Unload();
        /// <summary>
        /// TypeLibFunc 64 is FHidden, so type browsers hide this method. It takes four BSTR inputs,
        /// two named Reserved1 and Reserved2, between the serial number and the application data
        /// path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)64)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FCEngine.IEngine LoadEx([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNumber, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Reserved1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Reserved2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AppDataPath);
    }

    /// <summary>
    /// Values 0 to 5 are contiguous, with LC_UserDefinedLanguage as the zero default.
    /// </summary>
    public enum LanguageCategoryEnum
    {
        LC_UserDefinedLanguage = 0,
        LC_CoreLanguage = 1,
        LC_AdditionalLanguage = 2,
        LC_ConstructedLanguage = 3,
        LC_FormalLanguage = 4,
        LC_DataType = 5,
    }

    /// <summary>
    /// Values run from 0 to 78 without a break, then skip ahead with several gaps. New members
    /// cannot be added by incrementing; each needs its exact native number. LI_Null is 0 and is the
    /// default value.
    /// </summary>
    public enum LanguageIdEnum
    {
        LI_Null = 0,
        LI_EnglishUnitedStates = 1,
        LI_EnglishUnitedKingdom = 2,
        LI_EnglishAustralian = 3,
        LI_EnglishCanadian = 4,
        LI_EnglishNewZealand = 5,
        LI_EnglishIreland = 6,
        LI_EnglishSouthAfrica = 7,
        LI_EnglishJamaica = 8,
        LI_EnglishCaribbean = 9,
        LI_EnglishBelize = 10,
        LI_EnglishTrinidad = 11,
        LI_Bulgarian = 12,
        LI_Czech = 13,
        LI_Danish = 14,
        LI_GermanStandard = 15,
        LI_GermanSwiss = 16,
        LI_GermanAustrian = 17,
        LI_GermanLuxembourg = 18,
        LI_GermanLiechtenstein = 19,
        LI_Greek = 20,
        LI_SpanishTraditionalSort = 21,
        LI_SpanishMexican = 22,
        LI_SpanishModernSort = 23,
        LI_SpanishGuatemala = 24,
        LI_SpanishCostaRica = 25,
        LI_SpanishPanama = 26,
        LI_SpanishDominicanRepublic = 27,
        LI_SpanishVenezuela = 28,
        LI_SpanishColombia = 29,
        LI_SpanishPeru = 30,
        LI_SpanishArgentina = 31,
        LI_SpanishEcuador = 32,
        LI_SpanishChile = 33,
        LI_SpanishUruguay = 34,
        LI_SpanishParaguay = 35,
        LI_SpanishBolivia = 36,
        LI_SpanishElSalvador = 37,
        LI_SpanishHonduras = 38,
        LI_SpanishNicaragua = 39,
        LI_SpanishPuertoRico = 40,
        LI_Finnish = 41,
        LI_FrenchStandard = 42,
        LI_FrenchBelgian = 43,
        LI_FrenchCanadian = 44,
        LI_FrenchSwiss = 45,
        LI_FrenchLuxembourg = 46,
        LI_Hungarian = 47,
        LI_Icelandic = 48,
        LI_ItalianStandard = 49,
        LI_ItalianSwiss = 50,
        LI_DutchStandard = 51,
        LI_DutchBelgian = 52,
        LI_NorwegianBokmal = 53,
        LI_NorwegianNynorsk = 54,
        LI_Polish = 55,
        LI_PortugueseBrazilian = 56,
        LI_PortugueseStandard = 57,
        LI_Romanian = 58,
        LI_Russian = 59,
        LI_Croatian = 60,
        LI_SerbianLatin = 61,
        LI_SerbianCyrillic = 62,
        LI_Slovak = 63,
        LI_Swedish = 64,
        LI_SwedishFinland = 65,
        LI_Turkish = 66,
        LI_Slovenian = 67,
        LI_Afrikaans = 68,
        LI_Albanian = 69,
        LI_Basque = 70,
        LI_Belarusian = 71,
        LI_Catalan = 72,
        LI_Estonian = 73,
        LI_Faeroese = 74,
        LI_Indonesian = 75,
        LI_Latvian = 76,
        LI_Lithuanian = 77,
        LI_Ukrainian = 78,
        /// <summary>
        /// Numbering jumps from 78 to 95 here, so the values 79 to 94 belong to no member of this
        /// enum.
        /// </summary>
        LI_Japanese = 95,
        LI_Korean = 96,
        LI_KoreanJohab = 97,
        LI_ChinesePRC = 98,
        LI_ChineseSingapore = 99,
        LI_Thai = 100,
        LI_ChineseTaiwan = 101,
        LI_ChineseHongKong = 102,
        /// <summary>
        /// Value 103 is skipped between LI_ChineseHongKong (102) and LI_Hebrew (104).
        /// </summary>
        LI_Hebrew = 104,
        LI_Macedonian = 105,
        LI_Swahili = 106,
        LI_Tatar = 107,
        LI_Irish = 108,
        LI_Tagalog = 109,
        /// <summary>
        /// LI_User takes 110 inside the run of named languages, so ordering by value does not
        /// separate it from them.
        /// </summary>
        LI_User = 110,
        LI_MalayMalaysian = 111,
        LI_MalayBruneiDarussalam = 112,
        LI_Maori = 113,
        LI_RomanianMoldavia = 114,
        LI_RhaetoRomanic = 115,
        LI_Breton = 116,
        LI_Esperanto = 117,
        LI_Fijian = 118,
        LI_Hawaiian = 119,
        LI_Latin = 120,
        LI_Provencal = 121,
        LI_Samoan = 122,
        LI_Welsh = 123,
        LI_Chechen = 124,
        /// <summary>
        /// Value 125 is skipped; from here the gaps grow larger, such as 136, 139 to 140 and 147 to
        /// 152.
        /// </summary>
        LI_CrimeanTatar = 126,
        LI_Mongol = 127,
        LI_Ossetic = 128,
        LI_Kabardian = 129,
        LI_Yiddish = 130,
        LI_ArmenianEastern = 131,
        LI_ArmenianWestern = 132,
        LI_ArmenianGrabar = 133,
        LI_GermanNewSpelling = 134,
        LI_RussianOldSpelling = 135,
        LI_AzeriCyrillic = 137,
        LI_AzeriLatin = 138,
        LI_ChineseMacau = 141,
        LI_EnglishPhilippines = 142,
        LI_EnglishZimbabwe = 143,
        LI_FrenchMonaco = 145,
        LI_GaelicScottish = 146,
        LI_Kazakh = 153,
        LI_Lappish = 157,
        LI_LithuanianClassic = 158,
        LI_Maltese = 160,
        LI_RussianMoldavia = 167,
        LI_Sorbian = 170,
        LI_Tswana = 176,
        LI_UzbekCyrillic = 179,
        LI_UzbekLatin = 180,
        LI_Xhosa = 182,
        LI_Zulu = 183,
        LI_Abkhaz = 185,
        LI_Adyghe = 186,
        LI_Awar = 187,
        LI_Agul = 188,
        LI_Altaic = 189,
        LI_Aymara = 190,
        LI_Bashkir = 191,
        LI_Bemba = 192,
        LI_Blackfoot = 193,
        LI_Bugotu = 194,
        LI_Buryat = 195,
        LI_Chamorro = 196,
        LI_Chukcha = 197,
        LI_Chuvash = 198,
        LI_Corsican = 199,
        LI_Crow = 200,
        LI_Dargwa = 201,
        LI_Dungan = 202,
        LI_EskimoCyrillic = 203,
        LI_Even = 204,
        LI_Evenki = 205,
        LI_Frisian = 206,
        LI_Friulian = 207,
        LI_Gagauz = 208,
        LI_Galician = 209,
        LI_Ganda = 210,
        LI_EskimoLatin = 211,
        LI_Guarani = 212,
        LI_Hani = 213,
        LI_Ido = 214,
        LI_Ingush = 215,
        LI_Interlingua = 216,
        LI_Kalmyk = 217,
        LI_Karakalpak = 218,
        LI_KarachayBalkar = 219,
        LI_Kasub = 220,
        LI_Kawa = 221,
        LI_Khakas = 222,
        LI_Khanty = 223,
        LI_Kikuyu = 224,
        LI_Kirgiz = 225,
        LI_Kongo = 228,
        LI_Koryak = 229,
        LI_Kpelle = 230,
        LI_Kumyk = 231,
        LI_Kurdish = 232,
        LI_Lak = 234,
        LI_Lezgin = 235,
        LI_Luba = 236,
        LI_Malagasy = 237,
        LI_Malinke = 238,
        LI_Mansi = 239,
        LI_Mari = 240,
        LI_Maya = 241,
        LI_Miao = 242,
        LI_Minankabaw = 243,
        LI_Mohawk = 244,
        LI_Mordvin = 245,
        LI_Nahuatl = 246,
        LI_Nenets = 248,
        LI_Nivkh = 249,
        LI_Nogay = 250,
        LI_Nyanja = 251,
        LI_Occidental = 252,
        LI_Ojibway = 253,
        LI_Papiamento = 255,
        LI_PidginEnglish = 256,
        LI_Quechua = 257,
        LI_Romany = 258,
        LI_Ruanda = 259,
        LI_Rundi = 260,
        LI_Selkup = 261,
        LI_Shona = 262,
        LI_Sioux = 263,
        LI_Somali = 264,
        LI_Sotho = 265,
        LI_Sunda = 266,
        LI_Swazi = 267,
        LI_Tabassaran = 268,
        LI_Tajik = 269,
        LI_Tahitian = 270,
        LI_Tinpo = 271,
        LI_Tongan = 272,
        LI_Tun = 273,
        LI_Turkmen = 274,
        LI_Tuvin = 275,
        LI_Udmurt = 276,
        LI_UighurCyrillic = 277,
        LI_Visayan = 278,
        LI_Wolof = 279,
        LI_Yakut = 280,
        LI_Zapotec = 281,
        LI_Hausa = 282,
        /// <summary>
        /// Values 283 and 284 are skipped before this member.
        /// </summary>
        LI_OldEnglish = 285,
        LI_OldGerman = 286,
        LI_OldFrench = 287,
        LI_OldItalian = 288,
        LI_OldSpanish = 289,
        LI_EnglishLaw = 290,
        LI_GermanLaw = 291,
        LI_GermanNewSpellingLaw = 292,
        LI_EnglishMedical = 293,
        LI_GermanMedical = 294,
        LI_GermanNewSpellingMedical = 295,
        /// <summary>
        /// LI_UighurLatin, 296, is the highest value in the enum.
        /// </summary>
        LI_UighurLatin = 296,
    }

    /// <summary>
    /// Six contiguous values starting at LLS_Alphabet as 0.
    /// </summary>
    public enum LanguageLetterSetEnum
    {
        LLS_Alphabet = 0,
        LLS_Prefixes = 1,
        LLS_Suffixes = 2,
        LLS_IgnorableLetters = 3,
        LLS_SubscriptAlphabet = 4,
        LLS_SuperscriptAlphabet = 5,
    }

    /// <summary>
    /// Shares the LT_ prefix with LockTypeEnum, where LT_Read is also 1, so a cast between the two
    /// maps LT_Group to LT_Read.
    /// </summary>
    public enum LanguageTypeEnum
    {
        LT_Simple = 0,
        LT_Group = 1,
    }

    /// <summary>
    /// Two values, with pages as the zero default.
    /// </summary>
    public enum LicenseCounterMeasuringUnitEnum
    {
        LCM_Pages = 0,
        LCM_Characters = 1,
    }

    /// <summary>
    /// LLP_Infinite is the highest value, 5, after the five bounded periods.
    /// </summary>
    public enum LicenseLimitationPeriodEnum
    {
        LLP_Hour = 0,
        LLP_Day = 1,
        LLP_Week = 2,
        LLP_Month = 3,
        LLP_Year = 4,
        LLP_Infinite = 5,
    }

    /// <summary>
    /// LT_None is 0, so a default-initialized lock type means no lock.
    /// </summary>
    public enum LockTypeEnum
    {
        LT_None = 0,
        LT_Read = 1,
        LT_ReadWrite = 2,
    }

    /// <summary>
    /// Values are not contiguous: 4, 7 to 14 and 18 to 26 have no member. A new member needs its
    /// exact native number.
    /// </summary>
    public enum MessagesLanguageEnum
    {
        ML_English = 0,
        ML_Russian = 1,
        ML_German = 2,
        ML_French = 3,
        ML_Spanish = 5,
        ML_Italian = 6,
        ML_Polish = 15,
        ML_Czech = 16,
        ML_Hungarian = 17,
        ML_PortugueseBrazilian = 27,
    }

    /// <summary>
    /// PT_Unknown is the zero default. The member names are used exactly as the native library
    /// spells them.
    /// </summary>
    public enum PageTypeEnum
    {
        PT_Unknown = 0,
        PT_Delimeter = 1,
        PT_MeetsDocumentDefinition = 2,
        PT_Attachment = 3,
    }

    /// <summary>
    /// PG_NotGroupPages is 0, so an unset grouping value means pages are not grouped.
    /// </summary>
    public enum PagesGroupingEnum
    {
        PG_NotGroupPages = 0,
        PG_GroupPagesByPagesCount = 1,
        PG_GroupPagesByOriginFile = 2,
        PG_GroupPagesByEmptyPageDelimiters = 3,
        PG_GroupPagesByBarcode = 4,
    }

    /// <summary>
    /// No member stands for no error; the zero default is PET_ImageFileNotFound, so a
    /// zero-initialized value reads as that error.
    /// </summary>
    public enum ProcessingErrorTypeEnum
    {
        PET_ImageFileNotFound = 0,
        PET_ImageFileAccessDenied = 1,
        PET_ImageFileBadFormat = 2,
        PET_WaitingForMoreImages = 3,
    }

    /// <summary>
    /// The zero default is RM_ReApplyDocumentDefinitions, not either of the re-recognition modes.
    /// </summary>
    public enum RecognitionModeEnum
    {
        RM_ReApplyDocumentDefinitions = 0,
        RM_ReRecognizeAll = 1,
        RM_ReRecognizeMinimal = 2,
    }

    /// <summary>
    /// RT_NoRotation is 0 and the three rotations are 1 to 3, numbered differently from
    /// ImageTransformationEnum.
    /// </summary>
    public enum RotationTypeEnum
    {
        RT_NoRotation = 0,
        RT_Clockwise = 1,
        RT_Counterclockwise = 2,
        RT_Upsidedown = 3,
    }

    /// <summary>
    /// Numbered the same as RuleSeverityEnum, 0 for the error and 1 for the warning, so the two
    /// line up value for value even though they are separate types.
    /// </summary>
    public enum RuleErrorSeverityEnum
    {
        RES_CriticalError = 0,
        RES_Warning = 1,
    }

    /// <summary>
    /// The error is 0 and therefore the default for this enum.
    /// </summary>
    public enum RuleSeverityEnum
    {
        RS_Error = 0,
        RS_Warning = 1,
    }

    /// <summary>
    /// SBC_Fine is 0 here, while SOIT_Fine in ScanOptionsInterfaceTypeEnum is 2, so a name-like
    /// match does not mean a matching value.
    /// </summary>
    public enum ScanBrightnessControlEnum
    {
        SBC_Fine = 0,
        SBC_Scanner = 1,
        SBC_Manual = 2,
    }

    /// <summary>
    /// A ComImport COM class created with new. ComSourceInterfaces lists two event source
    /// interfaces separated by null characters, with a double null ending the list. Implementing
    /// the two _Event interfaces lets .NET event handlers attach to the native events through COM
    /// connection points.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("FCEngine.DIScanManagerEvents\0FCEngine.IScanManagerEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("90003002-0000-48FF-9197-57B7554849BA")]
    public class ScanManagerClass : FCEngine.IScanManager, FCEngine.ScanManager, FCEngine.DIScanManagerEvents_Event, FCEngine.IScanManagerEvents_Event
    {
        /// <summary>
        /// Read-only collection of scan source names; a name from it is the string the other
        /// members take as ScanSource.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        public virtual extern FCEngine.IStringsCollection ScanSources { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// A COM property that takes an argument cannot be declared as a named property in C#, so
        /// the getter appears as this SpecialName method, called directly with the source name. It
        /// shares DispId 2 with the setter below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern FCEngine.IScanSourceSettings get_ScanSourceSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource);
        /// <summary>
        /// Setter half of the same indexed property: the source name and the settings interface
        /// pointer are both sent to the native side only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ScanSourceSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IScanSourceSettings Settings);
        /// <summary>
        /// Read-write enum property under DispId 4; the enum crosses as an integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        public virtual extern FCEngine.ScanOptionsInterfaceTypeEnum ScanOptionsInterfaceType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        /// <summary>
        /// Both strings are sent as BSTRs and the bool as VARIANT_BOOL; the result is a string
        /// collection returned as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FCEngine.IStringsCollection Scan([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestinationFolder, [System.Runtime.InteropServices.In] bool ScanMultiplePages);
    }

    /// <summary>
    /// SOIT_None is 0, so an unset value means no scan options interface.
    /// </summary>
    public enum ScanOptionsInterfaceTypeEnum
    {
        SOIT_None = 0,
        SOIT_Twain = 1,
        SOIT_Fine = 2,
    }

    /// <summary>
    /// Values are quarter-turn counts, not degrees: the value is the angle divided by 90, so 270
    /// degrees is 270 / 90 = 3. Passing a degree number such as 90 through a cast gives a value
    /// outside this enum.
    /// </summary>
    public enum ScanPageRotationAngleEnum
    {
        SPRA_Rotation0 = 0,
        SPRA_Rotation90 = 1,
        SPRA_Rotation180 = 2,
        SPRA_Rotation270 = 3,
    }
}
