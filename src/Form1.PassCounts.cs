/*
 * Maps a wipe method, given either as an enum value or as a string constant, to its number of
 * overwrite passes, and maps the string form to a short standard name. It also reads the machine's
 * BIOS serial number through WMI. The two pass-count overloads return the same counts for the
 * methods they both handle, but differ on unmatched input: the enum version returns 0 and the
 * string version returns 1.
 */
using System;
using System.Windows.Forms;
using System.Management;

namespace DataWipe
{
    public partial class Form1 : Form
    {

		public void DriveWipe()
		{
		}

        /// <summary>
        /// Cases that share a count fall through to a single return, so NATO and BSchneier both
        /// give 7, and PeterGutmann gives 35.
        /// </summary>
        private int GetWipePassCount(FileWipe.EWipeMethod method)
        {
            switch (method)
            {
                // Not Advanced
                case FileWipe.EWipeMethod.WipeFileSimple:
                case FileWipe.EWipeMethod.Zero:
                case FileWipe.EWipeMethod.Random:
                    return 1;
                // Medium
                case FileWipe.EWipeMethod.WipeFileMedium:
                case FileWipe.EWipeMethod.RandomZero:
                case FileWipe.EWipeMethod.ZeroRandom:
                    return 2;
                // Slow
                case FileWipe.EWipeMethod.WipeFileSecure:
                case FileWipe.EWipeMethod.MSCipher:
                case FileWipe.EWipeMethod.NAVSO_MFM:
                case FileWipe.EWipeMethod.NAVSO_RLL:
                case FileWipe.EWipeMethod.DoD_USAF:
                    return 3;
                case FileWipe.EWipeMethod.BitToggle:
                    return 4;
                case FileWipe.EWipeMethod.NATO:
                case FileWipe.EWipeMethod.BSchneier:
					return 7;
				case FileWipe.EWipeMethod.PeterGutmann:
					return 35;
				// Don't cover other methods, which do not use a pass count
				default:
					return 0;
			}
		}

		/// <summary>
		/// Each `==` here is C#'s ordinal, case-sensitive string comparison. The first matching
		/// constant decides the result, and a null or unmatched string falls through to the final
		/// return of 1.
		/// </summary>
		private int GetWipePassCount(string wipeMethod)
		{
			if (wipeMethod == ErasureStandards.SIMPLE)
				return 1;
			if (wipeMethod == ErasureStandards.BITTOGGLE)
				return 4;
			if (wipeMethod == ErasureStandards.ZERO)
				return 1;
			if (wipeMethod == ErasureStandards.RANDOM)
				return 1;
			if (wipeMethod == ErasureStandards.MEDIUMSECURE)
				return 2;
			if (wipeMethod == ErasureStandards.RANDOMZERO)
				return 2;
			if (wipeMethod == ErasureStandards.ZERORANDOM)
				return 2;
			if (wipeMethod == ErasureStandards.SECURE)
				return 3;
			if (wipeMethod == ErasureStandards.DOD_USAF)
				return 3;
			if (wipeMethod == ErasureStandards.NAVSO_MFM)
				return 3;
			if (wipeMethod == ErasureStandards.NAVSO_RLL)
				return 3;
			if (wipeMethod == ErasureStandards.MSCIPHER)
				return 3;
			if (wipeMethod == ErasureStandards.NATO)
				return 7;
			if (wipeMethod == ErasureStandards.PETERGUTMANN)
				return 35;

			return 1;
		}

		/// <summary>
		/// Returns the short name paired with each constant. A null or unmatched value gets
		/// "Simple", the same as SIMPLE itself.
		/// </summary>
		private string GetErasureStandard(string wipeMethod)
		{
			if (wipeMethod == ErasureStandards.SIMPLE)
				return "Simple";
			if (wipeMethod == ErasureStandards.BITTOGGLE)
				return "BitToggle";
			if (wipeMethod == ErasureStandards.ZERO)
				return "Zero";
			if (wipeMethod == ErasureStandards.RANDOM)
				return "Random";
			if (wipeMethod == ErasureStandards.MEDIUMSECURE)
				return "Medium";
			if (wipeMethod == ErasureStandards.RANDOMZERO)
				return "RandomZero";
			if (wipeMethod == ErasureStandards.ZERORANDOM)
				return "ZeroRandom";
			if (wipeMethod == ErasureStandards.SECURE)
				return "Secure";
			if (wipeMethod == ErasureStandards.NATO)
				return "NATO";
			if (wipeMethod == ErasureStandards.PETERGUTMANN)
				return "PeterGutmann";
			if (wipeMethod == ErasureStandards.NAVSO_MFM)
				return "NavsoMfm";
			if (wipeMethod == ErasureStandards.MSCIPHER)
				return "MsCipher";
			if (wipeMethod == ErasureStandards.DOD_USAF)
				return "DodUsaf";
			if (wipeMethod == ErasureStandards.NAVSO_RLL)
				return "NavsoRll";

			//No Selection
			return "Simple";
		}
		/// <summary>
		/// Queries the Win32_BIOS class and returns the trimmed SerialNumber, or an empty string if
		/// no object is returned.
		/// </summary>
		public static string GetMachineSerialNumber()
		{
            string serial;
			try
			{
				string serialNumber = string.Empty;

				using ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BIOS");
				using var managementObjectCollection = objectSearcher.Get();

				// If the query returns more than one object, each one overwrites serialNumber, so
				// the last object's value is the one returned.
				foreach (ManagementObject managementObject in managementObjectCollection)
				{
					serialNumber = managementObject["SerialNumber"].ToString().Trim();
				}
				objectSearcher.Dispose();
				serial = serialNumber;
			}
			catch (Exception)
			{
				// Any failure, including a null SerialNumber property making ToString throw,
				// yields an empty string instead of an exception.
				serial = "";
			}
            return serial;
        }

    }
}
