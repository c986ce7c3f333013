#pragma warning disable 1591

namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x10c0 combines Dual, NonExtensible and Dispatchable, and with no InterfaceType
    /// attribute the runtime treats the interface as dual. Early-bound calls use vtable slots in
    /// declaration order, so moving, inserting or deleting a member shifts every later slot and
    /// calls the wrong native method. The DispIds serve late-bound callers and must match the
    /// engine's type library.
    /// </summary>
    [ComImport]
    [TypeLibType((short) 0x10c0)]
    [Guid("90002019-0000-48FF-9197-57B7554849BA")]
    public interface IFieldDefinition
    {
        /// <summary>
        /// InternalCall with Runtime code type means there is no managed body and the runtime
        /// forwards the call to the COM object; every member in this file follows this pattern.
        /// </summary>
        [DispId(1)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        /// <summary>
        /// The BStr return makes the marshaler copy the native BSTR into a managed string and free
        /// the native one.
        /// </summary>
        [DispId(2)]
        string Name { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        FieldTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
        /// <summary>
        /// ValueType is the only settable member of a definition; get and put share DispId 4, so
        /// COM sees them as one property.
        /// </summary>
        [DispId(4)]
        FieldValueTypeEnum ValueType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [param: In] set; }
        /// <summary>
        /// Default interop marshaling passes these bool properties as VARIANT_BOOL, where true is
        /// -1 and false is 0, not as a one-byte bool.
        /// </summary>
        [DispId(5)]
        bool IsFlexible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] get; }
        [DispId(6)]
        bool IsDisabled { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(7)]
        bool IsCalculable { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(8)]
        bool IsReadOnly { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(9)]
        bool IsVisible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] get; }
        [DispId(10)]
        FieldValueVerificationEnum MarkFieldValueForVerification { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(11)]
        bool ShouldCheckConstraints { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(12)]
        bool IsRequired { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(13)]
        string Format { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(14)]
        bool IsManuallyEntered { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)] get; }
        [DispId(15)]
        string Caption { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Interface returns come back as runtime callable wrappers around engine objects, so the
        /// engine keeps ownership and the wrapper holds a COM reference until it is released.
        /// </summary>
        [DispId(0x10)]
        IRecognitionParams RecognitionParams { [DispId(0x10)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x11)]
        bool IsRepeatable { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)] get; }
        /// <summary>
        /// DispIds jump from 0x11 to 0x2d here; they are not a sequence and must be copied from the
        /// engine, never renumbered.
        /// </summary>
        [DispId(0x2d)]
        IDocumentDefinition DocumentDefinition { [DispId(0x2d)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Parent and Children let callers walk the definition tree in both directions; Children
        /// yields the IFieldDefinitions collection declared below.
        /// </summary>
        [DispId(0x2e)]
        IFieldDefinition Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x2f)]
        IFieldDefinitions Children { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)] get; }
        /// <summary>
        /// CopyFrom receives another definition as an In interface pointer; what gets copied is
        /// decided inside the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] IFieldDefinition From);
    }

    [ComImport]
    [Guid("90002032-0000-48FF-9197-57B7554849BA")]
    [TypeLibType((short) 0x10c0)]
    public interface IFieldDefinitions
    {
        /// <summary>
        /// DispId 0 makes the indexer the COM default member. IndexerName renames the C# indexer
        /// from its default name Item, which would clash with the Item method below.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        IFieldDefinition this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(2)]
        int Count { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Item reaches elements through its own dispatch id; the Index base and range checks
        /// belong to the engine, and a bad index arrives as a COM exception.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        IFieldDefinition Item([In] int Index);
    }

    [ComImport]
    [Guid("90002018-0000-48FF-9197-57B7554849BA")]
    [TypeLibType((short) 0x10c0)]
    public interface IFieldInstances
    {
        [IndexerName("Element")]
        [DispId(0)]
        IField this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Optional with DefaultParameterValue(-1) lets callers omit the index, in which case -1 is
        /// sent; the engine alone decides where the new field goes for that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField AddNew([Optional, DefaultParameterValue(-1), In] int Index);
        [DispId(2)]
        int Count { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IField Item([In] int Index);
        /// <summary>
        /// DeleteAt returns void, so a rejected index shows up only as an exception from the failed
        /// HRESULT.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAt([In] int Index);
    }

    /// <summary>
    /// Every property here is get-only; instances are reached through IFieldValue.AsPicture.
    /// </summary>
    [ComImport]
    [Guid("9000201D-0000-48FF-9197-57B7554849BA")]
    [TypeLibType((short) 0x10c0)]
    public interface IFieldPictureValue
    {
        [DispId(1)]
        ImageFileFormatEnum FileFormat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [DispId(2)]
        ImageColorTypeEnum ColorType { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(3)]
        ImageCompressionTypeEnum CompressionType { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// CompressionRatio is a plain int whose valid range and meaning per CompressionType are
        /// set by the engine.
        /// </summary>
        [DispId(4)]
        int CompressionRatio { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// One interface serves every value kind: Type reports the FieldValueTypeEnum, and the As
    /// members read or write the value as string, text, date, integer, double, boolean, choice or
    /// picture. Which accessor succeeds for a given Type is the engine's rule.
    /// </summary>
    [TypeLibType((short) 0x10c0)]
    [Guid("90002017-0000-48FF-9197-57B7554849BA")]
    [ComImport]
    public interface IFieldValue
    {
        [DispId(1)]
        FieldValueTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [DispId(2)]
        string AsString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; }
        [DispId(5)]
        bool IsEmpty { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Warnings and Errors each return a separate IStringsCollection object rather than a
        /// managed list.
        /// </summary>
        [DispId(6)]
        IStringsCollection Warnings { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        IStringsCollection Errors { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IsEqual compares against another value passed in as an In interface pointer, so both
        /// objects must come from the engine.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsEqual([MarshalAs(UnmanagedType.Interface), In] IFieldValue Value);
        /// <summary>
        /// IsSuspicious is read-write through a get and put pair on DispId 9, while IsVerified
        /// below has no setter and SetVerified is a separate parameterless call.
        /// </summary>
        [DispId(9)]
        bool IsSuspicious { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(10)]
        bool IsVerified { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] get; }
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetVerified();
        [DispId(12)]
        bool NeedsVerification { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)] get; }
        [DispId(15)]
        IText AsText { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// By default interop, DateTime travels as an OLE Automation DATE, so values are limited to
        /// that format's range and precision.
        /// </summary>
        [DispId(0x10)]
        DateTime AsDateTime { [DispId(0x10)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x10)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x11)]
        int AsInteger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)] [param: In] set; }
        [DispId(0x12)]
        double AsDouble { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)] get; [DispId(0x12)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x13)]
        bool AsBoolean { [DispId(0x13)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)] [param: In] set; }
        [DispId(20)]
        IFieldChoiceValue AsChoice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x15)]
        IFieldPictureValue AsPicture { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Unlike IFieldInstances.AddNew, Add here takes an existing IFieldValue, and the interface
    /// also offers DeleteAll and CopyFrom for whole-collection changes.
    /// </summary>
    [Guid("9000201E-0000-48FF-9197-57B7554849BA"), ComImport]
    [TypeLibType((short) 0x10c0)]
    public interface IFieldValuesCollection
    {
        [DispId(0), IndexerName("Element")]
        IFieldValue this[[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([MarshalAs(UnmanagedType.Interface), In] IFieldValue Value);
        [DispId(2)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        IFieldValue Item([In] int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void DeleteAll();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] IFieldValuesCollection From);
    }

    /// <summary>
    /// DispIds are per interface: here Count is 1 and Item is 2, while IFieldDefinitions uses 2 and
    /// 3, so numbers cannot be copied between interfaces.
    /// </summary>
    [TypeLibType((short) 0x10c0)]
    [ComImport]
    [Guid("9000200E-0000-48FF-9197-57B7554849BA")]
    public interface IFields
    {
        [DispId(0), IndexerName("Element")]
        IField this[[In] int Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IField Item([In] int Index);
        /// <summary>
        /// The name is passed as a BSTR; what comes back when no field matches is decided by the
        /// engine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IField FindByName([MarshalAs(UnmanagedType.BStr), In] string Name);
    }

    /// <summary>
    /// TypeLibType 0x180 is OleAutomation with NonExtensible, and InterfaceType 1 is
    /// InterfaceIsIUnknown, so there is no IDispatch and no DispIds. The three methods occupy
    /// vtable slots right after IUnknown's, in this exact order.
    /// </summary>
    [ComImport, Guid("9000205C-0000-48FF-9197-57B7554849BA")]
    [TypeLibType((short) 0x180)]
    [InterfaceType((short) 1)]
    public interface IFileAdapter
    {
        /// <summary>
        /// The marshalling type is read through its own call, separate from GetFileReference and
        /// GetFileStream; how a consumer picks between the string reference and the stream is not
        /// settled by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        FileMarshallingTypeEnum GetMarshallingType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileReference();
        /// <summary>
        /// The stream comes back as an IReadStream interface pointer wrapped for managed use, and
        /// the adapter's implementer supplies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IReadStream GetFileStream();
    }
}

#pragma warning restore 1591
