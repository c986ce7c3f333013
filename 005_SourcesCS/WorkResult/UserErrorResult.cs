/*
 * Error result whose message is exactly the caller's text, kept in the public field name.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public class UserErrorResult:ErrorResult
    {
        public string name;
        public UserErrorResult(string name)
        {
            this.name = name;
        }
        public override string ResultText
        {
            get
            {
                // Returned unchanged, with no prefix.
                return name;
            }
        }
    }
}
