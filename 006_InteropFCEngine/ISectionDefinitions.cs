/*
 * A COM collection of section definitions that looks up entries by integer index and creates new
 * named ones through AddNew, which returns the created definition.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("90002069-0000-48FF-9197-57B7554849BA")]
    public interface ISectionDefinitions
    {
        /// <summary>
        /// IndexerName renames the indexer's compiled property to Element so it does not collide
        /// with the Item method below. DispId 0 makes the indexer the default member for late-bound
        /// callers.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        ISectionDefinition this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISectionDefinition AddNew([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISectionDefinition Item([In] int Index);
    }
}
