#region Using directives
using DataWipe;
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
#endregion

namespace DataWipe
{
    public partial class FileWipe
    {
        /// <summary>
        /// Wipe forwards the name and then runs the wipe. No work happens in this method itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileWipe.EWipeResult Wipe(string sFileName)
        {
            // The file name is passed on before RunWipe is called, so the run that follows works
            // on this name.
            ez_del4.Call(this, sFileName, ez_del4.f_5);
            // The caller gets the run's result code unchanged. See EWipeResult for the numeric
            // ranges.
            return RunWipe(this, ez_del56.f_6);
        }

        internal static FileWipe JXYBYLb9yCK7npFYdVR;

        /// <summary>
        /// IsInstanceNull and GetInstance read the same static field. GetInstance returns null
        /// while that field is unassigned, so check first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return JXYBYLb9yCK7npFYdVR == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileWipe GetInstance() { return JXYBYLb9yCK7npFYdVR; }
        /// <summary>
        /// Each helper below casts its object arguments and calls the delegate given last. A wrong
        /// argument type fails at the cast with InvalidCastException before any delegate runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPath(object e, object h) { return ez_del48.Call((string)e, (ez_del48)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int e, object h) { return ez_del2.Call(e, (ez_del2)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object e, object h, object o) { return ez_del49.Call((Delegate)e, (Delegate)h, (ez_del49)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeAction(object e) { ez_del0.Call((ez_del0)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWithObject(object e, object h) { ez_del1.Call(e, (ez_del1)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFromObject(object e, object h) { return ez_del29.Call(e, (ez_del29)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseProgress(object e, object h, object o) { ((FileWipe.WipeProgressEventHandler)e).Invoke(h, (FileWipe.WipeProgressEventArgs)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateObject(object e) { return ez_del42.Call((ez_del42)e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWithString(object e, object h, object o) { return ez_del43.Call(e, (string)h, (ez_del43)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetInt(object e, object h) { return ez_del30.Call(e, (ez_del30)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(int e, object h) { return ez_del51.Call(e, (ez_del51)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal TransformDecimal(decimal e, object h) { return ez_del52.Call(e, (ez_del52)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DecimalToInt(decimal e, object h) { return ez_del53.Call(e, (ez_del53)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInt(object e, int h, object o) { ez_del14.Call(e, h, (ez_del14)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBytes(object e, object h, object o) { ez_del54.Call(e, (byte[])h, (ez_del54)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileWipe.EWipeResult RunWipe(object e, object h) { return ez_del56.Call(e, (ez_del56)h); }
        /// <summary>
        /// The offset here is an int, which limits one seek to about ±2 GB. Use SeekLong for larger
        /// offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekInt(object e, int h, SeekOrigin o, object s) { return ez_del57.Call(e, h, o, (ez_del57)s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetLong(object e, object h) { return ez_del47.Call(e, (ez_del47)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportProgress(object e, long iPosition, FileWipe.WipeProgressEventArgs.EEventType evType, object h) { ez_del58.Call(e, iPosition, evType, (ez_del58)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object e, object h, int o, int s, object v) { ez_del59.Call(e, (byte[])h, o, s, (ez_del59)v); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineThree(object e, object h, object o, object s) { return ez_del7.Call((string)e, (string)h, (string)o, (ez_del7)s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FromBytes(object e, object h) { return ez_del61.Call((byte[])e, (ez_del61)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FromStringArray(object e, object h) { return ez_del63.Call((string[])e, (ez_del63)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAttributes(object e, FileAttributes h, object o) { ez_del65.Call(e, h, (ez_del65)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileWipe.EWipeResult WipeDirectoryEntry(object e, object h, DateTime dtNewDirectoryDateTime, object o) { return ez_del67.Call(e, (string)h, dtNewDirectoryDateTime, (ez_del67)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWithString(object e, object h) { ez_del50.Call((string)e, (ez_del50)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFromString(object e, object h) { return ez_del64.Call((string)e, (ez_del64)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPath(object e, bool bAddPathSlash, object h) { return ez_del68.Call((string)e, bAddPathSlash, (ez_del68)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineTwo(object e, object h, object o) { return ez_del69.Call((string)e, (string)h, (ez_del69)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildPath(object e, object h, object o, bool bReturnFullPath, object s) { return ez_del70.Call((string)e, (string)h, (string)o, bReturnFullPath, (ez_del70)s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveEntry(object e, object h, object o) { ez_del71.Call((string)e, (string)h, (ez_del71)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadRange(object e, int h, int o, object s) { return ez_del73.Call(e, h, o, (ez_del73)s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTime(object e, DateTime h, object o) { ez_del75.Call((string)e, h, (ez_del75)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetString(object e, object h, object o) { ez_del4.Call(e, (string)h, (ez_del4)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetByte(object e, byte btData, object h) { ez_del76.Call(e, btData, (ez_del76)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long SeekLong(object e, long h, SeekOrigin o, object s) { return ez_del77.Call(e, h, o, (ez_del77)s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileWipe.EWipeResult WipeWithDateTime(object e, DateTime dtNewFileDateTime, object h) { return ez_del78.Call(e, dtNewFileDateTime, (ez_del78)h); }
        /// <summary>
        /// Carries one progress report. All values are read-only to subscribers.
        /// </summary>
        public class WipeProgressEventArgs : EventArgs
        {
            private long _Position;

