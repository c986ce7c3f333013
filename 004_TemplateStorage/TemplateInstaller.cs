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
			// Cleared first, so every early return leaves the out parameter null.
			loaded = null;
			if (!Directory.Exists(foldername))
				return ret.Apply(new FolderNotFoundError(foldername));

			if (!File.Exists(Path.Combine(foldername, "batchdesc.xml")))
				return ret.Apply(new DescriptionNotFoundError(foldername));

			Tools.Xml.SimpleXmlTag tag;
			try
			{
				tag = Tools.Xml.SimpleXmlTag.Load(Path.Combine(foldername, "batchdesc.xml"));
			}
			catch (Exception e)
			{
				return ret.Apply(new XmlParsingError(foldername, e.Message));
			}

			// рядом с описанием лежит файл формы (тело шаблона), его имя - в атрибуте form
			if (!tag.AssertAttr("form", "имя файла формы"))
			{
				// The form path is relative to the template folder.
				string form = Path.Combine(foldername, tag.Get("form", (string)null));
				if (!File.Exists(form))
					return ret.Apply(new FormFileNotFoundError(form));
				WorkTemplate template = new WorkTemplate(tag);
				template.TemplateBody = File.ReadAllBytes(form);
				// The template is handed out only when the description's listing allows
				// continuing. Otherwise loaded stays null and the errors travel in the returned
				// listing.
				if (tag.Listing.CanContinue)
					loaded = template;
			}
			// Problems recorded while reading the description are copied into the result, even on
			// success.
			ret.AddRange(tag.Listing);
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
			if (!File.Exists(filename))
				return ret.Apply(new FormFileNotFoundError(filename));
			try
			{
				// Any exception from loading is reported as a parsing error. loaded then stays
				// null.
				loaded = WorkTemplate.Load(filename);
			}
			catch (Exception e)
			{
				return ret.Apply(new XmlParsingError(filename, e.Message));
			}
			return ret;
		}

		/// <summary>
		/// Устанавливает шаблон в общие настройки
		/// </summary>
		/// <param name="filename">путь к файлу шаблона</param>
		/// <returns></returns>
		public static WorkListing InstallTemplate(string filename)
		{
			// Shared install location: the common TORLATIX\Templates folder.
			return install(filename, ProgramFolders.CommonFile("TORLATIX", "Templates"));
		}

		public static void InstallTo(string filename, string folder)
		{
			// Unlike InstallTemplate, failure is raised as an exception carrying the listing text.
			WorkListing ret = install(filename, folder);
			if (!ret.CanContinue)
				throw new Exception(ret.GetListing());
		}

		public static void InstallLocal(string filename, string subfolder)
		{
			InstallTo(filename, ProgramFolders.ProgrammFile(subfolder));
		}

		/// <summary>
		/// Копирует файл шаблона в папку хранилища под именем шаблона (как его удаляет WorkTemplateStorage.RemoveTemplate)
		/// </summary>
		private static WorkListing install(string filename, string folder)
		{
			WorkTemplate template;
			WorkListing ret = LoadTemplateFile(filename, out template);
			ret.Task = "Установка шаблона";
			// A null template means loading failed. The load listing is returned under the install
			// task name.
			if (template == null)
				return ret;
			Directory.CreateDirectory(folder);
			// The target name is the template name plus .drdot, not the source file name. An
			// existing file with that name is overwritten.
			File.Copy(filename, Path.Combine(folder, template.Name + ".drdot"), true);
			return ret.Apply(new SuccessResult("Шаблон " + template.Name + " установлен"));
		}
	}
}
