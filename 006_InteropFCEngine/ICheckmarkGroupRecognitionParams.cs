/*
 * Holds read-write COM settings for recognising a group of checkmarks. These are the checkmark
 * type, the minimum and maximum number that may be checked in the group, whether correction is
 * enabled, and an image-processing parameters object. It repeats the single-checkmark settings and
 * adds the two group limits as a separate interface, not through inheritance.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("90002041-0000-48ff-9197-57b7554849ba"), ComImport]
    public interface ICheckmarkGroupRecognitionParams
    {
        [DispId(1)]
        CheckmarkTypeEnum CheckmarkType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [param: In] set; }
        /// <summary>
        /// Nothing in this declaration ties MinimumCheckedInGroup to MaximumCheckedInGroup, so both
        /// values pass straight to the COM object as plain ints.
        /// </summary>
        [DispId(2)]
        int MinimumCheckedInGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [param: In] set; }
        [DispId(3)]
        int MaximumCheckedInGroup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [param: In] set; }
        [DispId(4)]
        bool IsCorrectionEnabled { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [param: In] set; }
        /// <summary>
        /// The getter and setter exchange an IImageProcessingParams interface pointer rather than a
        /// value.
        /// </summary>
        [DispId(5)]
        IImageProcessingParams ImageProcessingParams { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
