/*
 * Describes one section of a document definition through COM: its identity, name and comment,
 * whether it is enabled, the page, field and flexible-description objects it exposes, and a
 * validation surface made of IsValid, Check, Errors and Warnings. Strings cross the boundary as
 * BSTRs, and object members cross as interface pointers.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("90002005-0000-48FF-9197-57B7554849BA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ISectionDefinition
    {
        /// <summary>
        /// ID has only a getter, so managed code can read the identifier but cannot assign it,
        /// unlike Name and Comment below.
        /// </summary>
        [DispId(1)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        [DispId(2)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        bool IsEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }

        [DispId(5)]
        IPageDefinitions Pages { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        IDocumentDefinition DocumentDefinition { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        IFieldDefinitions Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(8)]
        IFlexibleDescription FlexibleDescription { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// LoadFlexibleDescription takes a path marshaled as a BSTR and returns the resulting
        /// description as an interface. LoadXFDDescription further down takes a path the same way
        /// but returns nothing.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFlexibleDescription LoadFlexibleDescription([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(11)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }

        /// <summary>
        /// Check is a method with a bool result, unlike the IsValid property above, so it is
        /// invoked rather than read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        bool Check();

        [DispId(13)]
        IStringsCollection Errors { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(14)]
        IStringsCollection Warnings { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DictionaryPath is flagged FHidden in the type library, which keeps it out of object
        /// browsers while it stays callable.
        /// </summary>
        [DispId(15)]
        string DictionaryPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(15), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(15), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadXFDDescription([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(0x11)]
        bool IsRepeatable { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
