/*
 * Error result saying a new package is incompatible with the old version because a template is
 * missing from it.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    //отсутствует шаблон

    [Serializable]
    public class TemplateNotFoundError : ErrorResult
    {
        private string templateset;
        private string template;
        public TemplateNotFoundError(string templateset, string template)
        {
            this.templateset = templateset;
            this.template = template;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The package name fills the first place and the template name the second.
                return string.Format("Новый пакет {0} несовместим со старой версией, так как в нём не найден шаблон {1}",templateset,template);
            }
        }

        #endregion
    }

}
