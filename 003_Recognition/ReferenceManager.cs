using System.Collections.Generic;
using System.IO;
using TORLATIX.Objects;
using FCEngine;

/// <summary>
/// Contains classes related with recognition of forms and their fields.
/// </summary>
namespace TORLATIX.Recognition
{
    /// <summary>
    /// Engine reference manager.
    /// </summary>
    class ReferenceManager : IReferenceManager
    {
        /// <summary>
        /// References that start with this prefix are served from the dictionary and never looked
        /// up on disk.
        /// </summary>
        private readonly string prefix = "template://";
        private Dictionary<string, FileAdapter> files = new Dictionary<string, FileAdapter>();

        /// <summary>
        /// Добавляет шаблон в список файлов 
        /// </summary>
        /// <param name="template">в качестве ключа используется GUID шаблона.</param>
        public string AddTemplate(WorkTemplate template)
        {
            // A template already added under the same GUID keeps its first adapter, so a changed
            // body is not picked up.
            string key = prefix + template.Guid;
            if (!files.ContainsKey(key))
                files.Add(key, new FileAdapter(new ReadStream(template.TemplateBody)));
            return key;
        }

        /// <summary>
        /// Возвращает шаблон по ключу.
        /// </summary>
        public IFileAdapter ResolveReference(string fileReference)
        {
            // A prefixed key that was never added throws KeyNotFoundException. A null reference
            // throws. An existing path gets a new adapter on every call.
            if (fileReference.StartsWith(prefix))
                return files[fileReference];
            else if (File.Exists(fileReference))
                return new FileAdapter(fileReference);
            else
                return files[fileReference];
        }
    }
}
