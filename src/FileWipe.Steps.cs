using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace DataWipe
{
    public partial class FileWipe
    {

        /// Function opens a file and prepares the file stream and its writer
        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult OpenFile()
        {

            try
            {

                if (File.Exists(_FileName))
                {
                    try
                    {

                        // Clearing read-only and other attributes lets the read/write open below
                        // succeed.
                        File.SetAttributes(_FileName, FileAttributes.Normal);

                    }
                    catch (Exception ex)
                    {

                        LastErrorMessage = ex.Message;
                        return EWipeResult.FileSetAttributeError;

                    }
                    try
                    {

                        // FileShare.None keeps other handles out of the file for as long as it is
                        // being overwritten.
                        FS = new FileStream(_FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        BW = new BinaryWriter(FS);

                    } catch (Exception ex)
                    {

                        LastErrorMessage = ex.Message;
                        return EWipeResult.FileAccessError;

                    }

                    return EWipeResult.Success;

                }
                else
                {
                    return EWipeResult.FileNotFound;
                }
            }             catch (Exception ex)
            {

                LastErrorMessage = ex.Message;
                return EWipeResult.FileWriteError;

            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult Overwrite()
        {

            EWipeResult waResult = EWipeResult.Success;                 // Used to hold return for return computation

            // The step is counted before opening, so a pass that fails still advances the step
            // number shown in the log.
            _CurrentWipeStep++;

            try
            {

                if (_OpenFileOnEachStep == true)
                {
                    var OpenResult = OpenFile();
                    if (OpenResult != EWipeResult.Success)
                    {

                        return OpenResult;

                    }
                }

                long ulSize = 0L;               // Used
                int iBytesToWrite;    // Used as a temp var
                int iRemainSize;               // Used as a temp var
                long ullEndPos;

                BW.Seek(0, SeekOrigin.Begin);
                this.event_WipeProgress(FS.Position, WipeProgressEventArgs.EEventType.StartOfFile);

                iBytesToWrite = _Buffer.Length;
                // Full buffers are written while a whole one still fits. For example, a length of
                // 10000 with a 4096-byte buffer gives 5904, so blocks go at 0 and 4096 and the
                // loop stops at 8192. If the file is shorter than the buffer, this is negative and
                // the loop is skipped.
                ullEndPos = FS.Length - iBytesToWrite;
                ulSize = 0L;

                while (this.FS.Position <= ullEndPos)
                {

                    BW.Write(_Buffer);
                    BW.Flush();
                    ulSize += iBytesToWrite;

                    // A progress event fires once at least _WipeProgressByteStep bytes are
                    // written since the last one.
                    if (ulSize >= _WipeProgressByteStep)
                    {
                        this.event_WipeProgress(FS.Position, WipeProgressEventArgs.EEventType.InFile);
                        ulSize = 0L;
                    }

                    // Abort is checked after each block, and the finally block still runs.
                    if (_Abort == true)
                    {
                        BW.Flush();
                        return EWipeResult.Aborted;
                    }

                    if (_IsRandomBuffer)
                    {
                        // The buffer is refilled after every block, so consecutive blocks differ.
                        FillBuffer();
                    }

                }

                // Only the remainder after the loop is left, which is less than the buffer length,
                // so it fits in an int. In the example above, 1808 bytes come from the start of
                // the buffer.
                iRemainSize = (int)(FS.Length - FS.Position);
                if (iRemainSize > 0)
                {
                    BW.Write(_Buffer, 0, iRemainSize);
                }
                BW.Flush();

                this.event_WipeProgress(FS.Position, WipeProgressEventArgs.EEventType.EndOfFile);

                waResult = EWipeResult.Success;
            }
            catch (Exception ex)
            {

                LastErrorMessage = ex.Message;
                waResult = EWipeResult.FileWriteError;

            }
            finally
            {

                // When the file is opened per step, it is closed on success, abort and error
                // alike.
                if (_OpenFileOnEachStep == true)
                {
                    CloseFile();
                }
            }

            // Logging errors are swallowed so they never change the pass result.
            try
            {
                if (_IsRandomBuffer)  // the buffer is refilled with random data on each write
                {
                    if (waResult == EWipeResult.Success)
                    {
                        Log.WriteLog("ErasureStep: " + _CurrentWipeStep + "  Buffer: random...");
                    }
                    else
                    {
                        Log.WriteLog("ErasureStep: " + _CurrentWipeStep + "  Buffer: random... failed");
                    }
                }
                else // use a repetetive buffer
                {
                    byte[] FirstBytes;
                    string BufferText;
                    FirstBytes = new byte[8];
                    // This reads the first 8 bytes. A shorter buffer throws here and the log line
                    // is skipped.
                    for (int i = 0; i <= 7; i++)
                        FirstBytes[i] = _Buffer[i];
                    BufferText = Convert.ToBase64String(FirstBytes);
                    BufferText = BufferText.Replace("+", "");
                    Log.WriteLog("ErasureStep: " + _CurrentWipeStep + "  Buffer: " + BufferText + "...");
                }
            }
            catch
            {
            }

            return waResult;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EWipeResult RemoveDirectory(string sPath, EWipeAction waWipeAction)
        {


            EWipeResult waResult;
            EWipeResult waRet;
            string sNewPath;

            // Trimming the trailing backslash makes the folder name the last path element instead
            // of an empty string.
            sPath = sPath.TrimEnd('\\');

            if (Directory.Exists(sPath))
            {
                try
                {

                    // Normal attributes allow a read-only folder to be renamed and deleted.
                    new DirectoryInfo(sPath).Attributes = FileAttributes.Normal;

                }
                catch
                {

                    return EWipeResult.FileSetAttributeError;

                }

                if ((waWipeAction & EWipeAction.RenameFile) == EWipeAction.RenameFile)
                {
                    sNewPath = "";
                    waResult = RenameDirectory(sPath, out sNewPath);
                    if (waResult != EWipeResult.Success)
                    {
                        return waResult;
                    }
                    // Later steps act on the renamed path.
                    sPath = sNewPath;
                }

                if ((waWipeAction & EWipeAction.ChangeMACTime) == EWipeAction.ChangeMACTime)
                {
                    waResult = SetMACTime(sPath, _FileMACTime);
                    if (waResult != EWipeResult.Success)
                    {
                        return waResult;
                    }
                }

                if ((waWipeAction & EWipeAction.DeleteFile) == EWipeAction.DeleteFile)
                {

                    try
                    {

                        // The non-recursive delete only removes an empty folder. Otherwise it
                        // throws and DirectoryDeleteError is returned.
                        Directory.Delete(sPath);
                        waRet = EWipeResult.Success;

                    }
                    catch (Exception ex)
                    {

                        LastErrorMessage = ex.Message;
                        return EWipeResult.DirectoryDeleteError;

                    }

                    return waRet;
                }
                return EWipeResult.Success;
            }
            else
            {
                return EWipeResult.DirectoryNotFound;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult RenameDirectory(string sPath, out string sNewPath)
        {
            EWipeResult waResult = EWipeResult.Success;
            string sParentPath;
            string sName;
            string sNewName;
            int iCounter;

            sPath = sPath.TrimEnd('\\');
            // The out value holds the original path if renaming fails.
            sNewPath = sPath;

            try
            {

                sName = Path.GetFileName(sPath);
                sParentPath = Path.GetDirectoryName(sPath);
                sNewName = sName;

                // Up to five random names are tried. If all exist, the last one is still used and
                // the move fails with DirectoryRenameError.
                for (iCounter = 0; iCounter < 5; iCounter++)
                {
                    sNewName = Path.GetFileNameWithoutExtension(sName) + "{" + Path.GetRandomFileName() + "}";
                    if (!Directory.Exists(Path.Combine(sParentPath, sNewName)))
                        break;
                }

                sNewPath = Path.Combine(sParentPath, sNewName);
                Directory.Move(sPath, sNewPath);
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                waResult = EWipeResult.DirectoryRenameError;
            }

            return waResult;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EWipeResult SetMACTime(string sPath, DateTime dtTime)
        {
            EWipeResult waResult = EWipeResult.Success;
            bool bIsDirectory = Directory.Exists(sPath);

            try
            {

                // A zero time means a random date between the FileMACTimeRandomMin and
                // FileMACTimeRandomMax years.
                if (dtTime.Ticks == 0L)
                    dtTime = new DateTime(_RND.Next(_FileMACTimeRandomMin, _FileMACTimeRandomMax + 1), 1, 1).AddDays(_RND.Next(365));
                FileSystemInfo fsiEntry = bIsDirectory ? (FileSystemInfo)new DirectoryInfo(sPath) : new FileInfo(sPath);
                fsiEntry.CreationTime = dtTime;
                fsiEntry.LastWriteTime = dtTime;
                fsiEntry.LastAccessTime = dtTime;
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
                waResult = bIsDirectory ? EWipeResult.DirectorySetDateTimeError : EWipeResult.FileSetDateTimeError;
            }

            return waResult;

        }

    }
}