            /// <summary>
            /// The step counts are held as int but exposed as long. The widening loses nothing.
            /// </summary>
            private int _CurrentStep;

            private int _MaxSteps;

            private FileWipe.WipeProgressEventArgs.EEventType _EventType;

            internal static FileWipe.WipeProgressEventArgs s_instance;

            public long CurrentStep
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _CurrentStep;
                }
            }


            public FileWipe.WipeProgressEventArgs.EEventType EventType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _EventType;
                }
            }

            public long MaxSteps
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _MaxSteps;
                }
            }

            /// <summary>
            /// Position is a long so that files beyond 2 GB can be reported.
            /// </summary>
            public long Position
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _Position;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WipeProgressEventArgs(long iPosition, FileWipe.WipeProgressEventArgs.EEventType evType, int iCurrentStep, int iMaxSteps)
            {
                InvokeAction(ez_del0.f_0);
                InvokeAction(ez_del0.f_1);
                _Position = iPosition;
                _EventType = evType;
                _CurrentStep = iCurrentStep;
                _MaxSteps = iMaxSteps;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsInstanceNull() { return s_instance == null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileWipe.WipeProgressEventArgs GetInstance() { return s_instance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InvokeAction(object e) { ez_del0.Call((ez_del0)e); }
            public enum EEventType
            {
                InFile,
                StartOfFile,
                EndOfFile
            }
        }

        /// <summary>
        /// Flag values are powers of two so they can be OR-ed together. For example,
        /// ChangeMACTime|TruncateFile|RenameFile|DeleteFile = 15.
        /// </summary>
        [Flags]
        public enum EWipeAction : ushort
        {
            None = 0,
            ChangeMACTime = 1,
            TruncateFile = 2,
            RenameFile = 4,
            DeleteFile = 8,
            /// <summary>
            /// All is 65535, not 15. It sets every bit, so compare with a bitmask rather than
            /// testing for equality with the combined named flags.
            /// </summary>
            All = ushort.MaxValue
        }

        /// <summary>
        /// The values are fixed numbers. The first three are 0–2, and Zero = 11 starts a run of
        /// 11–22 (Random 12, ..., PeterGutmann 22). Inserting a member shifts every later value.
        /// </summary>
        public enum EWipeMethod
        {
            WipeFileSimple,
            WipeFileMedium,
            WipeFileSecure,
            Zero = 11,
            Random,
            RandomZero,
            ZeroRandom,
            MSCipher,
            NAVSO_MFM,
            NAVSO_RLL,
            DoD_USAF,
            BitToggle,
            NATO,
            BSchneier,
            PeterGutmann
        }

        /// <summary>
        /// 0–2 are general outcomes, 11–18 are file errors, and 111–118 are directory errors. A
        /// directory code is the matching file code plus 100: FileNotFound 11 → 111,
        /// FileRenameError 17 → 117.
        /// </summary>
        public enum EWipeResult
        {
            Success,
            Aborted,
            Error,
            FileNotFound = 11,
            FileAccessError,
            FileWriteError,
            FileSetAttributeError,
            FileSetDateTimeError,
            FileTruncateError,
            FileRenameError,
            FileDeleteError,
            /// <summary>
            /// 112, 113 and 116 are unused, so directory truncate, access and write have no codes.
            /// </summary>
            DirectoryNotFound = 111,
            DirectorySetAttributeError = 114,
            DirectorySetDateTimeError,
            DirectoryRenameError = 117,
            DirectoryDeleteError
        }
        public delegate void WipeProgressEventHandler(object sender, FileWipe.WipeProgressEventArgs e);
    }

    public abstract class DiskWipeMethods
    {
        private static DiskWipeMethods s_instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DiskWipePass BytePass(byte value)
        {
            DiskWipePass diskWipePass = new DiskWipePass();
            ApplyPatternType(diskWipePass, DiskWipePatternType.FixedByte, ez_del79.f_0);
            ApplyByte(diskWipePass, value, ez_del76.f_1);
            // The name is set last and includes the formatted byte value, so passes with different
            // bytes get different names. The value passed by ref is this method's own copy, so the
            // caller's byte is untouched.
            ez_del4.Call(diskWipePass, (string)CombineStrings(GetString(2732, ez_del2.f_0), ez_del40.Call(ref value, (string)GetString(1652, ez_del2.f_0), ez_del40.f_0), ez_del69.f_0), ez_del4.f_6);
            return diskWipePass;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DiskWipePass PatternPass(object pattern)
        {
            DiskWipePass diskWipePass = new DiskWipePass();
            ez_del79.Call(diskWipePass, DiskWipePatternType.FixedPattern, ez_del79.f_0);
            ApplyPattern(diskWipePass, pattern, ez_del54.f_2);
            ApplyName(diskWipePass, GetString(2740, ez_del2.f_0), ez_del4.f_6);
            return diskWipePass;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPatternType(object e, DiskWipePatternType value, object h) { ez_del79.Call(e, value, (ez_del79)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyByte(object e, byte btData, object h) { ez_del76.Call(e, btData, (ez_del76)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int e, object h) { return ez_del2.Call(e, (ez_del2)h); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineStrings(object e, object h, object o) { return ez_del69.Call((string)e, (string)h, (ez_del69)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return s_instance == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DiskWipeMethods GetInstance() { return s_instance; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyPattern(object e, object h, object o) { ez_del54.Call(e, (byte[])h, (ez_del54)o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyName(object e, object h, object o) { ez_del4.Call(e, (string)h, (ez_del4)o); }
    }

    /// <summary>
    /// Holds the settings for one overwrite pass. PatternType decides whether FixedByte or Pattern
    /// applies.
    /// </summary>
    public class DiskWipePass
    {
        private DiskWipePatternType _patternType;

        private byte _fixedByte;

        private byte[] _pattern;

        private string _name;

        internal static DiskWipePass s_instance;

        public DiskWipePatternType PatternType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _patternType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _patternType = value;
            }
        }

        public byte FixedByte
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fixedByte;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fixedByte = value;
            }
        }

        public byte[] Pattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The stored array itself is returned. Changes made through the caller's reference
                // alter this pass.
                return _pattern;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pattern = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Two actions run before construction completes, so any instance has already had both
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiskWipePass()
        {
            InvokeAction(ez_del0.f_0);
            InvokeAction(ez_del0.f_1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return s_instance == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DiskWipePass GetInstance() { return s_instance; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeAction(object e) { ez_del0.Call((ez_del0)e); }
    }
}
