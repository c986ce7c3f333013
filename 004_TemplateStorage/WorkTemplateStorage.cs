using System;
using System.Collections.Generic;
using System.IO;

using TORLATIX.Objects;
using TORLATIX.Tools;
using TORLATIX.Tools.WorkResult;

namespace TORLATIX.TemplateStorage
{
	/// <summary>
	/// Представляет набор установленных в данный момент шаблонов
	/// </summary>
	[Serializable]
	public class WorkTemplateStorage : WorkTemplateList
	{
		/// <summary>
		/// Загруженные хранилища
		/// </summary>
		private static Dictionary<string, WorkTemplateStorage> opened = new Dictionary<string, WorkTemplateStorage>();
		/// <summary>
		/// Струткура сихнронизации статичных переменных
		/// </summary>
		private static object staticLock = new object();
		/// <summary>
		/// Активное системное хранилище
		/// </summary>
		private static WorkTemplateStorage current;
		/// <summary>
		/// Текущая установленная активная кампания
		/// </summary>
		public static WorkTemplateStorage Current
		{
			get { return current; }
			set { current = value; }
		}


		private WorkTemplateStorage(string path) 
		{
			// Every .drdot file is loaded at open time. An exception from any one of them aborts
			// the whole open.
			foreach (string file in Directory.GetFiles(path, "*.drdot"))
			{
				Add(WorkTemplate.Load(file));
			}
			this.path = path;
		}

		/// <summary>
		/// Создает описание для хранилища шаблонов по указанному пути
		/// </summary>
		/// <param name="path">путь к папке с установленными шаблонами</param>
		/// <returns>объект описания хранилища</returns>
		public static WorkTemplateStorage OpenStorage(string path)
		{
			// Storages are cached by the exact path string. The same folder written two different
			// ways opens two separate instances.
			lock(staticLock) {
				if(opened.ContainsKey(path))
					return opened[path];

				try {
					// Only a newly opened storage becomes current. A cached one is returned
					// without changing current.
					current = new WorkTemplateStorage(path);
					opened[path] = current;
					return current;
				} catch(System.Runtime.Serialization.SerializationException) {
					//Старый формат хранилища, открыть невозможно!
				}
			}

			return null;
		}

		/// <summary>
		/// Открывает в системе хранилище в локальных настройках
		/// </summary>
		/// <param name="subfolder">подпапка в настройках программы</param>
		/// <param name="createIfNotExist">создать папку хранилища если ее там нет</param>
		/// <returns>Объект хранилища</returns>
		public static WorkTemplateStorage OpenLocal(string subfolder, bool createIfNotExist)
		{
			// With createIfNotExist false and no folder, Directory.GetFiles throws
			// DirectoryNotFoundException.
			if (createIfNotExist) Directory.CreateDirectory(ProgramFolders.ProgrammFile(subfolder));
			return OpenStorage(ProgramFolders.ProgrammFile(subfolder));
		}

		/// <summary>
		/// Открывает в системе хранилище в общих настройках
		/// </summary>
		/// <param name="subfolder">подпапка в настройках программы</param>
		/// <param name="createIfNotExist">создать папку хранилища если ее там нет</param>
		/// <returns>Объект хранилища</returns>
		public static WorkTemplateStorage OpenCommon(string subfolder, bool createIfNotExist)
		{
			if (createIfNotExist) Directory.CreateDirectory(ProgramFolders.CommonFile("TORLATIX", subfolder));
			return OpenStorage(ProgramFolders.CommonFile("TORLATIX", subfolder));
		}

		/// <summary>
		/// Event subscribers are excluded from serialization.
		/// </summary>
		[field: NonSerialized]
		public event OnTemplateRemovedHandler OnTemplateRemoved;
		[field: NonSerialized]
		public event CanTemplateRemovedHandler CanTemplateRemoved;
		[field: NonSerialized]
		public event OnTemplateAddedHandler OnTemplateAdded;

		private string path;
		
		/// <summary>
		/// Закрывает хранилище
		/// </summary>
		public void Close()
		{
			// Removing the entry from the cache makes the next OpenStorage for this path reread
			// the folder.
			lock (staticLock) {
				if (current == this)
					current = null;
				opened.Remove(path);
			}
		}

		public WorkListing RemoveTemplate(string templatename)
		{
			WorkListing ret = new WorkListing("Удаление шаблона");

			// Any non-empty reason vetoes removal; null or empty allows it. With several handlers,
			// only the last one's return value counts.
			string reason = FireCanTemplateRemoved(templatename);
			if(!string.IsNullOrEmpty(reason))  {
				return ret.Apply(new UserErrorResult(reason));
			}

			WorkTemplate template = this[templatename];
			Remove(template);

			// The file name must follow the install naming, template name plus .drdot. Otherwise
			// the file stays on disk.
			System.IO.File.Delete(System.IO.Path.Combine(path, template.Name + ".drdot"));

			// Subscribers are notified only after the list entry and the file are both gone.
			FireOnTemplateRemoved(templatename);

			return ret.Apply(new SuccessResult("Успешно удалён"));
		}

		private void FireOnTemplateRemoved(string templatename)
		{
			if(OnTemplateRemoved != null)
				OnTemplateRemoved(templatename);
		}

		private string FireCanTemplateRemoved(string templatename)
		{
			if (CanTemplateRemoved != null)
				return CanTemplateRemoved(templatename);
			return null;
		}

		private void FireOnTemplateAdded(string templateName)
		{
			if (OnTemplateAdded != null)
				OnTemplateAdded(templateName);
		}
	}

	/// <summary>
	/// Делегат обработчика вызова для удаления шаблона
	/// </summary>
	/// <param name="templatename">имя шаблона</param>
	public delegate void OnTemplateRemovedHandler(string templatename);
	/// <summary>
	/// Делегат обработчика вызова проверки возможности удаления шаблона
	/// </summary>
	/// <param name="templatename">имя шаблона</param>
	/// <returns>причина запрета (если пустая строка то удаление разрешено)</returns>
	public delegate string CanTemplateRemovedHandler(string templatename);
	/// <summary>
	/// Делегат обработчика вызова добавления шаблона
	/// </summary>
	public delegate void OnTemplateAddedHandler(string templateName);
}
