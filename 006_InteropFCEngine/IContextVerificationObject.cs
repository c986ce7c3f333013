/*
 * Exposes a field and its rule errors as read-only COM properties, plus a CheckRules method that
 * runs inside the COM object. None of the three takes arguments, so the checks act on state the
 * object already holds.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("90002057-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IContextVerificationObject
    {
        [DispId(1)]
        IField Field { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void CheckRules();
        [DispId(3)]
        IRuleErrors RuleErrors { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
