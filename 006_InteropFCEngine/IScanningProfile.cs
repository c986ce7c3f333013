/*
 * Exposes one read-only COM property that returns the profile's image import parameters, marshaled
 * as a COM interface pointer.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("90002011-0000-48FF-9197-57B7554849BA")]
    public interface IScanningProfile
    {
        [DispId(1)]
        IImageImportParams ImageImportParams { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
    }
}
