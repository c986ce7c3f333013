/*
 * Declares the COM interop interfaces that managed code uses to drive FCEngine document objects: a
 * single document, its document definition, a list of definitions, and two lists of documents.
 * Each interface is marked ComImport with a fixed GUID, so it has no managed implementation. The
 * runtime callable wrapper forwards each call to the COM object, matching early-bound calls by
 * member declaration order and late-bound calls by DispId. Data flows from IDocuments or
 * IDocumentsCollection to an IDocument, and from that document through DocumentDefinition to its
 * IDocumentDefinition. Strings cross the boundary as BSTRs and object references as COM interface
 * pointers.
 */
namespace FCEngine {
    
    
    /// <summary>
    /// Defines Document programming interface
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("ID")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("9000200B-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument {
        
        /// <summary>
        /// Defines the ID of the Document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        int ID {
            // The accessor repeats DispId 0 so that a late-bound read resolves to the same
            // dispatch member as the property. DispId 0 together with DefaultMember("ID") makes ID
            // the value a late-bound client gets when it uses the document object without naming a
            // member. Only a getter is declared, so managed code cannot assign an ID through this
            // interface.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Defines the document title
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Title {
            // The COM object returns a BSTR, which the interop marshaler converts into a managed
            // string and then frees. The caller therefore receives an ordinary string and has
            // nothing to release.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The value goes into the COM object as an [In] BSTR, so it is copied one way only and
            // no change made on the other side flows back. Title is the only member of IDocument
            // with a setter; every other property here is read-only.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Reads or writes document as a whole collection of fields
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        IBatch Batch {
            // The returned COM interface pointer is wrapped in a runtime callable wrapper, which
            // holds a COM reference until the wrapper is released or collected. Code that must let
            // go of engine objects at a known point can call Marshal.ReleaseComObject on the
            // result.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns collection of all of the document's fields
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        IFields Sections {
            // Despite its name, this property is typed IFields. Callers therefore work with the
            // result through the IFields interface, not through a section-specific type such as
            // the ISectionDefinitions returned by IDocumentDefinition.Sections.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns document pages collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        IPages Pages {
            // This returns an IPages object for the document itself, which is a different type
            // from the IPageDefinitions that the document's definition exposes under the same
            // property name.
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns document definition
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        IDocumentDefinition DocumentDefinition {
            // This getter is the link from a document to its IDocumentDefinition, the second
            // interface in this file. Through it a caller reaches the definition's sections,
            // pages, languages and export settings.
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Checks document content according document definition and document history
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CheckRules([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IField ModifiedField);
        
        /// <summary>
        /// Defines if the document has been verified (submitted by user)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool IsVerified {
            // No MarshalAs is given, so the default COM interop marshaling for bool applies: a
            // VARIANT_BOOL, where 0 is false and nonzero is read as true. Adding a different
            // MarshalAs would change the size and meaning of the value on the native side.
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Defines if document has been exported
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool IsExported {
            // DispIds in this interface are not consecutive; 11 and 12 are never used. Each
            // accessor's DispId must stay equal to its property's so that late-bound get calls
            // reach the same member.
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns document rule errors
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        IRuleErrors RuleErrors {
            // The HasRuleErrors summary says only error-severity entries count there. Entries of
            // lower severity can therefore sit in this collection while that property is false, so
            // the size of this collection alone does not decide whether a document has blocking
            // errors.
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns document assembling errors
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        IAssemblingErrors AssemblingErrors {
            // This collection is separate from RuleErrors. It is a different interface type read
            // through its own DispId, so callers that report all problems on a document need to
            // read both.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Defines the document as being opened for reading or writing content
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Open([System.Runtime.InteropServices.In()] bool WriteAccess = true);
        
        /// <summary>
        /// Save carries DispId 16 yet is declared between Open (13) and Close (14). Early-bound
        /// calls use the declaration order to pick the vtable slot, not the DispId, so moving this
        /// declaration would send calls to a different native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Closes the document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Close([System.Runtime.InteropServices.In()] bool SaveChanges = true);
        
        /// <summary>
        /// Defines the current document's lock status
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        LockTypeEnum LockType {
            // The enum value crosses the boundary as its underlying integer. Only a getter is
            // declared, so the lock status is read-only here and can change only through the
            // document's own methods.
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Performs raw blocks recognition and returns recognition result in Blocks collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RecognizeBlocks([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IBlocksCollection Blocks);
        
        /// <summary>
        /// Checks whether the document has rule errors (only error severity errors are taken into account)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool HasRuleErrors {
            // Declared last, this member takes IDocument's final vtable slot, so any new member
            // must be added after it. Its bool return uses the default VARIANT_BOOL marshaling.
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Defines interface to the DocumentDefinition programming interface
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("90002004-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentDefinition {
        
        /// <summary>
        /// Defines Document definition ID
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int ID {
            // Unlike IDocument.ID, this ID uses DispId 1, and the interface has no DefaultMember
            // attribute. As a result, ID is not the default value that a late-bound client gets
            // from a definition object.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Defines the Document definition's GUID
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string GUID {
            // The GUID comes back as a BSTR string, not as a System.Guid. Callers compare it as
            // text or parse it themselves.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Defines the document definition's name
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string Name {
            // The name read here is the same kind of BSTR string that
            // IDocumentDefinitions.FindByName takes. A value read from this property can therefore
            // be passed straight to that lookup.
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The new name is copied into the COM object as an [In] BSTR. Renaming a definition
            // can change what a later FindByName call with the old name returns.
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns a description of the document
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string Description {
            // The getter returns a BSTR that is converted to a managed string and freed by the
            // marshaler, as for Name.
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter passes its value in one direction as a BSTR. Nothing is written back to
            // the caller's string.
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Defines whether the document definition is enabled
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool IsEnabled {
            // The flag is read as a VARIANT_BOOL by default, because no MarshalAs attribute
            // overrides the COM rule for bool.
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter takes a bool marked [In], marshaled by the same default rule as the
            // getter, so both directions use the same native representation.
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Returns the definition section definitions collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ISectionDefinitions Sections {
            // The definition side returns ISectionDefinitions, while IDocument.Sections returns
            // IFields. Code that moves between a document and its definition must use the right
            // interface for each.
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the definition page definitions collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        IPageDefinitions Pages {
            // This returns IPageDefinitions, not the IPages returned by IDocument.Pages. The two
            // page lists are read through different interfaces.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Defines default document language
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ILanguage DefaultLanguage {
            // The default language is returned as an ILanguage interface pointer wrapped in a
            // runtime callable wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter passes an interface pointer in. When the argument is a COM-backed
            // wrapper, the pointer it holds is sent. When the argument is a plain managed object
            // implementing ILanguage, the runtime exposes it through a COM callable wrapper
            // instead.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Defines default writing style
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        LanguageIdEnum DefaultWritingStyle {
            // The property is typed LanguageIdEnum, so the writing style is read and written as a
            // value of that enum. It crosses as the enum's underlying integer.
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the enum value in by value with [In] direction. No range check is
            // done on the managed side before the call.
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Defines export parameters
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        IExportParams ExportParams {
            // Export parameters are returned as an IExportParams interface pointer. Changes made
            // through that interface act on whatever object the engine returned.
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // Assigning here passes a whole IExportParams object in as an interface pointer. This
            // differs from changing individual settings on the object read from the getter.
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Returns if Document definition is valid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        bool IsValid {
            // IsValid is a read-only bool, separate from the Check method that also returns a
            // bool. Both use VARIANT_BOOL marshaling by default.
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Checks the Document Definition
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Check();
        
        /// <summary>
        /// Returns document definition contents errors
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        IStringsCollection Errors {
            // Errors and Warnings are both typed IStringsCollection, so definition problems come
            // back as collections of strings rather than structured error objects.
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns document definition contents warnings
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        IStringsCollection Warnings {
            // This getter reads warnings through the same IStringsCollection type as Errors, so
            // one routine can list either set.
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Defines parameters according to which pages are analyzed
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        IPageAnalysisParams PageAnalysisParams {
            // The page analysis settings are returned as an IPageAnalysisParams interface pointer.
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // Assigning passes an IPageAnalysisParams object in as an [In] interface pointer,
            // using the same marshaling as the other object-valued setters in this interface.
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Returns CustomLanguages collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        ICustomLanguages CustomLanguages {
            // Only a getter is declared, so the CustomLanguages object itself cannot be replaced
            // through this interface. Any changes go through the returned ICustomLanguages
            // interface.
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Defines default text type used in documents based on this document definition
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        TextTypeEnum DefaultTextType {
            // The default text type is read as a TextTypeEnum value, crossing the boundary as its
            // underlying integer.
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes a TextTypeEnum value in by value. Documents based on this
            // definition use it as their default text type.
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// LicenseInfo is the last member of IDocumentDefinition, with DispId 24 after
        /// DefaultTextType's 20. New members belong after it so that existing vtable slots keep
        /// their positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        string LicenseInfo {
            // The license text is returned as a BSTR and converted to a managed string. Only a
            // getter is declared, so it is read-only.
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// Defines DocumentDefinitions programming interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("90002006-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentDefinitions {
        
        /// <summary>
        /// Returns an element from the collection by its index, where index is 0-based
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IDocumentDefinition this[[System.Runtime.InteropServices.In()] int Index] {
            // IndexerName("Element") is required because this interface also declares a method
            // named Item. A C# indexer is named Item by default, which would clash with that
            // method. With DispId 0 the indexer is also the default dispatch member, so a
            // late-bound coll(i) call reaches it.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns a number of items in the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Count {
            // With the 0-based indexer, valid indexes run from 0 to Count minus 1. For example,
            // when Count is 3 the indexes are 0, 1 and 2.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a specific element from the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocumentDefinition Item([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// Finds document definition by name within the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocumentDefinition FindByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// Defines Documents programming interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9000200C-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocuments {
        
        /// <summary>
        /// Returns an element from the collection by its index, where index is 0-based
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IDocument this[[System.Runtime.InteropServices.In()] int Index] {
            // This indexer uses the same IndexerName and DispId 0 pattern as IDocumentDefinitions,
            // for the same reason: it avoids a clash with the Item method and serves as the
            // default late-bound member.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns a number of items in the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count {
            // Count is DispId 2 here but DispId 3 in IDocumentDefinitions, because dispatch
            // numbers are set per interface. They cannot be shared or copied between collections.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a specific element from the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocument Item([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// Deletes document by its ID
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteByID([System.Runtime.InteropServices.In()] int ID);
        
        /// <summary>
        /// Deletes all documents from the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAll();
        
        /// <summary>
        /// Finds document in the collection by its ID
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocument FindByID([System.Runtime.InteropServices.In()] int ID);
        
        /// <summary>
        /// Moves document (identified by its ID) within the collection to new position speficied by NewPos argument
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveByID([System.Runtime.InteropServices.In()] int ID, [System.Runtime.InteropServices.In()] int NewPos);
        
        /// <summary>
        /// Merges documents (identified by their IDs stored in DocIds argument) in the collection to one document. Resulting document is returned as a function result
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocument Merge([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILongsCollection DocIds);
        
        /// <summary>
        /// Disassembles documents (identified by their IDs stored in DocIds)
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disassemble([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILongsCollection DocIds);
        
        /// <summary>
        /// Adds new document created from Page argument document page. If Pos argument (position of the new document within the collection) is negative or is equal or larger than the number of documents in the collection, new document is added at the end of the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocument AddNewFromPage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPage Page, [System.Runtime.InteropServices.In()] int Pos);
    }
    
    /// <summary>
    /// Defines Documents collection programming interface
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("90002075-0000-48FF-9197-57B7554849BA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentsCollection {
        
        /// <summary>
        /// Returns a number of items in the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count {
            // IDocumentsCollection declares no indexer, so elements are read only through
            // Item(Index). Its Add method accepts any IDocument, including one taken from
            // IDocuments. Count here uses DispId 1.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a specific element from the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDocument Item([System.Runtime.InteropServices.In()] int Index);
        
        /// <summary>
        /// Adds a new item to the collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDocument Item);
    }
}
