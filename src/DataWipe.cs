/*
 * Holds the public types for wiping files and building disk wipe passes. The one-argument
 * FileWipe.Wipe stores the file name and then runs the parameterless Wipe, returning its
 * EWipeResult. Progress is reported through WipeProgressEventArgs, whose values are fixed when it
 * is constructed. DiskWipeMethods builds DiskWipePass objects that carry either a single byte or a
 * byte pattern, with PatternType saying which one applies. Each class has a static s_instance with
 * accessors that return it as stored, so callers check IsInstanceNull before relying on
 * GetInstance.
 */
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
        /// The result is whatever the parameterless overload returns for that name, and FileName
        /// keeps the new value after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileWipe.EWipeResult Wipe(string sFileName)
        {
            // The file name is set before Wipe() is called, so the run that follows works on this
            // name.
            FileName = sFileName;
            return Wipe();
        }

        internal static FileWipe s_instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return s_instance == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FileWipe GetInstance() { return s_instance; }
        /// <summary>
        /// Every value is set in the constructor and exposed through getters only, so one instance
        /// describes a single progress point and cannot change after it is raised.
        /// </summary>
        public class WipeProgressEventArgs : EventArgs
        {
            private long _Position;

            private int _CurrentStep;

            private int _MaxSteps;

            private FileWipe.WipeProgressEventArgs.EEventType _EventType;

            internal static FileWipe.WipeProgressEventArgs s_instance;

            /// <summary>
            /// The step counts are stored as int and widened to long here, so their range is that
            /// of int even though the property type is long.
            /// </summary>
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

            public long Position
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _Position;
                }
            }

            /// <summary>
            /// The argument order differs from the field order: the position comes first, then the
            /// event type, then the current and maximum step.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WipeProgressEventArgs(long iPosition, FileWipe.WipeProgressEventArgs.EEventType evType, int iCurrentStep, int iMaxSteps)
            {
                _Position = iPosition;
                _EventType = evType;
                _CurrentStep = iCurrentStep;
                _MaxSteps = iMaxSteps;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsInstanceNull() { return s_instance == null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FileWipe.WipeProgressEventArgs GetInstance() { return s_instance; }
            public enum EEventType
            {
                InFile,
                StartOfFile,
                EndOfFile
            }
        }

        /// <summary>
        /// Each named action is a separate bit, so actions combine with bitwise OR, for example
        /// TruncateFile | DeleteFile gives 10. All is 65535, which has every bit of the ushort set,
        /// so it includes all four named actions.
        /// </summary>
        [Flags]
        public enum EWipeAction : ushort
        {
            None = 0,
            ChangeMACTime = 1,
            TruncateFile = 2,
            RenameFile = 4,
            DeleteFile = 8,
            All = ushort.MaxValue
        }

        /// <summary>
        /// The first three members take 0, 1 and 2; Zero is pinned to 11 and each later member
        /// counts up from it, so Random is 12 and PeterGutmann is 22.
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
        /// Codes are grouped by range: Success is 0, Aborted is 1 and Error is 2, file errors start
        /// at 11, and each directory error is its matching file error plus 100, for example
        /// FileRenameError 17 and DirectoryRenameError 117.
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

        /// <summary>
        /// Sets PatternType to FixedByte and leaves Pattern unset, so readers of the pass use
        /// FixedByte for this kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DiskWipePass BytePass(byte value)
        {
            DiskWipePass diskWipePass = new DiskWipePass();
            diskWipePass.PatternType = DiskWipePatternType.FixedByte;
            diskWipePass.FixedByte = value;
            // The name is set last and includes the formatted byte value, so passes with different
            // bytes get different names.
            diskWipePass.Name = Language.Read(2732) + value.ToString(Language.Read(1652));
            return diskWipePass;
        }

        /// <summary>
        /// The array reference is stored as given, so later changes to the caller's array show up
        /// in the pass. Every pattern pass gets the same name, unlike byte passes, whose names
        /// include the byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DiskWipePass PatternPass(byte[] pattern)
        {
            DiskWipePass diskWipePass = new DiskWipePass();
            diskWipePass.PatternType = DiskWipePatternType.FixedPattern;
            diskWipePass.Pattern = pattern;
            diskWipePass.Name = Language.Read(2740);
            return diskWipePass;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return s_instance == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DiskWipeMethods GetInstance() { return s_instance; }
    }

    /// <summary>
    /// Which data field applies depends on PatternType: FixedByte goes with
    /// DiskWipePatternType.FixedByte and Pattern with FixedPattern, matching how the two
    /// DiskWipeMethods helpers fill them.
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

        /// <summary>
        /// The getter returns the stored array itself, so a caller that writes into it changes the
        /// pattern this pass holds.
        /// </summary>
        public byte[] Pattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInstanceNull() { return s_instance == null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DiskWipePass GetInstance() { return s_instance; }
    }
}
