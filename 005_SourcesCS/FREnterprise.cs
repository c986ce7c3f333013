/*
 * Reads the registry connection string, decodes even-length values and falls back to a default
 * when the result is empty.
 */
using System;
using Microsoft.Win32;

namespace TORLATIX.Tools
{
    public static class FREnterprise
    {
        public static string GetLocalConnectionString()
        {
            const string CEE_ENTERPRISE_FOLDER = @"SOFTWARE\TORLATIX\FormReader\6.5\EnterpriseEdition";
            RegistryKey key = Registry.LocalMachine.OpenSubKey(CEE_ENTERPRISE_FOLDER, false);
            string ret = (key == null) ? "" : (string)key.GetValue("ConnectionString", "");
            string encodeKey = "YOUR_DECODE_KEY";

            // Each encoded pair is a '1' flag for the high range plus a character offset by a key
            // character.
            if (ret.Length % 2 != 0) return ret; // not encoded

            string sResult = "";
            for (int i = 0, j = 0; i < ret.Length; i += 2)
            {
                int tmp = (int)ret[i + 1] - (int)encodeKey[(j + 1) % encodeKey.Length];
                // A difference of -5 becomes 122, or 249 if flagged.
                if (tmp < 0) tmp += 127;
                if (ret[i] == '1') tmp += 127;
                sResult += ((char)tmp).ToString();
                j++;
            }

            // A missing key or value decodes to empty and lands here.
            if (String.IsNullOrEmpty(sResult))
                sResult = "SERVER=(local)\\FR6ENTERPRISE; DATABASE=FR6EnterpriseDB; UID=FRE6User; PASSWORD=\"YOUR_PASSWORD\";";

            return sResult;
        }
    }
}
