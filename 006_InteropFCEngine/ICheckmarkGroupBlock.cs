/*
 * Exposes a group of checkmark blocks as a COM collection. Count gives the number of members, and
 * Item returns each one as an ICheckmarkBlock interface; the COM object serves both directly.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("90002028-0000-48FF-9197-57B7554849BA")]
    public interface ICheckmarkGroupBlock
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkBlock Item([In] int Index);
    }
}
