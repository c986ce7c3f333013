/*
 * Declares the managed side of a COM type library: enums whose integer values pass to and from the
 * component, dispatch-only event interfaces, managed delegate types matching some of those events,
 * and dual interfaces whose members forward to a COM object. No logic runs here. Every method and
 * accessor is InternalCall, so the runtime's COM interop layer supplies the body. Parameter
 * attributes decide how values cross the boundary: strings as BSTR, object references as COM
 * interface pointers, and ref parameters as values the callee can write back to the caller.
 */
namespace FCEngine
{

  /// <summary>
  /// The numbers are what actually crosses the interop boundary, so each explicit value must stay
  /// as it is. The sequence has gaps (no 15, 40, or 55 to 58), and filling them or renumbering
  /// would silently map names to different native values.
  /// </summary>
  public enum CodePageEnum
  {
    /// <summary>
    /// Because this member is 0, CP_Null is also what an unassigned CodePageEnum field or
    /// default(CodePageEnum) holds.
    /// </summary>
    CP_Null = 0,
    CP_Latin = 1,
    CP_Cyrillic = 2,
    CP_EasternEuropean = 3,
    CP_Baltic = 4,
    CP_Turkish = 5,
    CP_US_MSDOS = 6,
    CP_LatinI_MSDOS = 7,
    CP_Russian_MSDOS = 8,
    CP_Baltic_MSDOS = 9,
    CP_Turkish_IBM = 10,
    CP_Slavic_MSDOS = 11,
    CP_Greek = 12,
    CP_Greek_737 = 13,
    CP_Greek_869 = 14,
    CP_Latin_ISO = 16,
    CP_EasternEuropean_ISO = 17,
    CP_Turkish_ISO = 18,
    CP_Baltic_ISO = 19,
    CP_Cyrillic_ISO = 20,
    CP_Greek_ISO = 21,
    CP_KOI8 = 22,
    CP_Tatar = 23,
    CP_Tatar_MSDOS = 24,
    CP_Roman_Macintosh = 25,
    CP_Greek_Macintosh = 26,
    CP_Cyrillic_Macintosh = 27,
    CP_Ukrainian_Macintosh = 28,
    CP_Latin2_Macintosh = 29,
    CP_Icelandic_Macintosh = 30,
    CP_Turkish_Macintosh = 31,
    CP_Croatian_Macintosh = 32,
    CP_Armenian = 33,
    CP_Armenian_MSDOS = 34,
    CP_Armenian_Macintosh = 35,
    CP_Hebrew = 36,
    CP_Hebrew_MSDOS = 37,
    CP_Hebrew_Macintosh = 38,
    CP_Hebrew_ISO = 39,
    CP_Latin5_ISO = 41,
    CP_Cyrillic_MSDOS = 42,
    CP_Bashkir = 43,
    CP_Chinese_Simpl_GB = 44,
    CP_Chinese_Simpl_Mac = 45,
    CP_Chinese_Trad_Big = 46,
    CP_Chinese_Trad_Mac = 47,
    CP_Japan_Mac = 48,
    CP_Japan_SJIS = 49,
    CP_Korean = 50,
    CP_Korean_Johab = 51,
    CP_Korean_Mac = 52,
    CP_Mathematical = 53,
    CP_Digits = 54,
    CP_Thai = 59,
    CP_Thai_Macintosh = 60,
  }

  /// <summary>
  /// CPT_OEM is 0, so it is the default value of any uninitialized field of this type.
  /// </summary>
  public enum CodePageTypeEnum
  {
    CPT_OEM = 0,
    CPT_ANSI = 1,
    CPT_Unicode = 2,
  }

  /// <summary>
  /// Values run 0 to 3 with no gaps; a cast from an int outside that range still compiles and
  /// yields an unnamed enum value.
  /// </summary>
  public enum ColorToFilterEnum
  {
    CTF_Red = 0,
    CTF_Green = 1,
    CTF_Blue = 2,
    CTF_Yellow = 3,
  }

  public enum DBFVersionEnum
  {
    DBFV_Version3 = 0,
    DBFV_Version4 = 1,
    DBFV_Version5 = 2,
  }

