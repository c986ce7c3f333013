/*
 * Warning that a template of a package lacks a field; as a WarningResult it lets work continue.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    //НЕ найдено поле шаблона
    [Serializable]
    public class FieldNotFoundError : WarningResult
    {
        private string templateset;
        private string template;
        private string fieldname;
        public FieldNotFoundError(string templateset, string template, string fieldname): base()
        {
            this.templateset = templateset;
            this.template = template;
            this.fieldname = fieldname;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // Fills the places in argument order: package, template, field; the text says the
                // package's compatibility is limited.
                return string.Format("Совместимость пакета {0} ограничена, так как в шаблоне {1} не найдено поле {2}", templateset,template,fieldname);
            }
        }

        #endregion
    }
}
