/*
 * Lets a COM object persist itself either to a file path or to caller-supplied stream interfaces,
 * with Save and Load paired over the same medium.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("90002062-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ICustomStorage
    {
        /// <summary>
        /// Path is marshalled as a BSTR. The stream methods take IWriteStream for saving and
        /// IReadStream for loading, so each direction needs its own stream object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void SaveToStream([In, MarshalAs(UnmanagedType.Interface)] IWriteStream stream);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void LoadFromStream([In, MarshalAs(UnmanagedType.Interface)] IReadStream stream);
    }
}
