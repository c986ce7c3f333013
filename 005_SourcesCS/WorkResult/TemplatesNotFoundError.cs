/*
 * Error result for a package that contains no templates; the package name is a public field.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>В пакете НЕ найдено шаблонов</summary>
    [Serializable]
    public class TemplatesNotFoundError : ErrorResult
    {
        public string name;
        public TemplatesNotFoundError(string name)
        {
            this.name = name;
        }

        public override string ResultText
        {
            get
            {
                // For name "base" the message says no templates were found in package base.
                return String.Format("В пакете {0} не найдено шаблонов", name);
            }
        }
    }
}
