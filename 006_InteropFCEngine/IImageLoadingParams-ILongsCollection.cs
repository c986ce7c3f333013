#pragma warning disable 1591

namespace FCEngine
{
    /// <summary>
    /// The runtime never creates this type itself. A COM object reaches C# as a wrapper, and
    /// casting that wrapper to this interface queries for the IID in the Guid attribute, throwing
    /// InvalidCastException if the object lacks it. With no InterfaceType attribute the interface
    /// is dual, so its slots start after the three IUnknown and four IDispatch methods. TypeLibType
    /// 4288 is FDispatchable (4096) plus FNonExtensible (128) plus FDual (64), which every
    /// interface here except IImageSource also carries.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002012-0000-48FF-9197-57B7554849BA")]
    public interface IImageLoadingParams
    {
        /// <summary>
        /// Although its DispId is 20, this property is declared first, so its accessors take the
        /// first slots after IDispatch. The vtable follows declaration order, not DispId, so moving
        /// it or inserting a member above it would send every later call to the wrong native
        /// method. A bool crosses as a 16-bit VARIANT_BOOL, with true as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        bool UseVersion9Binarization { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(20)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(20)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// The enum crosses as its underlying integer, so any integer cast to RotationTypeEnum
        /// reaches the setter without a managed check. Any validation is left to the COM object,
        /// and a failing HRESULT from it is thrown as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        RotationTypeEnum ImageRotation
        {
            // With InternalCall on a ComImport interface the accessor has no managed body, and the
            // runtime marshals the call into the native slot. Because PreserveSig is absent, a
            // failure HRESULT becomes a thrown exception and the [out, retval] value becomes the
            // C# return value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
            // The In attribute marks the value as input only, so nothing is copied back to the
            // caller after the native setter returns.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// DispIds 1 to 12 number these settings for IDispatch callers. C# calls through this
        /// interface bind by vtable slot instead, so renaming the property in C# leaves the native
        /// target unchanged, while reordering it does not.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        bool MirrorImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(3)]
        bool InvertImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(4)]
        bool DiscardImageColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(5)]
        bool RemoveGarbage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        bool AutocorrectResolution
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(7)]
        bool DeleteOriginalImages
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The three CorrectSkewBy properties at DispIds 8, 9 and 10 are independent flags. Nothing
        /// in this interface ties them together, so any combination, including all true or all
        /// false, can be set from C#.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        bool CorrectSkewByBlackSquares
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        bool CorrectSkewByBlackSeparators
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(10)]
        bool CorrectSkewByText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The getter's BSTR is converted to a managed string, and the marshaler frees the native
        /// copy; a null BSTR arrives as null. Setting the property allocates a temporary BSTR for
        /// the call that is freed afterwards, and assigning null passes a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        string ProcessedImagesFolder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This property marshals the same way, one BSTR per call. No managed code checks that the
        /// string is a valid or existing path before it reaches the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        string InvalidImagesFolder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Passing a wrapper hands over its native pointer, and passing a managed class that
        /// implements this interface hands over a COM callable wrapper. Null passes a null pointer,
        /// and what happens then is up to the COM object. DispId 50 sits apart from the property
        /// range 1 to 20.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageLoadingParams From);
    }

    /// <summary>
    /// Like the other dual interfaces, its slots start after IDispatch: first ClipRegion's getter
    /// and setter, then StretchRatio's. The order of the attributes above differs from its
    /// neighbours but has no effect.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("90002059-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IImageModification
    {
        /// <summary>
        /// The getter returns the IRegion pointer wrapped in a runtime callable wrapper, or null
        /// for a null pointer. The wrapper keeps a COM reference until it is finalized or released
        /// with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        IRegion ClipRegion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The double passes unchanged as an 8-byte IEEE value. Values such as 1.0, 0, a negative
        /// number or NaN all reach the object as given, since nothing managed checks the range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        double StretchRatio
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }

    /// <summary>
    /// This interface has its own IID and does not derive from IImageLoadingParams, even though
    /// both declare rotation, mirroring and inversion settings. An object of one type can't be
    /// passed to the other's CopyFrom without a cast, and that cast queries for the other IID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002045-0000-48FF-9197-57B7554849BA")]
    public interface IImageProcessingParams
    {
        [System.Runtime.InteropServices.DispId(1)]
        RotationTypeEnum RotationType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(2)]
        bool MirrorHorizontal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(3)]
        bool Invert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// GarbageSize is a plain int, unlike the boolean RemoveGarbage on IImageLoadingParams.
        /// Zero or negative values pass to the object without a managed check.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        int GarbageSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(5)]
        bool RemoveTexture
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        bool ProhibitCorrectLocalSkew
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The source arrives by interface pointer at DispId 50 and nothing is returned, so any
        /// failure the object reports shows up only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImageProcessingParams From);
    }

    /// <summary>
    /// This interface exposes only methods, each taking its inputs as arguments and returning a
    /// result, so no state is set on it through properties. Its seven methods fill seven slots
    /// after IDispatch in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002070-0000-48FF-9197-57B7554849BA")]
    public interface IImageProcessingTools
    {
        /// <summary>
        /// The path becomes a temporary BSTR for the call, and the returned IImageFile pointer
        /// comes back wrapped. A failing HRESULT is thrown rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImageFile OpenImageFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// If the caller passes a managed class that implements IReadStream, the runtime wraps it
        /// in a COM callable wrapper, so native code can call back into that object during this
        /// method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImageFile OpenImageFileFromStream([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IReadStream stream);

        /// <summary>
        /// The image and region cross as interface pointers, then Color and Mode as their
        /// underlying integers. Because those two are distinct enum types, passing them in the
        /// wrong order fails to compile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImage FilterColor([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImage Image, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRegion Region, [System.Runtime.InteropServices.In] ColorToFilterEnum Color, [System.Runtime.InteropServices.In] FilterColorModeEnum Mode);

        /// <summary>
        /// The ILanguage argument has the same type that DetectOrientationByText takes, so one
        /// language object can serve both calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImage CorrectOrientationByText([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImage Image, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILanguage Language);

        /// <summary>
        /// The arguments are an image pointer, the mode as an integer, two VARIANT_BOOL flags and
        /// an int Threshold. InvertImage and UseColorInformation are both bool, so swapping them
        /// compiles and passes each value to the other parameter; named arguments such as
        /// InvertImage: true avoid this. Threshold is forwarded without a range check.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImage Binarize([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImage Image, [System.Runtime.InteropServices.In] BinarizationModeEnum Mode, [System.Runtime.InteropServices.In] bool InvertImage, [System.Runtime.InteropServices.In] bool UseColorInformation, [System.Runtime.InteropServices.In] int Threshold);

        /// <summary>
        /// This method returns a RotationTypeEnum instead of an image. RotateImageByRotationType
        /// takes the same enum type, so a value r returned here can be passed straight on, as in
        /// RotateImageByRotationType(image, r).
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RotationTypeEnum DetectOrientationByText([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImage Image, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILanguage Language);

        /// <summary>
        /// RotationType shares its enum type with ImageRotation on IImageLoadingParams and
        /// RotationType on IImageProcessingParams. One value can therefore move between those
        /// settings and this call without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IImage RotateImageByRotationType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IImage Image, [System.Runtime.InteropServices.In] RotationTypeEnum RotationType);
    }

    /// <summary>
    /// InterfaceType(1) is ComInterfaceType.InterfaceIsIUnknown, so this interface has no IDispatch
    /// part and no DispIds for late-bound callers. Its three methods occupy the slots right after
    /// QueryInterface, AddRef and Release. TypeLibType 384 is FOleAutomation (256) plus
    /// FNonExtensible (128), without FDispatchable or FDual.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("9000205B-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibType((short)384)]
    [System.Runtime.InteropServices.InterfaceType(1)]
    public interface IImageSource
    {
        /// <summary>
        /// The string is the native method's [out, retval] BSTR, converted to a managed string,
        /// with the native copy freed by the marshaler.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetName();

        /// <summary>
        /// Each call is a separate native call that returns an IImage pointer, and a null pointer
        /// arrives as a null reference.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IImage GetNextImage();

        /// <summary>
        /// This method returns an IFileAdapter through the same [out, retval] pattern. The two Next
        /// methods are separate slots, and nothing here declares a link between them.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IFileAdapter GetNextImageFile();
    }

    /// <summary>
    /// InternalName, LetterSet, LanguageCategory, DatatypeCategory and Type declare only a getter,
    /// so each takes a single slot. ExternalName has both accessors and takes two.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002035-0000-48FF-9197-57B7554849BA")]
    public interface ILanguage
    {
        /// <summary>
        /// No setter is declared, so assigning InternalName from C# is a compile error rather than
        /// a runtime failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string InternalName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// ExternalName is the only writable property of ILanguage. Its setter passes the string as
        /// a BSTR that is freed after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        string ExternalName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(3)]
        string LetterSet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(4)]
        LanguageCategoryEnum LanguageCategory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
        }

        [System.Runtime.InteropServices.DispId(5)]
        DatatypeCategoryEnum DatatypeCategory
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
        }

        [System.Runtime.InteropServices.DispId(6)]
        LanguageTypeEnum Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
        }

        /// <summary>
        /// This is a separate native call that returns an ISimpleLanguage pointer. It is not the
        /// same as casting the wrapper with as, which sends a QueryInterface for ISimpleLanguage's
        /// IID instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISimpleLanguage AsSimpleLanguage();

        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IGroupLanguage AsGroupLanguage();

        /// <summary>
        /// This CopyFrom uses DispId 50, the same as the CopyFrom on the two parameter interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILanguage From);
    }

    /// <summary>
    /// Every member except ExpirationDate is a read-only property, so this interface reports values
    /// and offers no way to change them from C#.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002073-0000-48FF-9197-57B7554849BA")]
    public interface ILicense
    {
        [System.Runtime.InteropServices.DispId(2)]
        bool IsActivated
        {
            // TypeLibFunc(64) is TypeLibFuncFlags.FHidden, which hides this getter from
            // type-library browsers. It remains callable from C#.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc(64)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }

        /// <summary>
        /// This and the other Available properties return raw int values with no enum type
        /// attached, so the caller decides how to read their bits or values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int AvailableTextTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }

        [System.Runtime.InteropServices.DispId(4)]
        int AvailableEngineModules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(4)]
            get;
        }

        [System.Runtime.InteropServices.DispId(5)]
        int AvailableExportFormats
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(5)]
            get;
        }

        [System.Runtime.InteropServices.DispId(6)]
        bool IsAbsoluteTimeLimitationUsed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(6)]
            get;
        }

        [System.Runtime.InteropServices.DispId(7)]
        bool IsRelativeTimeLimitationUsed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            get;
        }

        [System.Runtime.InteropServices.DispId(8)]
        LicenseCounterMeasuringUnitEnum CounterMeasureUnit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            get;
        }

        [System.Runtime.InteropServices.DispId(9)]
        LicenseLimitationPeriodEnum LimitationPeriod
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(9)]
            get;
        }

        [System.Runtime.InteropServices.DispId(10)]
        int UnitsPerPeriod
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(10)]
            get;
        }

        [System.Runtime.InteropServices.DispId(11)]
        int RemainingUnits
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(11)]
            get;
        }

        [System.Runtime.InteropServices.DispId(12)]
        int RelativeDays
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(12)]
            get;
        }

        /// <summary>
        /// Year, Month and Day are out parameters passed as pointers that the native method writes,
        /// and the bool is the [out, retval] VARIANT_BOOL. A failing HRESULT throws before the
        /// caller can read the three values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ExpirationDate(out int Year, out int Month, out int Day);

        /// <summary>
        /// The serial number comes back as a BSTR converted to a managed string; there is no
        /// setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        string SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(14)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(15)]
        int AvailableVisualComponents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(15)]
            get;
        }

        [System.Runtime.InteropServices.DispId(16)]
        int AllowedCoresCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(16)]
            get;
        }

        [System.Runtime.InteropServices.DispId(17)]
        int AvailableFlexiCaptureEngineModules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(17)]
            get;
        }
    }

    /// <summary>
    /// This collection has a read-only indexer, Count and an Item method. Unlike ILongsCollection,
    /// nothing here adds or removes entries.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90002074-0000-48FF-9197-57B7554849BA")]
    public interface ILicenseCollection
    {
        /// <summary>
        /// IndexerName("Element") compiles the indexer as a property named Element with accessor
        /// get_Element, while C# code still writes licenses[i]. DispId 0 is DISPID_VALUE, the
        /// default member for late-bound callers. The index is passed unchecked, and this
        /// declaration does not fix whether counting starts at 0 or 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.IndexerName("Element")]
        ILicense this[[System.Runtime.InteropServices.In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each read of Count is a native call. A loop written as i &lt; licenses.Count re-calls it
        /// on every pass unless the value is stored first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            get;
        }

        /// <summary>
        /// Item has the same parameter and return types as the indexer, but it is its own slot at
        /// DispId 3.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ILicense Item([System.Runtime.InteropServices.In] int Index);
    }

    /// <summary>
    /// This list is writable: the indexer has a setter, and Insert, Add, DeleteAt, DeleteAll and
    /// CopyFrom change its contents. Every element is a 32-bit int.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("90001001-0000-48FF-9197-57B7554849BA")]
    public interface ILongsCollection
    {
        /// <summary>
        /// Each list[i] = v is a separate COM call. Indexes are not range-checked in managed code,
        /// and a failing HRESULT from the object is thrown.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.IndexerName("Element")]
        int this[[System.Runtime.InteropServices.In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        [System.Runtime.InteropServices.DispId(1)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }

        /// <summary>
        /// Item returns the element as an int through [out, retval], a method form of the indexer's
        /// getter at DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Item([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Value comes before Index, the reverse of List&lt;T&gt;.Insert(index, item), and because
        /// both are int a swapped call still compiles. For example, Insert(5, 0) passes Value 5 and
        /// Index 0, while Insert(0, 5) passes Value 0 and Index 5.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Insert([System.Runtime.InteropServices.In] int Value, [System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Add takes only the value; this declaration doesn't fix where the element is placed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In] int Value);

        /// <summary>
        /// The index is forwarded as given, so any range check happens in the native object, and a
        /// failure arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAt([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// DeleteAll returns nothing, so callers who need to know how many elements it removed
        /// should read Count first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAll();

        /// <summary>
        /// This CopyFrom sits at DispId 7, not 50 as on the parameter and language interfaces, so
        /// code that looks members up by DispId must use 7 here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILongsCollection From);
    }
}

#pragma warning restore 1591
