/*
 * Reports one checkmark as read-only COM properties: whether it is checked, whether that result is
 * suspicious, its rectangle, and a hidden amount-of-black value.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("90002027-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ICheckmarkBlock
    {
        [DispId(1)]
        bool IsChecked { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(2)]
        bool IsSuspicious { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(3)]
        IRectangle Rectangle { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FHidden keeps AmountOfBlack out of type-library browsers, but it stays callable through
        /// DispId 4 and its vtable slot.
        /// </summary>
        [DispId(4)]
        int AmountOfBlack { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }
    }
}
