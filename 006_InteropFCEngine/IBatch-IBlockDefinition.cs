/*
 * Declares the managed side of the COM interfaces for batches, the batch collection, blocks and
 * block definitions, plus a callback interface for batch events and delegate types that mirror it.
 * Every member is an InternalCall stub with no managed body: each call passes through the
 * runtime's COM wrapper to native code, with strings marshaled as BSTR and objects as interface
 * pointers. IBatches hands out IBatch objects by position or ID, an IBatch takes collections of
 * document or page IDs for its processing steps, and blocks link to their parent, children, page,
 * field and definition.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// For a ComImport interface the declaration order of members, counting each get and set
	/// accessor, sets the vtable slot each call uses, so members must not be reordered, inserted or
	/// removed unless the native interface changes to match; the DispId values serve late-bound
	/// callers.
	/// </summary>
	[Guid("90002002-0000-48FF-9197-57B7554849BA"), ComImport, TypeLibType((short)4288)]
	public interface IBatch
	{
		[DispId(1)]
		int ID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void Open();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void Close();

		[DispId(4)]
		bool IsOpen { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Getter and setter share DispId 5 so late-bound callers see one property; the setter
		/// takes the string as an input-only BSTR.
		/// </summary>
		[DispId(5)]
		string Title { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(7)]
		FCEngine.IProject Project { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(8)]
		FCEngine.IDocuments Documents { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// C# callers that omit DocID pass -1, which is written into their call site at compile
		/// time, so changing the default here does not reach callers that were already compiled.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		void Scan([In] bool Multiple, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.IScanningProfile Profile, [In] int DocID = -1);
		/// <summary>
		/// BadFiles and DocIds are In/Out by ref: the caller passes a variable holding an interface
		/// pointer, and after the call that variable holds whatever the native side left in it,
		/// which may be a different object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void AddImages([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IStringsCollection Files, [In] int DocID, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.IImageLoadingParams LoadingParams, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.IImageGroupingParams GroupingParams, [In, Out, MarshalAs(UnmanagedType.Interface)] ref FCEngine.IStringsCollection BadFiles, [In, Out, MarshalAs(UnmanagedType.Interface)] ref FCEngine.ILongsCollection DocIds);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void AddImage([In, MarshalAs(UnmanagedType.BStr)] string Path);
		/// <summary>
		/// Takes document IDs, while ForceApplyDocumentDefinition below takes page IDs; both are
		/// plain ILongsCollection values, so the type system will not catch one kind of ID passed
		/// in place of the other.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		void ApplyDocumentDefinitions([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds, [In] bool Incremental, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.ISectionDefinitionsCollection Sections);
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		void ForceApplyDocumentDefinition([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection PageIds, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.ISectionDefinition Section);
		/// <summary>
		/// Mode crosses as the underlying integer of RecognitionModeEnum, so an enum value cast
		/// from an arbitrary integer is passed through unchecked on the managed side.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		void Recognize([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds, [In] FCEngine.RecognitionModeEnum Mode, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.ISectionDefinitionsCollection Sections);
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		void CheckRules([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds);
		/// <summary>
		/// The returned pointer is wrapped in a runtime-callable wrapper; it is the only method on
		/// IBatch that returns an object rather than void.
		/// </summary>
		[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.IVerificationSession StartVerification([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		void Export([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.IExportParams Params);
		/// <summary>
		/// Errors and Warnings are read-only here; the collections they return are read through
		/// their own interface.
		/// </summary>
		[DispId(18)]
		FCEngine.IStringsCollection Errors { [DispId(18), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(19)]
		FCEngine.IStringsCollection Warnings { [DispId(19), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		void DeleteRecognitionResults([In, MarshalAs(UnmanagedType.Interface)] FCEngine.ILongsCollection DocIds);
	}

	/// <summary>
	/// Unlike the other interfaces this one carries no DispIds, so its seven callbacks are told
	/// apart only by their slot order and exact signatures.
	/// </summary>
	[TypeLibType((short)256), Guid("9000204D-0000-48FF-9197-57B7554849BA"), ComImport, InterfaceType((short)1)]
	public interface IBatchEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnBatchProgress([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPageProgress([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In] int Percentage);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPageRectProcessed([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string RecognizerTip);
		/// <summary>
		/// ShouldTerminate is In/Out: the implementer receives the current value, and whatever it
		/// assigns is marshaled back to the caller when the method returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnProcessMessages([In, Out] ref bool ShouldTerminate);
		/// <summary>
		/// Like OnProcessMessages, the implementer can hand a flag back through ShouldTerminate,
		/// here together with the page and message text.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnError([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [In, Out] ref bool ShouldTerminate);
		/// <summary>
		/// MessageBoxResult is an In/Out integer, so the value the implementer assigns returns to
		/// the caller; Type arrives as a plain integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnWarning([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Type, [In, Out] ref int MessageBoxResult);
	}

	/// <summary>
	/// Each of the seven delegate types copies one IBatchEvents method's parameter list exactly,
	/// including its In/Out ref parameters, so a handler written for a delegate accepts the same
	/// arguments; ComVisible(false) keeps them out of COM type exports.
	/// </summary>
	[ComVisible(false)]
	public delegate void IBatchEvents_OnBatchProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);

	[ComVisible(false)]
	public delegate void IBatchEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [In, Out] ref bool ShouldTerminate);

	[ComVisible(false)]
	public delegate void IBatchEvents_OnPageProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In] int Percentage);

	[ComVisible(false)]
	public delegate void IBatchEvents_OnPageRectProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

	/// <summary>
	/// The ref parameter is kept in the delegate, so a handler assigning ShouldTerminate changes
	/// the variable its invoker passed.
	/// </summary>
	[ComVisible(false)]
	public delegate void IBatchEvents_OnProcessMessagesEventHandler([In, Out] ref bool ShouldTerminate);

	[ComVisible(false)]
	public delegate void IBatchEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string RecognizerTip);

	[ComVisible(false)]
	public delegate void IBatchEvents_OnWarningEventHandler([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In] int Type, [In, Out] ref int MessageBoxResult);

	[Guid("90002003-0000-48FF-9197-57B7554849BA"), ComImport, TypeLibType((short)4288)]
	public interface IBatches
	{
		/// <summary>
		/// DispId 0 makes this indexer the default member for late-bound callers, and IndexerName
		/// gives it the metadata name Element while C# code still writes batches[i].
		/// </summary>
		[DispId(0), IndexerName("Element")]
		FCEngine.IBatch this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// An omitted Name is passed as the string "0", fixed into the caller at compile time.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.IBatch AddNew([In, MarshalAs(UnmanagedType.BStr)] string Name = "0");
		[DispId(2)]
		int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Looks up by position like the indexer, whereas FindByID and DeleteByID take the value
		/// read from IBatch.ID; nothing here ties a position to an ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.IBatch Item([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void DeleteByID([In] int ID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void DeleteAll();
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.IBatch FindByID([In] int ID);
	}

	/// <summary>
	/// Blocks form a tree through Parent and Children, and each block also points to its page, its
	/// field and the definitions it was built from.
	/// </summary>
	[TypeLibType((short)4288), Guid("90002023-0000-48FF-9197-57B7554849BA"), ComImport]
	public interface IBlock
	{
		[DispId(1)]
		FCEngine.BlockTypeEnum Type { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(2)]
		FCEngine.IBlock Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(3)]
		FCEngine.IBlocks Children { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(4)]
		FCEngine.IPage Page { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(5)]
		FCEngine.IField Field { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(6)]
		FCEngine.IBlockDefinition BlockDefinition { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(7)]
		FCEngine.IFieldDefinition FieldDefinition { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Unlike IBlockDefinition.Region this property has a setter, so a block's region can be
		/// replaced while its definition's region is only read.
		/// </summary>
		[DispId(8)]
		FCEngine.IRegion Region { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		void Move([In] int DeltaX, [In] int DeltaY);
		[DispId(10)]
		bool IsMatched { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// When Page is omitted, null is passed and crosses to native code as a null interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void MatchBlock([In, MarshalAs(UnmanagedType.Interface)] FCEngine.IRegion Region, [In, MarshalAs(UnmanagedType.Interface)] FCEngine.IPage Page = null);
		/// <summary>
		/// The five As methods each return the same block through a narrower interface; Type can be
		/// read first to choose which one to call.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.ITextBlock AsTextBlock();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.IBarcodeBlock AsBarcodeBlock();
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.ICheckmarkBlock AsCheckmarkBlock();
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.ICheckmarkGroupBlock AsCheckmarkGroupBlock();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FCEngine.ITableBlock AsTableBlock();
	}

	/// <summary>
	/// Counterpart of IBlock on the definition side, linked to IPageDefinition and IFieldDefinition
	/// rather than to a live page and field.
	/// </summary>
	[Guid("9000203A-0000-48FF-9197-57B7554849BA"), TypeLibType((short)4288), ComImport]
	public interface IBlockDefinition
	{
		[DispId(1)]
		int ID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(2)]
		string Name { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		FCEngine.BlockTypeEnum Type { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(4)]
		FCEngine.IPageDefinition Page { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(5)]
		FCEngine.IFieldDefinition Field { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(6)]
		FCEngine.IRegion Region { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Region has no setter on this interface, so Move and the RecognitionParams setter are the
		/// only members here that take input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void Move([In] int DeltaX, [In] int DeltaY);
		/// <summary>
		/// The setter takes an interface pointer to a parameters object, and the getter returns one
		/// through a runtime-callable wrapper.
		/// </summary>
		[DispId(8)]
		FCEngine.IRecognitionParams RecognitionParams { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

	}
}
