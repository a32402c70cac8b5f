using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
namespace DataWipe
{
    public partial class FileWipe
    {
        #region GlobalVariables

        /// <summary>
        /// Static, so this setting is shared by every instance; while true, FillBuffer(string)
        /// keeps a non-empty buffer's length instead of fitting it to the pattern.
        /// </summary>
        public static bool DriveWiping;
        /// <summary>
        /// Static and shared by all instances; each failing step overwrites it, and every
        /// constructor call clears it.
        /// </summary>
        public static string LastErrorMessage = "";

        #endregion

        #region Variables

        private FileStream FS;
        private BinaryWriter BW;

        private bool _Abort;
        private Random _RND;

        private bool _IsRandomBuffer;
        private byte[] _Buffer;

        private string _FileName;
        private long _FileSize;

        private bool _OpenFileOnEachStep;

        private int _DefaultBufferLength;
        private bool _BufferAutoFitWipeString;
        private string _WipeString;
        private EWipeMethod _WipeMethod;
        private EWipeAction _WipeAction;

        private long _WipeProgressByteStep;

        private DateTime _FileMACTime;
        private int _FileMACTimeRandomMin;
        private int _FileMACTimeRandomMax;

        private int _CurrentWipeStep;
        private int _MaxWipeSteps;

        private WipeProgressEventHandler _WipeProgressHandler;

        #endregion

        #region Attributes

