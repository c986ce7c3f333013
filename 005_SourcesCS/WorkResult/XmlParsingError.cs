/*
 * Error result for a package description file that failed to parse.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>
    /// Ошибка - некорректность xml описания 
    /// </summary>
    [Serializable]
    public class XmlParsingError : ErrorResult
    {
        private string folder;
        private string helptext;

        public XmlParsingError(string folder, string helptext)
            : base()
        {
            this.folder = folder;
            this.helptext = helptext;
        }
        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The path is built as folder plus "\batchdesc.xml", and helptext follows after a
                // colon.
                return @"Ошибка разбора фала описания " + folder + @"\batchdesc.xml: "+helptext;
            }
        }

        #endregion
    }

}
