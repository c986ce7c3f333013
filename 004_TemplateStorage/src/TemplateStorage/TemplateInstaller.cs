using System;
using System.IO;

using TORLATIX.Objects;
using TORLATIX.Tools;
using TORLATIX.Tools.WorkResult;

namespace TORLATIX.TemplateStorage
{
	/// <summary>
	/// Предоставляет методы для загрузки и установки шаблона
	/// </summary>
	public static class TemplateInstaller
	{
		/// <summary>
		/// Загружает шаблон из папки
		/// </summary>
		/// <param name="foldername">путь к папке</param>
		/// <param name="loaded">загруженный шаблон (null если ошибка)</param>
		/// <returns>воркрес загрузки</returns>
		public static WorkListing LoadTemplate(string foldername, out WorkTemplate loaded)
		{
			WorkListing ret = new WorkListing("Загрузка шаблона");
			loaded = null;
			if (!Directory.Exists(foldername))
				return ret.Apply(new FolderNotFoundError(foldername));

			if (!File.Exists(Path.Combine(foldername, "batchdesc.xml")))
				return ret.Apply(new DescriptionNotFoundError(foldername));

			try
			{
				Tools.Xml.SimpleXmlTag.Load(Path.Combine(foldername, "batchdesc.xml"));
			}
			catch (Exception e)
			{
				return ret.Apply(new XmlParsingError(foldername, e.Message));
			}

			return ret;
		}

		/// <summary>
		/// Загружает шаблон из архива
		/// </summary>
		/// <param name="filename">полный путь к файлу архива</param>
		/// <param name="loaded">загруженный шаблон (null если ошибка)</param>
		/// <returns>воркрес загрузки</returns>
		public static WorkListing LoadTemplateFile(string filename, out WorkTemplate loaded)
		{
			WorkListing ret = new WorkListing("Загрузка шаблона");
			loaded = null;
			return ret;
		}

		/// <summary>
		/// Устанавливает шаблон в общие настройки
		/// </summary>
		/// <param name="filename">путь к файлу шаблона</param>
		/// <returns></returns>
		public static WorkListing InstallTemplate(string filename)
		{
			return null;
		}

		public static void InstallTo(string filename, string folder)
		{
		}

		public static void InstallLocal(string filename, string subfolder)
		{
		}
	}
}
