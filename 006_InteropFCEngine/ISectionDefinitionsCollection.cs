/*
 * A COM collection of section definitions that takes existing definition objects through Add
 * instead of building them from a name.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("90002007-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ISectionDefinitionsCollection
    {
        /// <summary>
        /// The indexer and Item reach elements through DispId 0 and DispId 3. Element is the
        /// compiled name that keeps the indexer from clashing with the Item method.
        /// </summary>
        [IndexerName("Element"), DispId(0)]
        ISectionDefinition this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section);

        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISectionDefinition Item([In] int Index);
    }
}