  /// <summary>
  /// InterfaceType(2) is ComInterfaceType.InterfaceIsIDispatch, and TypeLibType(4096) is
  /// TypeLibTypeFlags.FDispatchable. Calls therefore go through IDispatch with each member's DispId
  /// rather than through vtable slots. Member order here does not matter, but every DispId must
  /// match the type library.
  /// </summary>
  [System.Runtime.InteropServices.InterfaceType(2)]
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.Guid("9000204E-0000-48FF-9197-57B7554849BA")]
  [System.Runtime.InteropServices.TypeLibType(4096)]
  public interface DIBatchEvents
  {
    /// <summary>
    /// Both counts arrive by value, so a handler changing them has no effect on the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnBatchProgress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IBatch Batch, [System.Runtime.InteropServices.In] int ProcessedItemsCount, [System.Runtime.InteropServices.In] int RemainingItemsCount);

    [System.Runtime.InteropServices.DispId(2)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnPageProgress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.In] int Percentage);

    /// <summary>
    /// The region arrives as four separate ints (Left, Top, Right, Bottom) instead of one struct,
    /// alongside the pass number.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnPageRectProcessed([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.In] int RecognitionPassNumber, [System.Runtime.InteropServices.In] int Left, [System.Runtime.InteropServices.In] int Top, [System.Runtime.InteropServices.In] int Right, [System.Runtime.InteropServices.In] int Bottom);

    [System.Runtime.InteropServices.DispId(4)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnRecognizerTip([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  [System.Runtime.InteropServices.In] string RecognizerTip);

    /// <summary>
    /// Because ShouldTerminate is ref, a value the handler assigns travels back to the code that
    /// raised the call.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnProcessMessages(ref bool ShouldTerminate);

    /// <summary>
    /// ErrorMessage is a BSTR in, and ShouldTerminate is written back as in OnProcessMessages.
    /// </summary>
    [System.Runtime.InteropServices.DispId(6)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnError([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  [System.Runtime.InteropServices.In] string ErrorMessage, ref bool ShouldTerminate);

    /// <summary>
    /// Type has no [In] attribute but is passed by value. MessageBoxResult is ref, so the handler's
    /// chosen result flows back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispId(7)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnWarning([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  [System.Runtime.InteropServices.In] string Text, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  [System.Runtime.InteropServices.In] string Title, int Type, ref int MessageBoxResult);
  }

  /// <summary>
  /// ComVisible(false) keeps this delegate out of COM type information. Its parameters, including
  /// marshaling attributes, mirror OnBatchProgress one for one, so a method matching one signature
  /// matches the other.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public delegate void DIBatchEvents_OnBatchProgressEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IBatch Batch, [System.Runtime.InteropServices.In] int ProcessedItemsCount, [System.Runtime.InteropServices.In] int RemainingItemsCount);

  /// <summary>
  /// Mirrors OnPageProgress: a page interface pointer plus an int percentage.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public delegate void DIBatchEvents_OnPageProgressEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.In] int Percentage);

  /// <summary>
  /// Mirrors OnPageRectProcessed parameter for parameter, in the same order.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public delegate void DIBatchEvents_OnPageRectProcessedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IPage Page, [System.Runtime.InteropServices.In] int RecognitionPassNumber, [System.Runtime.InteropServices.In] int Left, [System.Runtime.InteropServices.In] int Top, [System.Runtime.InteropServices.In] int Right, [System.Runtime.InteropServices.In] int Bottom);

  /// <summary>
  /// The ref parameter is kept, so a handler bound through this delegate can still set
  /// ShouldTerminate for the caller.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public delegate void DIBatchEvents_OnProcessMessagesEventHandler(ref bool ShouldTerminate);

  /// <summary>
  /// Also dispatch-only (InterfaceType 2, TypeLibType 4096), so only the DispIds 1 and 2 tie these
  /// members to the type library.
  /// </summary>
  [System.Runtime.InteropServices.InterfaceType(2)]
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.Guid("90002066-0000-48FF-9197-57B7554849BA")]
  [System.Runtime.InteropServices.TypeLibType(4096)]
  public interface DIScanManagerEvents
  {
    /// <summary>
    /// Unlike the DIBatchEvents members, these carry PreserveSig, so the interop layer uses the
    /// declared signature as it stands. CancelScanning is marked both [In] and [Out], which is what
    /// ref already implies: its incoming value is visible and a new value is returned.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void NewImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  [System.Runtime.InteropServices.In] string scannedImage, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool CancelScanning);

    [System.Runtime.InteropServices.DispId(2)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ScanStopped();
  }

  /// <summary>
  /// ScanStopped takes no arguments, so this delegate has an empty parameter list.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public delegate void DIScanManagerEvents_ScanStoppedEventHandler();

  /// <summary>
  /// TC_NotSpecified is 0 and therefore the default value.
  /// </summary>
  public enum DatatypeCategoryEnum
  {
    TC_NotSpecified = 0,
    TC_Number = 1,
    TC_DateTime = 2,
    TC_Currency = 3,
    TC_HumanProperName = 4,
    TC_Address = 5,
    TC_WellKnownCode = 6,
  }

  public enum DocumentDefinitionImportSourceEnum
  {
    DDIS_FormDesigner = 0,
    DDIS_FR_65_Proj = 1,
    DDIS_FR_65_Batch = 2,
    DDIS_FC_DocDefinition = 3,
  }

  /// <summary>
  /// Levels are numbered in increasing order from EHL_None (0) to EHL_AllText (4). Comparing them
  /// numerically relies on that order being kept.
  /// </summary>
  public enum ErrorHighlightLevelEnum
  {
    EHL_None = 0,
    EHL_Scanty = 1,
    EHL_Standard = 2,
    EHL_Thorough = 3,
    EHL_AllText = 4,
  }

  public enum ExportDestinationTypeEnum
  {
    EDT_File = 0,
    EDT_Database = 1,
    EDT_Script = 2,
    EDT_SharePoint = 3,
  }

  /// <summary>
  /// Members share the FMT_ prefix with FileMarshallingTypeEnum; only the enum type name keeps them
  /// apart.
  /// </summary>
  public enum FieldMarkingTypeEnum
  {
    FMT_SimpleText = 0,
    FMT_UnderlinedText = 1,
    FMT_TextInFrame = 2,
    FMT_GreyBoxes = 3,
    FMT_CharBoxSeries = 4,
    FMT_SimpleComb = 5,
    FMT_CombInFrame = 6,
    FMT_PartitionedFrame = 7,
  }

  public enum FieldTypeEnum
  {
    FT_TextField = 0,
    FT_DateTimeField = 1,
    FT_NumberField = 2,
    FT_PictureField = 3,
    FT_Checkmark = 4,
    FT_CheckmarkGroup = 5,
    FT_Group = 6,
    FT_PageGroup = 7,
    FT_Table = 8,
    FT_Document = 9,
    FT_CurrencyField = 10,
  }

  /// <summary>
  /// FVT_None is 0 and thus the default. Each value kind except None and Choice has a similarly
  /// named FieldTypeEnum member, but the two enums number them differently (FVT_DateTime is 2,
  /// FT_DateTimeField is 1), so do not cast one to the other.
  /// </summary>
  public enum FieldValueTypeEnum
  {
    FVT_None = 0,
    FVT_Text = 1,
    FVT_DateTime = 2,
    FVT_Number = 3,
    FVT_Picture = 4,
    FVT_Boolean = 5,
    FVT_Choice = 6,
    FVT_Currency = 7,
  }

  public enum FieldValueVerificationEnum
  {
    FVV_Never = 0,
    FVV_RecognizedWithUncertainCharacters = 1,
    FVV_Always = 2,
  }

  public enum FileAssemblingRuleEnum
  {
    FAR_FilePerDocumentDefinition = 0,
    FAR_FilePerDocument = 1,
    FAR_SingleFile = 2,
    FAR_FilePerBatch = 3,
  }

  public enum FileExportFormatEnum
  {
    FEF_Text = 0,
    FEF_CSV = 1,
    FEF_DBF = 2,
    FEF_XML = 3,
    FEF_XLS = 4,
  }

  /// <summary>
  /// Shares the FMT_ prefix with FieldMarkingTypeEnum, so FMT_MarshalByValue and FMT_UnderlinedText
  /// are both 1. Always qualify these members with their enum type.
  /// </summary>
  public enum FileMarshallingTypeEnum
  {
    FMT_MarshalByReference = 0,
    FMT_MarshalByValue = 1,
    FMT_LocalPath = 2,
  }

  public enum FileOverwriteRuleEnum
  {
    FOR_Replace = 0,
    FOR_Append = 1,
    FOR_Rename = 2,
    FOR_Ask = 3,
  }

  public enum FilterColorModeEnum
  {
    FCM_Full = 0,
    FCM_Background = 1,
    FCM_Stamp = 2,
  }

  public enum FolderCreationRuleEnum
  {
    FCR_NoSubfolders = 0,
    FCR_SubfolderPerBatch = 1,
    FCR_SubfolderPerDocumentDefinition = 2,
  }

  /// <summary>
  /// Abstract with only constants, so it is never instantiated and serves purely as a holder of int
  /// values. The two values are distinct bits: OR-ing them gives 3 (both set), and testing with
  /// &amp; recovers each one.
  /// </summary>
  public abstract class GetPictureFlags
  {
    public const int GP_ScaleToGray = 1;

    public const int GP_ReduceToHighColor = 2;
  }

  /// <summary>
  /// TypeLibType(4288) is 0x10C0, that is FDispatchable, FDual and FNonExtensible. With no
  /// InterfaceType attribute, ComImport defaults to a dual interface, which is bound through the
  /// vtable. Declaration order of members and accessors must therefore match the type library, not
  /// just the DispIds.
  /// </summary>
  [System.Runtime.InteropServices.Guid("90002043-0000-48FF-9197-57B7554849BA")]
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.TypeLibType(4288)]
  public interface IAnchorRecognitionParams
  {
    /// <summary>
    /// The property and both accessors carry the same DispId, which is how a COM property get/put
    /// pair shares one member id. The getter and setter still occupy separate vtable slots, in the
    /// order written.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    FCEngine.AnchorTypeEnum Type
    {
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.In]
      set;
    }
  }

  /// <summary>
  /// Only getters are declared, so every property here is read-only from managed code.
  /// </summary>
  [System.Runtime.InteropServices.Guid("90002021-0000-48FF-9197-57B7554849BA")]
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.TypeLibType(4288)]
  public interface IAssemblingError
  {
    [System.Runtime.InteropServices.DispId(1)]
    string Text
    {
      // The returned string is marshaled from a BSTR into a managed string.
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [System.Runtime.InteropServices.DispId(2)]
    FCEngine.AssemblingErrorTypeEnum Type
    {
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [System.Runtime.InteropServices.DispId(3)]
    int MissingPageDefinitionID
    {
      [System.Runtime.InteropServices.DispId(3)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [System.Runtime.InteropServices.DispId(4)]
    int PageIndex
    {
      [System.Runtime.InteropServices.DispId(4)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
  }

  /// <summary>
  /// Exposes a count and per-index access but no enumerator, so callers walk it by calling Item
  /// with successive indexes.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibType(4288)]
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.Guid("90002015-0000-48FF-9197-57B7554849BA")]
  public interface IAssemblingErrors
  {
    [System.Runtime.InteropServices.DispId(1)]
    int Count
    {
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Each call returns one element as a COM interface pointer wrapped in a runtime callable
    /// wrapper.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.InteropServices.DispId(2)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    FCEngine.IAssemblingError Item([System.Runtime.InteropServices.In] int Index);
  }

  /// <summary>
  /// Read-only view: the text comes back as another interface (IText), while type and orientation
  /// are enum values.
  /// </summary>
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.TypeLibType(4288)]
  [System.Runtime.InteropServices.Guid("90002026-0000-48FF-9197-57B7554849BA")]
  public interface IBarcodeBlock
  {
    [System.Runtime.InteropServices.DispId(1)]
    FCEngine.IText Text
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [System.Runtime.InteropServices.DispId(2)]
    FCEngine.BarcodeTypeEnum Type
    {
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    [System.Runtime.InteropServices.DispId(3)]
    FCEngine.BarcodeOrientationEnum Orientation
    {
      [System.Runtime.InteropServices.DispId(3)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
  }

  [System.Runtime.InteropServices.Guid("90002046-0000-48FF-9197-57B7554849BA")]
  [System.Runtime.InteropServices.TypeLibType(4288)]
  [System.Runtime.InteropServices.ComImport]
  public interface IBarcodeParams
  {
    /// <summary>
    /// Typed as a plain int rather than BarcodeTypeEnum, unlike IBarcodeBlock.Type, so the compiler
    /// does not restrict which values are assigned.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    int AllowedTypes
    {
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.In]
      set;
    }

    /// <summary>
    /// Also a plain int with a getter and setter sharing DispId 2, in that vtable order.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    int AllowedOrientations
    {
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.In]
      set;
    }

    /// <summary>
    /// The DispId jumps to 50, but vtable position still follows declaration order, so this
    /// method's slot comes right after the AllowedOrientations setter.
    /// </summary>
    [System.Runtime.InteropServices.DispId(50)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CopyFrom([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  [System.Runtime.InteropServices.In] FCEngine.IBarcodeParams From);
  }

  /// <summary>
  /// Groups image-processing and barcode settings as settable interface-typed properties, alongside
  /// a string value and a required flag.
  /// </summary>
  [System.Runtime.InteropServices.ComImport()]
  [System.Runtime.InteropServices.TypeLibType(4288)]
  [System.Runtime.InteropServices.Guid("9000203F-0000-48FF-9197-57B7554849BA")]
  public interface IBarcodeRecognitionParams
  {
    /// <summary>
    /// The getter returns, and the setter accepts, a COM interface pointer. Assigning here passes a
    /// reference to the other object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1)]
    FCEngine.IImageProcessingParams ImageProcessingParams
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(1)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      [param: System.Runtime.InteropServices.In]
      set;
    }

    /// <summary>
    /// Same pattern as ImageProcessingParams: an interface pointer in both directions under DispId
    /// 2.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2)]
    FCEngine.IBarcodeParams BarcodeParams
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      [param: System.Runtime.InteropServices.In]
      set;
    }

    /// <summary>
    /// Marshaled as a BSTR both when read and when assigned.
    /// </summary>
    [System.Runtime.InteropServices.DispId(3)]
    string Value
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      [System.Runtime.InteropServices.DispId(3)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(3)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      [param: System.Runtime.InteropServices.In]
      set;
    }

    /// <summary>
    /// With no MarshalAs, a bool on a COM interface is marshaled as VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DispId(4)]
    bool IsRequired
    {
      [System.Runtime.InteropServices.DispId(4)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispId(4)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.In]
      set;
    }
  }
}
