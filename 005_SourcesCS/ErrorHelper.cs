/*
 * Builds a readable multi-line report from an exception and all its inner exceptions, outermost
 * first. Each level shows the type name, the message and, when known, the throwing method and its
 * assembly.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TORLATIX.Tools
{
    public static class ErrorHelper
    {
        public static string FormatMessage(Exception e)
        {
            string message = "";
            // A null exception yields an empty string; otherwise each pass handles one level and
            // then steps to its inner exception.
            while (e != null)
            {
                string targetSite = "";
                if (e.TargetSite != null)
                {
                    targetSite = e.TargetSite.ToString();
                    Assembly declaringAssembly;
                    // Methods without a declaring type, such as module-level ones, fall back to
                    // the module's assembly.
                    if (e.TargetSite.DeclaringType != null) declaringAssembly = e.TargetSite.DeclaringType.Assembly;
                    else declaringAssembly = e.TargetSite.Module.Assembly;
                    if (declaringAssembly != null)
                        targetSite += " in " + declaringAssembly.FullName;
                }
                if (e is COMException)
                {
                    COMException comEx = e as COMException;
                    // COM errors also show their HRESULT from ErrorCode.
                    message += String.Format("{0} ({1}): {2}\r\n", e.GetType().Name, comEx.ErrorCode, e.Message);
                }
                else
                {
                    message += String.Format("{0}: {1}\r\n", e.GetType().Name, e.Message);
                }
                if (targetSite.Length > 0)
                    message += "   at " + targetSite + "\r\n";
                e = e.InnerException;
                if (e != null)
                    message += "\r\nInner Exception\r\n";
            }
            return message;
        }
    }
}
