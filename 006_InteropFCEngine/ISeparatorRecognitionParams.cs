/*
 * Holds the COM settings for recognizing black separators. Type can be read and assigned, while
 * Direction has only a getter, so managed code can read it but never set it.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("90002044-0000-48FF-9197-57B7554849BA")]
    public interface ISeparatorRecognitionParams
    {
        [DispId(1)]
        BlackSeparatorTypeEnum Type { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        BlackSeparatorDirectionEnum Direction { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
