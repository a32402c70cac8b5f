/*
 * Bracketed tag strings naming each wipe method; the wipe-method radio buttons on Form1 carry
 * these same strings in their Tag property.
 */
namespace DataWipe
{
    /// <summary>
    /// The wipe method strings that iExportType holds, by standard.
    /// </summary>
    public static class ErasureStandards
    {
        /// <summary>
        /// Each value matches one button's Tag character for character, brackets included, so both
        /// sides must be edited together.
        /// </summary>
        public const string SIMPLE = "[WipeFileSimple]";
        public const string MEDIUMSECURE = "[WipeFileMedium]";
        public const string SECURE = "[WipeFileSecure]";
        public const string BITTOGGLE = "[BitToggle]";
        public const string ZERO = "[Zero]";
        public const string RANDOM = "[Random]";
        public const string RANDOMZERO = "[RandomZero]";
        public const string ZERORANDOM = "[ZeroRandom]";
        public const string DOD_USAF = "[DoD_USAF]";
        public const string NAVSO_MFM = "[NAVSO_MFM]";
        public const string NAVSO_RLL = "[NAVSO_RLL]";
        public const string MSCIPHER = "[MSCipher]";
        public const string NATO = "[NATO]";
        public const string PETERGUTMANN = "[PeterGutmann]";
    }
}
