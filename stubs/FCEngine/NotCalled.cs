// Stand-in (stubs/) for FlexiCapture Engine: the members of the engine's interfaces that the project never calls.
// Written out from the interop's declarations; each one refuses.
using System;
using FCEngine;

namespace FCEngineStub
{
    public partial class ProcessingError
    {
        /// <summary>
        /// This is an explicit implementation, so GetType() called on a ProcessingError variable
        /// still reaches object.GetType(). Only a call through IProcessingError throws, where the
        /// engine returns the error's type.
        /// </summary>
        ProcessingErrorTypeEnum IProcessingError.GetType() { throw new NotImplementedException(); }
        IFileAdapter IProcessingError.ImageFile() { throw new NotImplementedException(); }
    }

    public partial class Block
    {
        /// <summary>
        /// A caller reaching these members through COM gets the exception's HResult, E_NOTIMPL,
        /// where the engine returns the block's parts and data.
        /// </summary>
        IBarcodeBlock IBlock.AsBarcodeBlock() { throw new NotImplementedException(); }
        ICheckmarkBlock IBlock.AsCheckmarkBlock() { throw new NotImplementedException(); }
        ICheckmarkGroupBlock IBlock.AsCheckmarkGroupBlock() { throw new NotImplementedException(); }
        ITableBlock IBlock.AsTableBlock() { throw new NotImplementedException(); }
        ITextBlock IBlock.AsTextBlock() { throw new NotImplementedException(); }
        IBlockDefinition IBlock.BlockDefinition { get { throw new NotImplementedException(); } }
        IBlocks IBlock.Children { get { throw new NotImplementedException(); } }
        IField IBlock.Field { get { throw new NotImplementedException(); } }
        IFieldDefinition IBlock.FieldDefinition { get { throw new NotImplementedException(); } }
        bool IBlock.IsMatched { get { throw new NotImplementedException(); } }
        void IBlock.MatchBlock(IRegion Region, IPage Page) { throw new NotImplementedException(); }
        void IBlock.Move(int DeltaX, int DeltaY) { throw new NotImplementedException(); }
        IBlock IBlock.Parent { get { throw new NotImplementedException(); } }
        BlockTypeEnum IBlock.Type { get { throw new NotImplementedException(); } }
    }

