using System;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
	/// <summary>
	/// Исключение: шаблон с таким именем уже добавлен.
	/// </summary>
	internal class TemplateAlreadyExistsException : SystemException
	{
		/// <summary>
		/// Конструктор исключения
		/// </summary>
		/// <param name="templateName">Имя шаблона</param>
		public TemplateAlreadyExistsException(string templateName) : base(string.Format("template {0} already added", templateName)) { }

	}
}
