using System.Runtime.InteropServices;

namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс описателя типа документа (шаблона)
    /// </summary>
    [Guid("9094c28c-891c-48a7-b384-2e71b19826d0"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IDocumentTypeInfo
    {
        /// <summary>
        /// Имя шаблона
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Отображаемое название
        /// </summary>
        string Caption { get; }
        /// <summary>
        /// Taken from the template's locale attribute; may be null.
        /// </summary>
        string Locale { get; }
        /// <summary>
        /// True when the template has no publish order (Order is Int32.MaxValue).
        /// </summary>
        bool IsHidden { get; }
        /// <summary>
        /// Reflects the license check for the template.
        /// </summary>
        bool IsEnabled { get; }
        /// <summary>
        /// Порядок в списке
        /// </summary>
        int Order { get; }
    }
}
