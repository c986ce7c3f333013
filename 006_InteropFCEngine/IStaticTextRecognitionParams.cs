/*
 * COM parameters for matching a static text: Value holds the text as a BSTR and MaxErrors holds an
 * int. Both are readable and writable, and this declaration sets no range on either.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("9000203E-0000-48FF-9197-57B7554849BA")]
    public interface IStaticTextRecognitionParams
    {
        [DispId(1)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        int MaxErrors { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
    }
}
