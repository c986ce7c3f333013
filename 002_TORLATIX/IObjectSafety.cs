using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace TORLATIX
{
    namespace PassportReaderSdk
    {

        /// <summary>
        /// Whether or not scripting for an control is safe.
        /// Enforced by browsers, not VB/Visual studio.
        /// </summary>
        [ComImport, Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComVisible(true)]
        public interface IObjectSafety
        {
            /// <summary>
            /// Get the safety status of the control.
            /// </summary>
            /// <param name="riid"></param>
            /// <param name="pdwSupportedOptions"></param>
            /// <param name="pdwEnabledOptions"></param>
            /// <returns></returns>
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);
            /// <summary>
            /// Set the safety status of the control.
            /// </summary>
            /// <param name="riid"></param>
            /// <param name="dwOptionSetMask"></param>
            /// <param name="dwEnabledOptions"></param>
            /// <returns></returns>
            [MethodImplAttribute(MethodImplOptions.PreserveSig)]
            int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
        };
    }
}
