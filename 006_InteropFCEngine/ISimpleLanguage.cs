/*
 * A COM description of a single recognition language: its identifier, natural-language and
 * dictionary-only flags, per-type letter sets, predefined and user dictionaries, and a regular
 * expression. Each property is forwarded to the native object through InternalCall stubs, with
 * strings passed as BSTRs.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9000206B-0000-48FF-9197-57B7554849BA")]
    public interface ISimpleLanguage
    {
        [DispId(1)]
        LanguageIdEnum LanguageID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }

        [DispId(2)]
        bool IsNaturalLanguage { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }

        [DispId(3)]
        bool AllowWordsFromDictionaryOnly { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The indexer is keyed by a LanguageLetterSetEnum value and gets or sets one BSTR string
        /// per key. IndexerName makes its compiled property LetterSet, which is the name late-bound
        /// callers see.
        /// </summary>
        [IndexerName("LetterSet"), DispId(4)]
        string this[[In] LanguageLetterSetEnum Type] { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(5)]
        bool UsePredefinedDictionary { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// UserDefinedDictionary has only a getter, so the dictionary object can be read here but
        /// not replaced. Whether it is used is the separate UseUserDefinedDictionary flag below.
        /// </summary>
        [DispId(6)]
        IDictionary UserDefinedDictionary { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        bool UseUserDefinedDictionary { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In] set; }

        [DispId(8)]
        string RegularExpression { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
