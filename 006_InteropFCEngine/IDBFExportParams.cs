/*
 * Holds read-write COM settings for exporting to DBF: the DBF version, whether value types are
 * preserved, and the code page.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9000202e-0000-48ff-9197-57b7554849ba")]
    public interface IDBFExportParams
    {
        [DispId(1)]
        DBFVersionEnum DBFVersion { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [param: In] set; }
        /// <summary>
        /// Each setter sends its value straight to the COM object through a runtime stub. The enums
        /// pass as their underlying integers, so a cast value outside an enum's named members
        /// reaches the COM side with no check on the managed side.
        /// </summary>
        [DispId(2)]
        bool PreserveValueTypes { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(3)]
        CodePageEnum CodePage { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [param: In] set; }
    }
}
