/*
 * Error result for an attribute whose value is not allowed, optionally listing the accepted
 * values.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    //НЕКОРРЕКТНЫЙ аттрибут
    [Serializable]
    public class IncorrectAttributeValueError : ErrorResult
    {
        private string attributename;
        private string parenttag;
        private string errorvalue;
        private string helptext;
        /// <summary>
        /// SimpleXmlTag.AssertAttrItems passes the accepted values here joined with ", ".
        /// </summary>
        public IncorrectAttributeValueError(string attributename, string parenttag,string errorvalue, string helptext): base()
        {
            this.attributename = attributename;
            this.parenttag = parenttag;
            this.errorvalue = errorvalue;
            this.helptext = helptext;
        }

         /// <summary>
         /// Without accepted values, ResultText ends right after the bad value.
         /// </summary>
         public IncorrectAttributeValueError(string attributename, string parenttag,string errorvalue) : base()
        {
            this.attributename = attributename;
            this.parenttag = parenttag;
            this.errorvalue = errorvalue;
            this.helptext = null;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                string error = String.Format("Ошибка описания шаблона пакетов, некорректное значение аттрибута {0} в теге {1}, равное {2}", attributename, parenttag, errorvalue);
                // A null or empty helptext leaves the suffix out; attribute "type" on tag "field"
                // with value "x" and helptext "A, B" ends with the required-values phrase followed
                // by "A, B".
                if (!string.IsNullOrEmpty(helptext))
                    return error+", Требуемые значения: "+helptext;
                return error;
            }
        }
        #endregion
    }
}
