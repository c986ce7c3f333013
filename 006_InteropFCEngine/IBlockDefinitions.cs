/*
 * Declares a managed view of a COM dual interface over a collection of block definitions. The
 * runtime forwards each call to the underlying COM object, so nothing here holds state or logic.
 * Definitions are read by index through the indexer or Item, created from a type, region and name
 * with AddNew, and removed by ID or all at once.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9000203B-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBlockDefinitions
    {
        /// <summary>
        /// IndexerName exposes the indexer as Element to languages without indexers, and DISPID 0
        /// makes it the default member for late-bound callers.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        IBlockDefinition this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition AddNew([In] BlockTypeEnum Type, [In, MarshalAs(UnmanagedType.Interface)] IRegion Region, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteByID([In] int ID);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAll();
    }
}