    public partial class CharParams
    {
        int ICharParams.CharConfidence { get { throw new NotImplementedException(); } }
        bool ICharParams.IsEditedByRules { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ICharParams.IsEditedByUser { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        LanguageIdEnum ICharParams.LanguageID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string ICharParams.LanguageName { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ICharParams.NeedsGroupVerification { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool ICharParams.NeedsVerification { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int ICharParams.PageID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class Document
    {
        IAssemblingErrors IDocument.AssemblingErrors { get { throw new NotImplementedException(); } }
        IBatch IDocument.Batch { get { throw new NotImplementedException(); } }
        void IDocument.CheckRules(IField ModifiedField) { throw new NotImplementedException(); }
        /// <summary>
        /// Close, Open and Save throw here, so a document can be neither opened, closed nor saved
        /// through this stub, unlike the engine.
        /// </summary>
        void IDocument.Close(bool SaveChanges) { throw new NotImplementedException(); }
        bool IDocument.HasRuleErrors { get { throw new NotImplementedException(); } }
        int IDocument.ID { get { throw new NotImplementedException(); } }
        bool IDocument.IsExported { get { throw new NotImplementedException(); } }
        bool IDocument.IsVerified { get { throw new NotImplementedException(); } }
        LockTypeEnum IDocument.LockType { get { throw new NotImplementedException(); } }
        void IDocument.Open(bool WriteAccess) { throw new NotImplementedException(); }
        void IDocument.RecognizeBlocks(IBlocksCollection Blocks) { throw new NotImplementedException(); }
        IRuleErrors IDocument.RuleErrors { get { throw new NotImplementedException(); } }
        void IDocument.Save() { throw new NotImplementedException(); }
        string IDocument.Title { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class DocumentDefinition
    {
        bool IDocumentDefinition.Check() { throw new NotImplementedException(); }
        ICustomLanguages IDocumentDefinition.CustomLanguages { get { throw new NotImplementedException(); } }
        ILanguage IDocumentDefinition.DefaultLanguage { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        TextTypeEnum IDocumentDefinition.DefaultTextType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        LanguageIdEnum IDocumentDefinition.DefaultWritingStyle { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string IDocumentDefinition.Description { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        IStringsCollection IDocumentDefinition.Errors { get { throw new NotImplementedException(); } }
        IExportParams IDocumentDefinition.ExportParams { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string IDocumentDefinition.GUID { get { throw new NotImplementedException(); } }
        int IDocumentDefinition.ID { get { throw new NotImplementedException(); } }
        bool IDocumentDefinition.IsValid { get { throw new NotImplementedException(); } }
        string IDocumentDefinition.LicenseInfo { get { throw new NotImplementedException(); } }
        IPageAnalysisParams IDocumentDefinition.PageAnalysisParams { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        IPageDefinitions IDocumentDefinition.Pages { get { throw new NotImplementedException(); } }
        ISectionDefinitions IDocumentDefinition.Sections { get { throw new NotImplementedException(); } }
        IStringsCollection IDocumentDefinition.Warnings { get { throw new NotImplementedException(); } }
        /// <summary>
        /// Saving a definition to a file or a stream throws here, while the engine writes the
        /// definition out.
        /// </summary>
        void ICustomStorage.SaveToFile(string Path) { throw new NotImplementedException(); }
        void ICustomStorage.SaveToStream(IWriteStream stream) { throw new NotImplementedException(); }
    }

    public partial class FieldDefinition
    {
        IFieldDefinitions IFieldDefinition.Children { get { throw new NotImplementedException(); } }
        void IFieldDefinition.CopyFrom(IFieldDefinition From) { throw new NotImplementedException(); }
        IDocumentDefinition IFieldDefinition.DocumentDefinition { get { throw new NotImplementedException(); } }
        string IFieldDefinition.Format { get { throw new NotImplementedException(); } }
        int IFieldDefinition.ID { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsCalculable { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsDisabled { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsFlexible { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsManuallyEntered { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsReadOnly { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsRepeatable { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsRequired { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.IsVisible { get { throw new NotImplementedException(); } }
        FieldValueVerificationEnum IFieldDefinition.MarkFieldValueForVerification { get { throw new NotImplementedException(); } }
        IFieldDefinition IFieldDefinition.Parent { get { throw new NotImplementedException(); } }
        IRecognitionParams IFieldDefinition.RecognitionParams { get { throw new NotImplementedException(); } }
        bool IFieldDefinition.ShouldCheckConstraints { get { throw new NotImplementedException(); } }
        FieldTypeEnum IFieldDefinition.Type { get { throw new NotImplementedException(); } }
    }

    public partial class FieldValue
    {
        IFieldChoiceValue IFieldValue.AsChoice { get { throw new NotImplementedException(); } }
        IFieldPictureValue IFieldValue.AsPicture { get { throw new NotImplementedException(); } }
        IStringsCollection IFieldValue.Errors { get { throw new NotImplementedException(); } }
        bool IFieldValue.IsEmpty { get { throw new NotImplementedException(); } }
        bool IFieldValue.IsEqual(IFieldValue Value) { throw new NotImplementedException(); }
        bool IFieldValue.IsSuspicious { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool IFieldValue.IsValid { get { throw new NotImplementedException(); } }
        bool IFieldValue.IsVerified { get { throw new NotImplementedException(); } }
        bool IFieldValue.NeedsVerification { get { throw new NotImplementedException(); } }
        void IFieldValue.SetVerified() { throw new NotImplementedException(); }
        IStringsCollection IFieldValue.Warnings { get { throw new NotImplementedException(); } }
    }

    public partial class ImageLoadingParams
    {
        /// <summary>
        /// Only the five properties declared in Images.cs work. These members throw, so CopyFrom
        /// cannot duplicate a params object and rotation, inversion and garbage removal cannot be
        /// set, unlike in the engine.
        /// </summary>
        bool IImageLoadingParams.AutocorrectResolution { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        void IImageLoadingParams.CopyFrom(IImageLoadingParams From) { throw new NotImplementedException(); }
        bool IImageLoadingParams.DeleteOriginalImages { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        RotationTypeEnum IImageLoadingParams.ImageRotation { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string IImageLoadingParams.InvalidImagesFolder { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool IImageLoadingParams.InvertImage { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool IImageLoadingParams.MirrorImage { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string IImageLoadingParams.ProcessedImagesFolder { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool IImageLoadingParams.RemoveGarbage { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public partial class ImageTools
    {
        /// <summary>
        /// Both throw here, so orientation can only be detected, always as no rotation, and then
        /// applied through RotateImageByRotationType; the engine corrects orientation and filters
        /// colour itself.
        /// </summary>
        IImage IImageProcessingTools.CorrectOrientationByText(IImage Image, ILanguage Language) { throw new NotImplementedException(); }
        IImage IImageProcessingTools.FilterColor(IImage Image, IRegion Region, ColorToFilterEnum Color, FilterColorModeEnum Mode) { throw new NotImplementedException(); }
    }

    public partial class Language
    {
        IGroupLanguage ILanguage.AsGroupLanguage() { throw new NotImplementedException(); }
        ISimpleLanguage ILanguage.AsSimpleLanguage() { throw new NotImplementedException(); }
        void ILanguage.CopyFrom(ILanguage From) { throw new NotImplementedException(); }
        DatatypeCategoryEnum ILanguage.DatatypeCategory { get { throw new NotImplementedException(); } }
        string ILanguage.ExternalName { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        LanguageCategoryEnum ILanguage.LanguageCategory { get { throw new NotImplementedException(); } }
        string ILanguage.LetterSet { get { throw new NotImplementedException(); } }
        LanguageTypeEnum ILanguage.Type { get { throw new NotImplementedException(); } }
    }

    public partial class License
    {
        int ILicense.AvailableEngineModules { get { throw new NotImplementedException(); } }
        int ILicense.AvailableExportFormats { get { throw new NotImplementedException(); } }
        int ILicense.AvailableFlexiCaptureEngineModules { get { throw new NotImplementedException(); } }
        int ILicense.AvailableTextTypes { get { throw new NotImplementedException(); } }
        int ILicense.AvailableVisualComponents { get { throw new NotImplementedException(); } }
        LicenseCounterMeasuringUnitEnum ILicense.CounterMeasureUnit { get { throw new NotImplementedException(); } }
        bool ILicense.IsAbsoluteTimeLimitationUsed { get { throw new NotImplementedException(); } }
        bool ILicense.IsRelativeTimeLimitationUsed { get { throw new NotImplementedException(); } }
        LicenseLimitationPeriodEnum ILicense.LimitationPeriod { get { throw new NotImplementedException(); } }
        int ILicense.RelativeDays { get { throw new NotImplementedException(); } }
        int ILicense.UnitsPerPeriod { get { throw new NotImplementedException(); } }
    }

    public partial class Page
    {
        IBlocks IPage.Blocks { get { throw new NotImplementedException(); } }
        string IPage.ErrorText { get { throw new NotImplementedException(); } }
        int IPage.ID { get { throw new NotImplementedException(); } }
        bool IPage.IsAnalyzed { get { throw new NotImplementedException(); } }
        bool IPage.IsRecognized { get { throw new NotImplementedException(); } }
        IFieldValue IPage.KeyValue { get { throw new NotImplementedException(); } }
        string IPage.Name { get { throw new NotImplementedException(); } }
        string IPage.OriginalImagePath { get { throw new NotImplementedException(); } }
        IPageDefinition IPage.PageDefinition { get { throw new NotImplementedException(); } }
        IImageDocument IPage.ReadOnlyImage { get { throw new NotImplementedException(); } }
        ISectionDefinition IPage.SectionDefinition { get { throw new NotImplementedException(); } }
        void IPage.TransformImage(ImageTransformationEnum TransformationType) { throw new NotImplementedException(); }
        PageTypeEnum IPage.Type { get { throw new NotImplementedException(); } }
        string IPage.WarningText { get { throw new NotImplementedException(); } }
    }

    public partial class Pages
    {
        void IPages.Attach(IPage Page, int position) { throw new NotImplementedException(); }
        void IPages.DeleteByID(int ID) { throw new NotImplementedException(); }
        void IPages.MoveByID(int ID, int position) { throw new NotImplementedException(); }
    }


    public partial class RecognizedText
    {
        ICharParams IText.DefaultCharParams { get { throw new NotImplementedException(); } }
        void IText.Delete(int From, int To) { throw new NotImplementedException(); }
        void IText.Insert(IText Text, int Pos) { throw new NotImplementedException(); }
        int IText.NextGroup(int Pos, int Mask) { throw new NotImplementedException(); }
        /// <summary>
        /// Reading PlainText through IText throws here, whereas the engine returns the text as a
        /// string.
        /// </summary>
        string IText.PlainText { get { throw new NotImplementedException(); } }
        void IText.SetCharParams(int Pos, int Count, ICharParams Params, int Mask) { throw new NotImplementedException(); }
    }

    public partial class Region
    {
        void IRegion.AddRect(int Left, int Top, int Right, int Bottom) { throw new NotImplementedException(); }
        void IRegion.CopyFrom(IRegion From) { throw new NotImplementedException(); }
        bool IRegion.HasIntersectionWithRect(int Left, int Top, int Right, int Bottom) { throw new NotImplementedException(); }
        bool IRegion.HasIntersectionWithRegion(IRegion Region) { throw new NotImplementedException(); }
        bool IRegion.IsEmpty { get { throw new NotImplementedException(); } }
        bool IRegion.IsEqual(IRegion Region) { throw new NotImplementedException(); }
        bool IRegion.IsPointInRegion(int X, int Y) { throw new NotImplementedException(); }
        bool IRegion.IsRectInRegion(int Left, int Top, int Right, int Bottom) { throw new NotImplementedException(); }
        bool IRegion.IsRegionInRegion(IRegion Region) { throw new NotImplementedException(); }
        void IRegion.LoadFromFile(string Path) { throw new NotImplementedException(); }
        void IRegion.LoadFromMemory(int HGlobal) { throw new NotImplementedException(); }
        void IRegion.MakeEmpty() { throw new NotImplementedException(); }
        void IRegion.SaveToFile(string Path) { throw new NotImplementedException(); }
        int IRegion.SaveToMemory() { throw new NotImplementedException(); }
    }

    public partial class StringsCollection
    {
        void IStringsCollection.CopyFrom(IStringsCollection From) { throw new NotImplementedException(); }
        void IStringsCollection.DeleteAll() { throw new NotImplementedException(); }
        void IStringsCollection.DeleteAt(int Index) { throw new NotImplementedException(); }
        void IStringsCollection.Insert(string Value, int Index) { throw new NotImplementedException(); }
    }
}
