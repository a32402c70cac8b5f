/*
 * Static helpers for backslash-separated path strings, null-tolerant substrings, generated file
 * names and readable file sizes. The path helpers find the last backslash and then cut the string
 * with StrLeft, StrMid and StrRight. Those three turn null or out-of-range input into an empty or
 * clamped string instead of throwing. Most public methods take object parameters and cast them to
 * string, so callers must pass a string or null. Size formatting reads its unit suffixes and
 * decimal counts from the nested VariableFileSizeUnits class.
 */
using System;
using System.IO;
using System.Text;

namespace DataWipe
{
    class Fnc
    {
        /// <summary>
        /// One Random instance is shared by every call to GetRandomFileName.
        /// </summary>
        private static Random _RND = new Random();

        public static string AddPathSlash(object sPath)
        {
            // The cast throws InvalidCastException for a non-string argument; null and empty both
            // yield "".
            if (string.IsNullOrEmpty((string)sPath))
                return "";
            // Only one backslash is appended, so "C:\dir" becomes "C:\dir\" and "C:\dir\" is
            // returned unchanged.
            if (StrRight(sPath, 1) == @"\")
                return (string)sPath;
            return (string)sPath + @"\";
        }

        public static int GetBestWidth(int iOriginalWidth, int iMaxWidth, int iMinWidth)
        {
            int iBestWidth;
            iBestWidth = iOriginalWidth;
            // The maximum is applied before the minimum, so when iMinWidth exceeds iMaxWidth the
            // minimum wins: (500, 400, 450) returns 450.
            if (iBestWidth > iMaxWidth)
            {
                iBestWidth = iMaxWidth;
            }
            if (iBestWidth < iMinWidth)
            {
                iBestWidth = iMinWidth;
            }
            return iBestWidth;
        }

        public static string GetFileName(object sFileName)
        {
            int iIndex;
            if (string.IsNullOrEmpty((string)sFileName))
            {
                return "";
            }
            // With no backslash the whole input is treated as the name, so "file.txt" comes back
            // as is.
            iIndex = ((string)sFileName).LastIndexOf('\\');
            if (iIndex >= 0)
            {
                // For "C:\dir\file.txt" the index is 6, and the text from index 7 gives
                // "file.txt".
                return StrMid(sFileName, iIndex + 1);
            }
            return (string)sFileName;
        }

        public static string GetFilePath(object sFileName, bool bAddPathSlash = true)
        {
            int iIndex;
            if (string.IsNullOrEmpty((string)sFileName))
            {
                return "";
            }
            iIndex = ((string)sFileName).LastIndexOf('\\');
            if (iIndex >= 0)
            {
                if (bAddPathSlash)
                {
                    // For "C:\dir\file.txt" StrLeft(…, 6) gives "C:\dir", which becomes "C:\dir\"
                    // here or stays "C:\dir" below.
                    return AddPathSlash(StrLeft(sFileName, iIndex));
                }
                return StrLeft(sFileName, iIndex);
            }
            // A bare name has no directory part, so the result is empty rather than a
            // current-directory marker.
            return "";
        }

        public static string GetRandomFileName(object sTemplateFileName)
        {
            var sRse = new StringBuilder();
            string sChars = "26155";
            int iPossible;
            int iChar;

            if (string.IsNullOrEmpty((string)sTemplateFileName))
            {
                sRse.Append("26157");
            }
            else
            {
                sRse.Append((string)sTemplateFileName);
            }
            // Every character except '.' is replaced by one picked at random from sChars, so the
            // result keeps the template's length and dot positions.
            for (iChar = 0; iChar < sRse.Length; iChar++)
            {
                if (sRse[iChar] == '.')
                    continue;
                iPossible = _RND.Next(sChars.Length);
                sRse[iChar] = sChars[iPossible];
            }
            return sRse.ToString();
        }

        public static string GetUniqueFileName(object sPath, object sPrefix, object sExt, bool bReturnFullPath = true)
        {
            string sFileName;
            int iIndex;
            sPath = AddPathSlash(sPath);
            if (!Directory.Exists((string)sPath))
            {
                return "";
            }

            // Numbering starts at 1 and the loop has no upper bound; it returns at the first free
            // name. Prefix "log" and extension ".txt" try "log1.txt", then "log2.txt", and so on,
            // so sExt must carry its own dot.
            for (iIndex = 1; ; iIndex++) {
                sFileName = (string)sPrefix + iIndex.ToString() + (string)sExt;
                if (!File.Exists((string)sPath + sFileName))
                {
                    if (bReturnFullPath)
                    {
                        return (string)sPath + sFileName;
                    }
                    else
                    {
                        return sFileName;
                    }
                }
            }
        }

        public static string GetVariableFileSizeString(long iFileSize)
        {
            string sRse;
            string sDecimals;
            double dValue;
            sDecimals = ".";
            // Negative sizes also take this byte branch.
            if (iFileSize < 1024)
            {
                // The unit fields are objects, so their ToString form is appended to the number.
                sRse = iFileSize.ToString("0") + Fnc.VariableFileSizeUnits.Unit_B;
            }
            else
            {
                if (iFileSize < 1048576)
                {
                    // The pad length is the decimal count plus one for the dot: Decimals_KB = 1
                    // gives ".0", so the format is "0.0" and 1536 bytes formats as 1.5 followed by
                    // Unit_KB.
                    sDecimals = sDecimals.PadRight(Fnc.VariableFileSizeUnits.Decimals_KB + 1, '0');
                    dValue = iFileSize / 1024d;
                    sRse = dValue.ToString("0" + sDecimals) + Fnc.VariableFileSizeUnits.Unit_KB;
                }
                else
                {
                    // The thresholds are powers of 1024: 2^20 here, 2^30, and 2^40 in the double
                    // comparison below.
                    if (iFileSize < 1073741824)
                    {
                        sDecimals = sDecimals.PadRight(Fnc.VariableFileSizeUnits.Decimals_MB + 1, '0');
                        // 5,242,880 bytes divides to exactly 5, and the "0.00" format renders it
                        // as 5.00. The decimal separator follows the current culture.
                        dValue = iFileSize / 1024d / 1024d;
                        sRse = dValue.ToString("0" + sDecimals) + Fnc.VariableFileSizeUnits.Unit_MB;
                    }
                    else
                    {
                        if (iFileSize < 1099511627776d)
                        {
                            sDecimals = sDecimals.PadRight(Fnc.VariableFileSizeUnits.Decimals_GB + 1, '0');
                            dValue = iFileSize / 1024d / 1024d / 1024d;
                            sRse = dValue.ToString("0" + sDecimals) + Fnc.VariableFileSizeUnits.Unit_GB;
                        }
                        else
                        {
                            sDecimals = sDecimals.PadRight(Fnc.VariableFileSizeUnits.Decimals_TB + 1, '0');
                            dValue = iFileSize / 1024d / 1024d / 1024d / 1024d;
                            sRse = dValue.ToString("0" + sDecimals) + Fnc.VariableFileSizeUnits.Unit_TB;
                        }
                    }
                }
            }
            return sRse;
        }

        public static bool IsDirectoryEmpty(object sDirectory, bool bNotExistResult = true)
        {
            if (!Directory.Exists((string)sDirectory))
            { 
                // The caller chooses what a missing directory counts as; by default it counts as
                // empty.
                return bNotExistResult;
            }
            // Any file or subdirectory makes MoveNext return true, and the method returns false.
            return !Directory.GetFileSystemEntries((string)sDirectory).GetEnumerator().MoveNext();
        }

        public static bool IsValidFileName(object sFileName, bool bIsFileMask = false)
        {
            char[] aifChars;
            string sName;
            int iIndex;
            int jIndex;
            aifChars = Path.GetInvalidFileNameChars();
            sName = (string)sFileName;
            // sFileName must not be null, because its Length is read without a check.
            for (iIndex = 0; iIndex < sName.Length; iIndex++)
            {
                if (bIsFileMask)
                {
                    // In mask mode the wildcards * and ? are allowed, while every other character
                    // still has to avoid Path.GetInvalidFileNameChars.
                    if (sName[iIndex] == '*' || sName[iIndex] == '?')
                    {
                        continue;
                    }
                }
                for (jIndex = 0; jIndex < aifChars.Length; jIndex++)
                {
                    if (sName[iIndex] == aifChars[jIndex])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static string ObjectToString(object oObject, string sDefault = "")
        {
            string sRse = null;
            if (oObject == null)
            {
                return sDefault;
            }
            // An exception thrown by the object's own ToString is swallowed, and sDefault is
            // returned instead.
            try
            {
                sRse = oObject.ToString();
            }
            catch
            {
                sRse = sDefault;
            }
            return sRse;
        }

        public static string RemovePathSlash(object sPath)
        {
            if (string.IsNullOrEmpty((string)sPath))
                return "";
            // Only one trailing backslash is removed, so "C:\dir\\" becomes "C:\dir\".
            if (StrRight(sPath, 1) == @"\")
                return StrLeft(sPath, ((string)sPath).Length - 1);
            return (string)sPath;
        }

        public static string StrLeft(object sString, int iLength)
        {
            if (sString != null)
            {
                string sText = sString.ToString();
                // A negative length yields "". A length larger than the text is clamped, so
                // StrLeft("abc", 10) returns "abc".
                if (iLength >= 0)
                {
                    if (iLength > sText.Length)
                        iLength = sText.Length;
                    return sText.Substring(0, iLength);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        public static string StrMid(object sString, int iStart, int iLength)
        {
            if (sString != null)
            {
                string sText = sString.ToString();
                // A start equal to the length passes this check and yields "" from Substring.
                if (iStart > sText.Length)
                {
                    return "";
                }
                if (iLength < 0)
                {
                    return "";
                }
                // The length is clamped to what remains, so StrMid("abcdef", 4, 10) returns "ef".
                if (iStart + iLength > sText.Length)
                {
                    iLength = sText.Length - iStart;
                }
                return sText.Substring(iStart, iLength);
            }
            else
            {
                return "";
            }
        }

        public static string StrMid(object sString, int iStart)
        {
            if (sString != null)
            {
                string sText = sString.ToString();
                // StrMid("abc", 3) returns "", and any larger start also returns "".
                if (iStart <= sText.Length)
                    return sText.Substring(iStart, sText.Length - iStart);
                else
                    return "";
            }
            else
            {
                return "";
            }
        }

        public static string StrRight(object sString, int iLength)
        {
            if (sString != null)
            {
                string sText = sString.ToString();
                if (iLength >= 0)
                {
                    // The length is clamped to the whole text, so StrRight("ab", 5) returns "ab".
                    if (iLength > sText.Length)
                        iLength = sText.Length;
                    return sText.Substring(sText.Length - iLength);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The members are public static and read on every call to GetVariableFileSizeString. A
        /// change to any of them affects all later formatting.
        /// </summary>
        public abstract class VariableFileSizeUnits
        {
            public static object Unit_B;
            public static object Unit_KB;
            public static object Unit_MB;

            public static object Unit_GB;
            public static object Unit_TB;
            public static int Decimals_KB;
            public static int Decimals_MB;
            public static int Decimals_GB;
            public static int Decimals_TB;

            /// <summary>
            /// The static constructor runs before the first access to any field, so
            /// GetVariableFileSizeString always sees initialised values.
            /// </summary>
            static VariableFileSizeUnits()
            {
                Unit_B = 26202;
                Unit_KB = 26212;
                Unit_MB = 26222;
                Unit_GB = 26232;
                Unit_TB = 26242;
                // Each Decimals value is the number of digits after the decimal point for that
                // unit; bytes are always shown as whole numbers.
                Decimals_KB = 1;
                Decimals_MB = 2;
                Decimals_GB = 2;
                Decimals_TB = 2;
            }
        }
    }
}
