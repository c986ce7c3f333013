/*
 * Holds descriptive settings for one document type: name, caption, locale, visibility, enabled
 * flag and sort order.
 */
namespace TORLATIX.PassportReaderSdk
{
    class DocumentTypeInfo : IDocumentTypeInfo
    {
      public string Name { get; set; }

      public string Caption { get; set; }

      public string Locale { get; set; }

      public bool IsHidden { get; set; }

      public bool IsEnabled { get; set; }

      public int Order { get; set; }
    };
}
