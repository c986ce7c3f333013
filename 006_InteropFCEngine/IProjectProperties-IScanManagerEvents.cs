/*
 * Declares managed views of COM interfaces: project settings, a byte read stream, recognition
 * parameters, rectangles and regions, rules and their errors, and a scan manager with its event
 * interface and matching delegates. No type here has a managed body. Every member call goes
 * through the runtime to the COM object behind the reference. Strings cross as BSTRs and object
 * arguments as interface pointers. No member is marked PreserveSig, so a failing HRESULT from the
 * object surfaces as an exception and the declared return type is the method's real result. Scan
 * events are described by IScanManagerEvents, and each of its two methods has a delegate with the
 * same signature.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Project-wide settings exposed as properties. The getter and setter of each property share
    /// one DispId, so a late-bound caller sees a single property per id. Early-bound calls use
    /// slots in declaration order, so members must not be reordered, added or removed unless the
    /// COM object's interface changes the same way.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002008-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IProjectProperties {
        
        /// <summary>
        /// Only a getter is declared, so assigning the path from managed code will not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        string DocumentDefinitionsPath {
            // The BSTR result is converted to a managed string by the marshaller, and the caller
            // has nothing to free.
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write flag at DispId 0x3; the ids in this interface are 0x1 and then 0x3 through
        /// 0x7, and they must match the object's ids rather than run without gaps.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        bool DeleteEmptyPages {
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute on the value makes it input only, so nothing is marshaled back from
            // the setter.
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors marshal the value as an interface pointer. The setter therefore takes any
        /// object the runtime can expose as IImageLoadingParams.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        IImageLoadingParams ImageLoadingParams {
            [System.Runtime.InteropServices.DispIdAttribute(0x4)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Follows the same pattern as ImageLoadingParams, under DispId 0x5. Both directions pass
        /// an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x5)]
        IImageGroupingParams ImageGroupingParams {
            [System.Runtime.InteropServices.DispIdAttribute(0x5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same pattern again, under DispId 0x6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6)]
        IExportParams ExportParams {
            [System.Runtime.InteropServices.DispIdAttribute(0x6)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter exists, so the profiles object can be obtained and used through this
        /// interface but not replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x7)]
        IHotFolderProfiles HotFolderProfiles {
            [System.Runtime.InteropServices.DispIdAttribute(0x7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Declared without DispIds, so every call goes by slot: Read first, then Close. Keeping that
    /// declaration order is required for calls to reach the right method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9000205D-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(384)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
    public interface IReadStream {
        
        /// <summary>
        /// The array is an out parameter, so the callee supplies it and the caller passes no
        /// buffer. Count is input only. The int result is the method's own return value, not an
        /// HRESULT, because failures already become exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Read(out byte[] data, [System.Runtime.InteropServices.InAttribute()] int Count);
        
        /// <summary>
        /// Takes nothing and returns nothing. A failure reported by the object is thrown as an
        /// exception like any other call here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close();
    }
    
    /// <summary>
    /// Parameters for one block. Type reports a BlockTypeEnum value, and there are eight As...
    /// methods, each returning a differently typed interface. Type lets a caller choose which As...
    /// method to call.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9000203C-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRecognitionParams {
        
        /// <summary>
        /// Read-only; the enum crosses the boundary as its underlying integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        BlockTypeEnum Type {
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsReference and IsIdentifier are separate booleans with their own DispIds, 0x2 and 0x3.
        /// Nothing in this declaration links them, so each can be set on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        bool IsReference {
            [System.Runtime.InteropServices.DispIdAttribute(0x2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A bool parameter on a COM interface marshals by default as VARIANT_BOOL, so the
            // setter sends that form.
            [System.Runtime.InteropServices.DispIdAttribute(0x2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        bool IsIdentifier {
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each As... method takes no arguments and returns an interface pointer wrapped as the
        /// named managed interface. Their DispIds run from 0x4 to 0xB in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ITextRecognitionParams AsTextParams();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStaticTextRecognitionParams AsStaticTextParams();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IBarcodeRecognitionParams AsBarcodeParams();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICheckmarkRecognitionParams AsCheckmarkParams();
        
        /// <summary>
        /// Groups of checkmarks have their own view at DispId 0x8, separate from the
        /// single-checkmark view at 0x7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ICheckmarkGroupRecognitionParams AsCheckmarkGroupParams();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPictureRecognitionParams AsPictureParams();
        
        [System.Runtime.InteropServices.DispIdAttribute(0xA)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IAnchorRecognitionParams AsAnchorParams();
        
        /// <summary>
        /// Last of the eight conversions, at DispId 0xB.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xB)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISeparatorRecognitionParams AsSeparatorParams();
    }
    
    /// <summary>
    /// Four integer edges, each with its own getter and setter, so setting a whole rectangle takes
    /// four separate calls. Nothing declared here relates one edge to another.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90001002-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRectangle {
        
        /// <summary>
        /// Left, Top, Right and Bottom use DispIds 0x1 to 0x4 in that order. It is the same edge
        /// order that IRegion's rectangle methods take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        int Left {
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        int Top {
            [System.Runtime.InteropServices.DispIdAttribute(0x2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        int Right {
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        int Bottom {
            [System.Runtime.InteropServices.DispIdAttribute(0x4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
    
    /// <summary>
    /// A single method with no DispIds. The reference string goes in as a BSTR and the result comes
    /// back as an interface pointer. A failing HRESULT becomes an exception instead of a result.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002063-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(384)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
    public interface IReferenceManager {
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IFileAdapter ResolveReference([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileReference);
    }
    
    /// <summary>
    /// A collection of rectangles. AddRect adds to it and MakeEmpty clears it. It is read back by
    /// index, copied from another region, saved to and loaded from a path or memory, and tested
    /// against regions, rectangles and points.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002024-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRegion {
        
        /// <summary>
        /// Edges are four separate ints in Left, Top, Right, Bottom order. IsRectInRegion and
        /// HasIntersectionWithRect use the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRect([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int Right, [System.Runtime.InteropServices.InAttribute()] int Bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MakeEmpty();
        
        /// <summary>
        /// Read-only. Together with the indexer and the three get_ methods below, it lets a caller
        /// walk the stored entries by index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(0x4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// C# allows one indexer per type and has no named indexed properties. The indexed property
        /// at DispId 0x5 is therefore the indexer. IndexerName makes its compiled accessor
        /// get_Left, and from C# it is written region[i].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Left")]
        [System.Runtime.InteropServices.DispIdAttribute(0x5)]
        int this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0x5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SpecialName marks this in metadata as an indexed-property accessor, although C# treats
        /// it as an ordinary method called as region.get_Top(i). Reading entry i takes region[i],
        /// get_Top(i), get_Right(i) and get_Bottom(i) with the same i.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_Top([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Indexed accessor at DispId 0x7, called the same way as get_Top with the same Index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x7)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_Right([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Fourth indexed accessor, at DispId 0x8. With the other three it gives all four edges of
        /// one entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x8)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_Bottom([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// The source region is passed In as an interface pointer. Calling CopyFrom with the region
        /// itself is not ruled out by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IRegion From);
        
        /// <summary>
        /// SaveToFile and LoadFromFile each take only a path, passed as a BSTR, so this interface
        /// has no format or option arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xA)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveToFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Path);
        
        [System.Runtime.InteropServices.DispIdAttribute(0xB)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadFromFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Path);
        
        /// <summary>
        /// Returns a plain 32-bit int. LoadFromMemory's parameter, named HGlobal, is also a plain
        /// 32-bit int, so the memory crosses this interface as that number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xC)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveToMemory();
        
        [System.Runtime.InteropServices.DispIdAttribute(0xD)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadFromMemory([System.Runtime.InteropServices.InAttribute()] int HGlobal);
        
        /// <summary>
        /// The other region arrives as an interface pointer, and the bool result is marshaled from
        /// VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xE)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsEqual([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IRegion Region);
        
        /// <summary>
        /// Read-only; it has no setter, so MakeEmpty is the member that empties a region.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xF)]
        bool IsEmpty {
            [System.Runtime.InteropServices.DispIdAttribute(0xF)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Containment and intersection tests come in three forms: against a region, against four
        /// rectangle edges, and against a point. Each returns a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsRegionInRegion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IRegion Region);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsRectInRegion([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int Right, [System.Runtime.InteropServices.InAttribute()] int Bottom);
        
        /// <summary>
        /// X and Y are two separate In ints, in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsPointInRegion([System.Runtime.InteropServices.InAttribute()] int X, [System.Runtime.InteropServices.InAttribute()] int Y);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool HasIntersectionWithRegion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.InAttribute()] IRegion Region);
        
        /// <summary>
        /// The rectangle edges use the same Left, Top, Right, Bottom order as AddRect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool HasIntersectionWithRect([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int Right, [System.Runtime.InteropServices.InAttribute()] int Bottom);
    }
    
    /// <summary>
    /// Exposes only a read-only Name. An IRule is reached through IRuleError.Rule.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002020-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRule {
        
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// One rule error, all read-only: the message Text, its Severity, a format-error flag, the
    /// Rule, a field to focus, a field collection and a context field. DispId 0x4 is not used, so
    /// Rule sits at 0x5, and the ids must match the object's.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9000201F-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRuleError {
        
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        string Text {
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        RuleErrorSeverityEnum Severity {
            [System.Runtime.InteropServices.DispIdAttribute(0x2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only bool, marshaled from VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        bool IsFormatError {
            [System.Runtime.InteropServices.DispIdAttribute(0x3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the rule as an interface pointer, giving access to its Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x5)]
        IRule Rule {
            [System.Runtime.InteropServices.DispIdAttribute(0x5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// FieldToFocus and Context are both a single IField, and Fields is an IFields collection.
        /// They sit at DispIds 0x6, 0x8 and 0x7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6)]
        IField FieldToFocus {
            [System.Runtime.InteropServices.DispIdAttribute(0x6)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x7)]
        IFields Fields {
            [System.Runtime.InteropServices.DispIdAttribute(0x7)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x8)]
        IField Context {
            [System.Runtime.InteropServices.DispIdAttribute(0x8)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// An indexed collection. Count gives the number of entries and Item(Index) returns one
    /// IRuleError. Item is an ordinary method rather than an indexer, so it is called as
    /// errors.Item(i).
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002014-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IRuleErrors {
        
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        int Count {
            [System.Runtime.InteropServices.DispIdAttribute(0x1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Index is an In int and the element comes back as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IRuleError Item([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// ScanSources lists the scan sources. Settings are read and written per source name.
    /// ScanOptionsInterfaceType holds an enum option, and Scan runs a scan and returns a string
    /// collection. DispIds run 0x1, 0x2, 0x2, 0x4, 0x3, out of step with declaration order. Slots
    /// follow declaration order, so this sequence must stay exactly as written.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90002065-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IScanManager {
        
        /// <summary>
        /// Only a getter is declared, so the collection comes back as an interface pointer and
        /// cannot be replaced through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        FCEngine.IStringsCollection ScanSources { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// An indexed property keyed by a string. C# has no named indexed properties, so its getter
        /// and setter appear as get_/set_ methods that share DispId 0x2 and are marked SpecialName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        FCEngine.IScanSourceSettings get_ScanSourceSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource);
        /// <summary>
        /// The setter half takes the source name first and then the settings object, both input
        /// only. It is called as manager.set_ScanSourceSettings(name, settings).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_ScanSourceSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FCEngine.IScanSourceSettings Settings);
        /// <summary>
        /// A read-write enum property at DispId 0x4, declared before Scan even though Scan has the
        /// lower id, 0x3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        FCEngine.ScanOptionsInterfaceTypeEnum ScanOptionsInterfaceType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        /// <summary>
        /// ScanSource and DestinationFolder are BSTRs, and ScanMultiplePages is a bool passed In. A
        /// caller gets either the returned string collection or an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IStringsCollection Scan([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScanSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DestinationFolder, [System.Runtime.InteropServices.InAttribute()] bool ScanMultiplePages);
    }
    
    /// <summary>
    /// Same parameters as IScanManagerEvents.NewImage, so a managed handler can stand for that
    /// method. ComVisible(false) hides the delegate from COM. CancelScanning is ref with both In
    /// and Out, so the handler sees the incoming value and whatever it leaves there is passed back.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IScanManagerEvents_NewImageEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string scannedImage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool CancelScanning);

    /// <summary>
    /// The two scan event methods, declared without DispIds. An implementation is called by slot,
    /// NewImage first and then ScanStopped, so that order must be kept.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
    [System.Runtime.InteropServices.GuidAttribute("90002067-0000-48FF-9197-57B7554849BA")]
    public interface IScanManagerEvents {
        
        /// <summary>
        /// scannedImage arrives as a BSTR. CancelScanning travels both ways, so the caller sees any
        /// value the implementation assigns once the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NewImage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string scannedImage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool CancelScanning);
        
        /// <summary>
        /// Takes no arguments. Its delegate counterpart,
        /// IScanManagerEvents_ScanStoppedEventHandler, follows below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScanStopped();
    }

    /// <summary>
    /// Parameterless delegate matching ScanStopped. Like the NewImage delegate, it is hidden from
    /// COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IScanManagerEvents_ScanStoppedEventHandler();
}
