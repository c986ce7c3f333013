/*
 * Declares two COM interfaces and a delegate. ICollectionEvents is an IUnknown-based callback that
 * reports a collection change as a reload flag plus three long-value collections for added,
 * deleted and modified items. The delegate mirrors that signature so managed handlers take the
 * same parameters. IDictionary is a dual interface for a named word dictionary that can be edited,
 * filled one word or many at a time with optional weights, emptied, counted and enumerated.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIUnknown means calls go only through the vtable, with no IDispatch.
    /// OnCollectionChanged therefore has no DispId, and its position fixes its slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("90002060-0000-48FF-9197-57B7554849BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICollectionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnCollectionChanged([In] bool Reloaded, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection AddedItems, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection DeletedItems, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection ModifiedItems);
    }

    [ComImport, Guid("9000206d-0000-48ff-9197-57b7554849ba"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDictionary
    {
        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void Edit();
        /// <summary>
        /// When Weight is omitted, C# callers pass 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void AddWord([In, MarshalAs(UnmanagedType.BStr)] string Word, [In, Optional, DefaultParameterValue(100)] int Weight);
        /// <summary>
        /// Weights may be left out, in which case null is passed for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void AddWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words, [In, Optional, MarshalAs(UnmanagedType.Interface), DefaultParameterValue(null)] ILongsCollection Weights);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void DeleteWord([In, MarshalAs(UnmanagedType.BStr)] string Word);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void DeleteWords([In, MarshalAs(UnmanagedType.Interface)] IStringsCollection Words);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void DeleteAllWords();
        [DispId(9)]
        int WordsCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumDictionaryWords EnumWords();
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM type export. It only gives managed code a
    /// handler type that matches OnCollectionChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICollectionEvents_OnCollectionChangedEventHandler([In] bool Reloaded, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection AddedItems, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection DeletedItems, [In, MarshalAs(UnmanagedType.Interface)] ILongsCollection ModifiedItems);
}
