/*
 * Fills a drive's free space with one file in its root by calling fileWipe.WipeStream on that
 * file's stream. The loop stops at a chunk count derived from spaceToWipe, when stopFlag is set,
 * or when a chunk fails. Progress is measured with GetFileSizeOnDisk and sent to the UI through
 * BeginInvoke. Afterwards the file is closed and deleted, erased 512-byte sectors are counted, and
 * a summary is logged. Failures add to driveWipeErrors instead of propagating, and two helpers
 * update status labels on the form directly.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Management;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartDriveWiping()
        {
            long writtenSize = 0;
            DateTime dtStart, dtEnd;
            string sFillFile;
            FileStream fillStream = null;
            TimeSpan timeSpent;
            int progressCounter = 0;

            // The 512-byte value is set again before the sector count is computed, so both places
            // must change together.
            driveSectorSize = 512; // assuming the sector size is equal to 512 bytes
            driveErasedSectors = 0;
            driveWipeErrors = 0;
            writtenSize = 0;
            try
            {
                string drivePath = drive;
                dtStart = DateTime.Now;
                if (totalFormat)
                {
                    string message = "Disk Wipe/Format Start Time";
                    dtEnd = DateTime.Now;
                    timeSpent = dtEnd.Subtract(dtStart);
                    string beginTime = timeSpent.ToString(@"hh\:mm\:ss");
                    //display the begin time to the user
                    BeginInvoke(new Action(
                    () =>
                    {
                        this.convertingText.Text = beginTime;
                    }));
                    // MessageBox.Show is modal, so the fill does not begin until the user
                    // dismisses the dialog.
                    MessageBox.Show(this, message, "Time Stamp");
                }

                //the wipe file is created in the root of the drive under a random name
                string randomName = RandomFileName(8);
                // Backslashes are stripped and one is added back, so a drive of "D:\" and one of
                // "D:" both yield "D:\" followed by the random name.
                sFillFile = drivePath.Replace(@"\", "") + @"\" + randomName;

                progressCounter = 0;
                try
                {
                    long fileSizeOnDisk;
                    string elapsedTime;

                    fillStream = File.Create(sFillFile);
                    fileSizeOnDisk = GetFileSizeOnDisk(sFillFile);
                    dtEnd = DateTime.Now;
                    // Whole hours come from TotalHours, so runs past a day keep counting: 25
                    // hours, 3 minutes and 7 seconds gives "25:03:07".
                    elapsedTime = $@"{(int)dtEnd.Subtract(dtStart).TotalHours:00}:{dtEnd.Subtract(dtStart):mm\:ss}";
                    BeginInvoke(new Action(
                    () =>
                    {
                        this.timeElapsedEdit.Text = elapsedTime;
                        this.totalBytesEdit.Text = FormatBytes(fileSizeOnDisk);
                    }));

                    //wohoooooo reaching the actual wiping code (finally)
                    for (int chunksWritten = 0; chunksWritten < spaceToWipe * 128; chunksWritten++)
                    {
                        // Any exception inside one iteration goes to the catch below, which counts
                        // a single error and ends the loop, so the remaining chunks are skipped.
                        try
                        {
                            //if user press Stop to break the loop
                            if (stopFlag)
                            {
                                // The on-disk size is captured before breaking, so a stopped run
                                // still has a measured partial size.
                                writtenSize = GetFileSizeOnDisk(sFillFile);
                                break;
                            }

                            // A nonzero result counts one error and ends the loop. The stream is
                            // passed by ref, so WipeStream can replace the one closed below.
                            if (fileWipe.WipeStream(ref fillStream) != FileWipe.EWipeResult.Success)
                            {
                                writtenSize = GetFileSizeOnDisk(sFillFile);
                                driveWipeErrors++;
                                break;
                            }

                            // The size is queried after every chunk through two native calls, not
                            // only when the UI is refreshed.
                            writtenSize = GetFileSizeOnDisk(sFillFile);
                            //the UI is refreshed every 100 chunks
                            if (progressCounter == 100)
                            {
                                // The counter rises from 0 on each non-refresh chunk and resets
                                // only on reaching 100, so the first refresh comes on the 101st
                                // chunk.
                                progressCounter = 0;
                                fileSizeOnDisk = writtenSize;
                                dtEnd = DateTime.Now;
                                elapsedTime = $@"{(int)dtEnd.Subtract(dtStart).TotalHours:00}:{dtEnd.Subtract(dtStart):mm\:ss}";
                                BeginInvoke(new Action(
                                () =>
                                {
                                    this.timeElapsedEdit.Text = elapsedTime;
                                    this.totalBytesEdit.Text = FormatBytes(fileSizeOnDisk);
                                }));
                            }
                            else
                            {
                                progressCounter++;
                            }
                        }
                        catch
                        {
                            // Reached when WipeStream or the size query throws; the stop and error
                            // branches above leave the loop without coming here.
                            driveWipeErrors++;
                            writtenSize = GetFileSizeOnDisk(sFillFile);
                            break;
                        }
                    }

                    // The stream from File.Create holds the file open, so it must be closed before
                    // the delete below.
                    try
                    {
                        //close the file stream if it has been openned
                        fillStream.Close();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The size is measured once more after closing, so the logged size and the
                        // sector count use the final on-disk figure.
                        fileSizeOnDisk = GetFileSizeOnDisk(sFillFile);
                        writtenSize = fileSizeOnDisk;
                        // totalByteSize records the requested amount, not the bytes written, and
                        // updatefileFormatStatus displays it.
                        totalByteSize = spaceToWipe;
                        // Sectors are rounded up: a partial run with 1000 bytes written gives
                        // (1000+511)/512 = 2 sectors, and a full run with spaceToWipe of 1,048,576
                        // gives 2048.
                        driveSectorSize = 512;
                        // A stop or a failed chunk ends the fill early: only what was written counts.
                        if (stopFlag || driveWipeErrors > 0)
                            driveErasedSectors = (writtenSize + driveSectorSize - 1) / driveSectorSize;
                        else
                            driveErasedSectors = (spaceToWipe + driveSectorSize - 1) / driveSectorSize;
                        dtEnd = DateTime.Now;
                        elapsedTime = $@"{(int)dtEnd.Subtract(dtStart).TotalHours:00}:{dtEnd.Subtract(dtStart):mm\:ss}";
                    }
                    catch (Exception ex)
                    {
                        driveWipeErrors++;
                        // Any failure while measuring or computing the counts is logged under this
                        // message and counted once.
                        Log.WriteLog("File creation failed " + ex.ToString());
                    }

                    try
                    {
                        // A failed delete leaves the filled file on the drive and counts one error.
                        File.Delete(sFillFile);
                    }
                    catch
                    {
                        driveWipeErrors++;
                    }

                    try
                    {
                        // The log adds a trailing backslash to drive, without the stripping done
                        // when the fill path was built.
                        string summary = "Free space wiped on drive " + (drive + @"\");
                        Log.WriteLog(summary);
                        summary = "Time taken: " + elapsedTime;
                        Log.WriteLog(summary);
                        //convert the bytes to human readable formats (GB,MB)
                        summary = "Data written: " + FormatBytes(fileSizeOnDisk);
                        Log.WriteLog(summary);
                    }
                    catch
                    { }
                }
                catch
                {
                    // The fill file could not be created: nothing was wiped.
                    driveWipeErrors++;
                }
            }
            catch (Exception ex)
            {
                // Exceptions that reach here are only logged and do not add to driveWipeErrors.
                Log.WriteLog(ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetFileSizeOnDisk(string file)
        {
            try
            {

                // The cluster size comes from the file's root directory, and the file's own
                // allocation comes from its compressed size.
                FileInfo info = new FileInfo(file);
                uint dummy, sectorsPerCluster, bytesPerSector;
                // GetDiskFreeSpaceW returns zero on failure; the Win32Exception is caught below,
                // so the method returns 0 instead of throwing.
                int result = GetDiskFreeSpaceW(info.Directory.Root.FullName, out sectorsPerCluster, out bytesPerSector, out dummy, out dummy); if (result == 0) throw new Win32Exception();
                uint clusterSize = sectorsPerCluster * bytesPerSector;
                uint hosize;
                uint losize = GetCompressedFileSizeW(file, out hosize);
                long size;
                // GetCompressedFileSizeW returns the low 32 bits and passes the high 32 bits out,
                // so the two halves are joined into one 64-bit size.
                size = (long)(((ulong)hosize << 32) | losize);
              
                // The size is rounded up to whole clusters: with 4096-byte clusters, 5000 bytes
                // gives (5000+4095)/4096 = 2, which is 8192 bytes.
                return ((size + clusterSize - 1) / clusterSize) * clusterSize;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateFileprogressstatus(int count, string fileName)
        {
            try
            {

                // The bar is shown for every count, including -2, which returns without changing
                // the text.
                progressBar.Visible = true;
                // A count of -1 means in progress and 0 means completed; any other value except -2
                // shows the file name with " #" and the count.
                if (count == -1)
                {
                    this.convertingText.Visible = true;
                    this.convertingText.Text = "Erasure in progress";
                    return;
                }
                else if (count == 0)
                {
                    this.convertingText.Visible = true;
                    this.convertingText.Text = "Erasure in Progress (Completed)";
                    return;
                }
                else if (count == -2)
                {
                    return;
                }
                this.convertingText.Visible = true;
                // These controls are set directly, without BeginInvoke, so callers must already be
                // on the UI thread.
                convertingText.Text = string.Concat(fileName, " #", count.ToString(), "\r");
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updatefileFormatStatus(string file)
        {
            try
            {
                // This shows the current file name without its path, the file count and
                // totalByteSize, and hides the drive selection controls.
                currentFileLabel.Visible = true;
                currentFileEditLabel.Visible = true;
                currentFileEditLabel.Text = Path.GetFileName(file);
                this.totalFiles.Visible = true;
                totalFilesEdit.Visible = true;
                this.totalFilesEdit.Text = this.fileCount.ToString();
                this.totalBytes.Visible = true;
                this.totalBytesEdit.Visible = true;
                this.totalBytesEdit.Text = FormatBytes(this.totalByteSize);
                selectedDriveEdit.Visible = false;
                selectedDriveLabel.Visible = false;

            }
            catch
            {
            }
        }

    }
}
