/*
 * Reports a required attribute missing from a tag of a package-template description; as an
 * ErrorResult it stops further work.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>НЕ найден ОБЯЗАТЕЛЬНЫЙ аттрибут</summary>
    [Serializable]
    public class AttributeNotFoundError : ErrorResult
    {
        private string attributename;
        private string parenttag;
        public AttributeNotFoundError(string attributename, string parenttag): base()
        {
            this.attributename = attributename;
            this.parenttag = parenttag;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The attribute is named first and the enclosing tag second, in the constructor's
                // argument order.
                return String.Format("Ошибка описания шаблона пакетов, не найден обязательный аттрибут {0} в теге {1}", attributename, parenttag);
            }
        }
        #endregion
    }
}
