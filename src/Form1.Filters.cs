/*
 * Part of the main form that decides which files a wipe touches and which wipe method it uses.
 * filterCheck reads the date and mask controls and passes a file only when it satisfies every
 * enabled filter. checkDirFiles reports whether a directory holds no files of its own.
 * GetExportTypeString turns a bracketed method token into the same display token and, as a side
 * effect, sets the method on the shared fileWipe object. BypassCertificateError adds a certificate
 * validation handler for web requests made through ServicePointManager.
 */
namespace DataWipe
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Check directory for files
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool checkDirFiles(string dir, bool notExistResult=true)
        {
            // A missing directory counts as neither empty nor non-empty. The caller chooses the
            // result through notExistResult, which defaults to true.
            if (!Directory.Exists(dir))
            {
                return notExistResult;
            }
            // EnumerateFiles without a search option looks only at the directory's own files, so a
            // directory holding only subdirectories counts as empty. The enumerator is disposed
            // after one MoveNext, so at most one entry is read.
            using (IEnumerator<string> enumerator = Directory.EnumerateFiles(dir).GetEnumerator())
            {
                return !enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Check file before wipe with filter
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool filterCheck(string file)
        {
            // Both times are read in UTC from the same FileInfo, so the date filter below compares
            // UTC calendar days against the picker values.
            System.IO.FileInfo info = new System.IO.FileInfo(file);
            DateTime fileTime = info.LastWriteTimeUtc;
            DateTime accessTime = info.LastAccessTimeUtc;
            if (accessTime.ToString() != null)
            {
                // DateTime.ToString never returns null, so this branch is taken and the date
                // filter uses the last access time, not the write time.
                fileTime = info.LastAccessTimeUtc;
            }

            // filters counts the filters switched on and matches counts those the file passes. The
            // final test needs the two counts to be equal.
            int filters = 0;
            int matches = 0;

            // An exception here is swallowed. If it happens after filters++, that filter counts as
            // failed and the file is rejected.
            try
            {
                if (datecheck.Checked)
                {
                    filters++;
                    DateTime from = fromdate.Value;
                    DateTime to = todate.Value;
                    DateTime fromDay = new DateTime(from.Year, from.Month, from.Day);
                    DateTime fileDay = new DateTime(fileTime.Year, fileTime.Month, fileTime.Day);
                    // Times of day are dropped, and the range includes the from day but not the to
                    // day. With from on the 3rd and to on the 5th, a file dated the 4th matches
                    // and one dated the 5th does not.
                    if (DateTime.Compare(fileDay, fromDay) >= 0)
                    {
                        DateTime toDay = new DateTime(to.Year, to.Month, to.Day);
                        if (DateTime.Compare(fileDay, toDay) < 0)
                        {
                            matches++;
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (fileMask.Checked)
                {
                    filters++;
                    string extension = info.Extension;
                    string mask = fileMaskEdit.Text;
                    if (mask == "[AllFiles]")
                    {
                        matches++;
                    }
                    // This is a case-insensitive substring test against the whole mask text, so
                    // ".txt" is found in "*.txt;*.doc". A file without an extension matches no
                    // mask, and "[AllFiles]" counts its match once.
                    if (extension != "" && mask.IndexOf(extension, 0, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        matches++;
                    }
                }
            }
            catch
            {
            }

            // With no filter switched on, every file passes.
            if (filters == 0)
            {
                return true;
            }
            // Every enabled filter must match. With both filters on, a file inside the date range
            // but outside the mask gives 1 of 2 and is rejected.
            if (matches > 0 && filters == matches)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get export type string from string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetExportTypeString(string iExportType)
        {
            // An unrecognised token returns this placeholder and leaves fileWipe.WipeMethod as it
            // was.
            string methodName = "[ExportType]";
            switch (iExportType)
            {
                // Each case returns its own token unchanged and sets the matching EWipeMethod on
                // fileWipe, so calling this also changes the method used by later wipes.
                case "[Zero]":
                    methodName = "[Zero]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.Zero;
                    break;

                case "[Random]":
                    methodName = "[Random]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.Random;
                    break;

                case "[WipeFileSimple]":
                    methodName = "[WipeFileSimple]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.WipeFileSimple;
                    break;

                case "[ZeroRandom]":
                    methodName = "[ZeroRandom]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.ZeroRandom;
                    break;

                case "[RandomZero]":
                    methodName = "[RandomZero]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.RandomZero;
                    break;

                case "[WipeFileMedium]":
                    methodName = "[WipeFileMedium]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.WipeFileMedium;
                    break;

                case "[NAVSO_MFM]":
                    methodName = "[NAVSO_MFM]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.NAVSO_MFM;
                    break;

                case "[NAVSO_RLL]":
                    methodName = "[NAVSO_RLL]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.NAVSO_RLL;
                    break;

                case "[DoD_USAF]":
                    methodName = "[DoD_USAF]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.DoD_USAF;
                    break;

                case "[MSCipher]":
                    methodName = "[MSCipher]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.MSCipher;
                    break;

                case "[BitToggle]":
                    methodName = "[BitToggle]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.BitToggle;
                    break;

                case "[WipeFileSecure]":
                    methodName = "[WipeFileSecure]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.WipeFileSecure;
                    break;

                case "[NATO]":
                    methodName = "[NATO]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.NATO;
                    break;

                case "[PeterGutmann]":
                    methodName = "[PeterGutmann]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.PeterGutmann;
                    break;

                // The numbered variants keep their own display token but select the same
                // EWipeMethod as the plain token. For example, "[DoD_USAF 3]" still runs DoD_USAF.
                case "[ZeroRandom 2]":
                    methodName = "[ZeroRandom 2]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.ZeroRandom;
                    break;

                case "[RandomZero 2]":
                    methodName = "[RandomZero 2]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.RandomZero;
                    break;

                case "[DoD_USAF 2]":
                    methodName = "[DoD_USAF 2]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.DoD_USAF;
                    break;

                case "[DoD_USAF 3]":
                    methodName = "[DoD_USAF 3]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.DoD_USAF;
                    break;

                case "[BSchneier]":
                    methodName = "[BSchneier]";
                    fileWipe.WipeMethod = FileWipe.EWipeMethod.BSchneier;
                    break;
            }
            return methodName;
        }

        /// <summary>
        /// Registers the certificate validation callback for web requests.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BypassCertificateError()
        {
            // Adding with += keeps any handler already registered. This handler returns true only
            // when SslPolicyErrors is None, so a name mismatch or chain error is not accepted by
            // it. Each call adds another copy of the handler.
            ServicePointManager.ServerCertificateValidationCallback +=
                new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
        }
    }
}
