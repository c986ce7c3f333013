/*
 * Error result for a required child tag missing from a parent tag of a package-template
 * description.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    //НЕ найден ОБЯЗАТЕЛЬНЫЙ тэг
    [Serializable]
    public class TagNotFoundError : ErrorResult
    {
        private string tagname;
        private string parenttag;
        public TagNotFoundError(string tagname, string parenttag):base()
        {
            // SimpleXmlTag.AssertTag passes its XPath as tagname, so the message may show a path
            // rather than a plain name.
            this.tagname = tagname;
            this.parenttag = parenttag;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                return String.Format("Ошибка описания шаблона пакетов, не найден обязательный тэг {0} в теге {1}", tagname, parenttag);
            }
        }

        #endregion
    }
}
