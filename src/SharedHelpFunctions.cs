using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;

namespace DRABEVIK
{
    public static class SharedHelpFunctions
    {
        public static bool StrIsAny(string s)
        {
            return !string.IsNullOrEmpty(s);
        }

        public static bool IsAny(object o)
        {
            return o != null;
        }

        public static bool IsNumber(string s)
        {
            // Follows the Visual Basic IsNumeric rules rather than double.TryParse.
            return Versioned.IsNumeric(s);
        }

        public static double ToNumber(object o)
        {
            // Throws when the value cannot be converted.
            return Conversions.ToDouble(o);
        }

        /// <summary>
        /// Gets the text between the first sStart and the next sEnd.
        /// </summary>
        public static string StrMidCharTerm(string s, string sStart, string sEnd)
        {
            // For "a[b]c[d]" with "[" and "]" this gives "b"; the result is null when either mark
            // is missing after the start.
            int iStart = s.IndexOf(sStart);
            if (iStart < 0) return null;
            iStart += sStart.Length;
            int iEnd = s.IndexOf(sEnd, iStart);
            if (iEnd < 0) return null;
            return s.Substring(iStart, iEnd - iStart);
        }

        /// <summary>
        /// Gets the text between the first sStart and the last sEnd.
        /// </summary>
        public static string StrMidCharTermE(string s, string sStart, string sEnd)
        {
            int iStart = s.IndexOf(sStart);
            if (iStart < 0) return null;
            iStart += sStart.Length;
            // The end is searched from the end of the string, so "a[b]c[d]" gives "b]c[d"; the
            // result is null when the last sEnd lies before the text after sStart.
            int iEnd = s.LastIndexOf(sEnd);
            if (iEnd < iStart) return null;
            return s.Substring(iStart, iEnd - iStart);
        }

        /// <summary>
        /// Turns \uXXXX escapes into characters.
        /// </summary>
        public static string DecodeUnicodeSequences(string s)
        {
            return Regex.Replace(s, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        public static string EncapsulateStringWithDoubleQuotes(string s)
        {
            return "\"" + s + "\"";
        }

        /// <summary>
        /// Gets the program that runs files of the given extension (appSettings of App.config).
        /// </summary>
        public static string GetApplicationByFileExtension(string sExtension)
        {
            // Null when appSettings has no key for the extension, e.g. ".py".
            return ConfigurationManager.AppSettings[sExtension];
        }

        public static bool CheckIfPythonIsInstalled()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(GetApplicationByFileExtension(".py"), "--version");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                using (Process process = Process.Start(info))
                {
                    // The output is read to the end before waiting, so a full redirected pipe
                    // cannot stall the process.
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                // Any failure to start, including an unset program path, counts as not installed.
                return false;
            }
        }

        public static bool CheckIfInternetIsAvailable()
        {
            // Reports only that some network interface is up, not that a remote host can be
            // reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