        public bool BufferAutoFitWipeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _BufferAutoFitWipeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _BufferAutoFitWipeString = value;
            }
        }

        public int DefaultBufferLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DefaultBufferLength;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The buffer never drops below 256 bytes.
                if (value < 256)
                 value = 256;
                _DefaultBufferLength = value;
            }
        }

        public DateTime FileMACTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FileMACTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FileMACTime = value;
            }
        }

        public int FileMACTimeRandomMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FileMACTimeRandomMax;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FileMACTimeRandomMax = value;
                if (_FileMACTimeRandomMax > 2099)
                    _FileMACTimeRandomMax = 2099;
            }
        }

        public int FileMACTimeRandomMin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FileMACTimeRandomMin;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FileMACTimeRandomMin = value;
                // Only a lower bound is enforced here, and Min is never checked against Max.
                if (_FileMACTimeRandomMin < 1980)
                    _FileMACTimeRandomMin = 1980;
            }
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // If the size cannot be read (missing file, bad path), the exception is swallowed
                // and the previous size is kept.
                _FileName = value;
                try
                {
                    _FileSize = new FileInfo(_FileName).Length;
                }
                catch
                {
                }
            }
        }

        public long FileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FileSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _FileSize = value;
            }
        }

        public bool OpenFileOnEachStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _OpenFileOnEachStep;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _OpenFileOnEachStep = value;
            }
        }

        public EWipeAction WipeAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WipeAction;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _WipeAction = value;
            }
        }

        public EWipeMethod WipeMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WipeMethod;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _WipeMethod = value;
            }
        }

        public long WipeProgressByteStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WipeProgressByteStep;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _WipeProgressByteStep = value;
            }
        }

        public string WipeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _WipeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _WipeString = value;
                // Null or empty falls back to a single NUL character, so a pattern always has at
                // least one byte.
                if (string.IsNullOrEmpty(_WipeString))
                    _WipeString = Strings.Chr(0).ToString();
            }
        }

        public event WipeProgressEventHandler OnWipeProgress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WipeProgressEventHandler oldHandler;
                WipeProgressEventHandler currentHandler;
                // Lock-free subscribe: if another thread changed the handler between the read and
                // the exchange, the combine is redone on the new value.
                do
                {
                    oldHandler = _WipeProgressHandler;
                    WipeProgressEventHandler newHandler = (WipeProgressEventHandler)System.Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _WipeProgressHandler, newHandler, oldHandler);
                }
                while ((object)currentHandler != oldHandler);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WipeProgressEventHandler oldHandler;
                WipeProgressEventHandler currentHandler;
                // Same compare-and-retry loop as add, so concurrent unsubscribes are not lost.
                do
                {
                    oldHandler = _WipeProgressHandler;
                    WipeProgressEventHandler newHandler = (WipeProgressEventHandler)System.Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _WipeProgressHandler, newHandler, oldHandler);
                }
                while ((object)currentHandler != oldHandler);
            }
        }

        #endregion

        #region Methods

        #region PublicMethods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileWipe()
        {
            _RND = new Random();
            _Buffer = new byte[0];

            _FileName = "";
            _DefaultBufferLength = 102400;
            _BufferAutoFitWipeString = true;
            _WipeString = Strings.Chr(0).ToString();
            _WipeAction = EWipeAction.All;
            _FileMACTime = DateTime.MinValue;
            _FileMACTimeRandomMin = 1980;
            _FileMACTimeRandomMax = 2099;

            // This clears the shared message for all instances, not just this one.
            LastErrorMessage = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Abort()
        {
            // This only sets a flag; nothing is stopped or closed here.
            _Abort = true;
        }

        #endregion

        #region PrivateMethods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult CloseFile()
        {
            EWipeResult result;
            try
            {
                if (BW != null)
                {
                    // Closing the BinaryWriter also closes the stream it writes to.
                    BW.Close();
                }
                result = EWipeResult.Success;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                result = EWipeResult.Error;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult DeleteFile()
        {
            EWipeResult result;
            try
            {
                // A file that is already gone counts as success.
                if (File.Exists(_FileName))
                    File.Delete(_FileName);
                result = EWipeResult.Success;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                result = EWipeResult.FileDeleteError;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult _WipeTruncateFile()
        {
            EWipeResult result;
            try
            {
                // Opening with Truncate cuts the file to length 0.
                new FileStream(_FileName, FileMode.Truncate).Close();
                result = EWipeResult.Success;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                result = EWipeResult.FileTruncateError;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult _WipeRename()
        {
            EWipeResult result;
            try
            {
                // A random name of the same length in the same folder; later steps act on it.
                string sNewName = Path.Combine(Path.GetDirectoryName(_FileName), Fnc.GetRandomFileName(Path.GetFileName(_FileName)));
                File.Move(_FileName, sNewName);
                _FileName = sNewName;
                result = EWipeResult.Success;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                result = EWipeResult.FileRenameError;
            }
            return result;
        }

        #endregion

        #region ProtectedMethods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void event_WipeProgress(long iPosition, WipeProgressEventArgs.EEventType evType)
        {
            // Copy to a local so an unsubscribe between the null check and the call cannot leave a
            // null delegate.
            WipeProgressEventHandler wipeProgressEventHandler = _WipeProgressHandler;
            if (wipeProgressEventHandler == null)
                return;
            wipeProgressEventHandler(this, new WipeProgressEventArgs(iPosition, evType, _CurrentWipeStep, _MaxWipeSteps));
        }

        #endregion

        #region PrivateMethods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillBuffer(string sData)
        {
            if (string.IsNullOrEmpty(sData))
                sData = Strings.Chr(0).ToString();

            byte[] bytes = new UTF8Encoding().GetBytes(sData);

            // The length test counts characters, not bytes, so a one-character pattern keeps the
            // length of a non-empty buffer, even if that character encodes to several bytes. An
            // empty buffer (a fresh FileWipe) is always fitted.
            if (_Buffer.Length == 0 || (DriveWiping == false && _BufferAutoFitWipeString && sData.Length > 1))
            {
                // Round down to a whole number of pattern repeats so the buffer never ends
                // mid-pattern. Example: 102400 with a 3-byte pattern gives 34133 * 3 = 102399. The
                // checked block throws OverflowException instead of wrapping.
                int iLength = checked((int)Math.Round(Math.Floor((double)DefaultBufferLength / bytes.Length)) * bytes.Length);

                // When the pattern is longer than the default length, the division gives 0; whole
                // repeats are added until the length reaches 256. Example: a 300-byte pattern
                // gives 300.
                while (iLength < 256)
                    iLength += bytes.Length;

                SetBufferLength(iLength);
            }

            _IsRandomBuffer = false;

            checked
            {
                int iPatternIndex = 0;
                // Copy the pattern cyclically; iPatternIndex wraps to 0 after the last pattern byte.
                // When the length was not fitted, the final copy may be cut short.
                for (int iBufferIndex = 0; iBufferIndex <= _Buffer.Length - 1; ++iBufferIndex)
                {
                    _Buffer[iBufferIndex] = bytes[iPatternIndex];
                    ++iPatternIndex;
                    if (iPatternIndex >= bytes.Length)
                        iPatternIndex = 0;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillBuffer(byte btData)
        {
            // Single-byte fills always use the default length, whatever DriveWiping is set to.
            SetBufferLength(DefaultBufferLength);
            _IsRandomBuffer = false;

            checked
            {
                for (int index = 0; index <= _Buffer.Length - 1; ++index)
                {
                    _Buffer[index] = btData;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillBuffer()
        {
            SetBufferLength(DefaultBufferLength);
            _IsRandomBuffer = true;

            // The buffer is refilled from the seeded Random, not a cryptographic generator.
            // Callers that need fresh data for each write must call this again.
            _RND.NextBytes(_Buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBufferLength(int iLength)
        {
            Array.Resize(ref _Buffer, iLength);
        }

        #endregion

        #endregion

    }
}
