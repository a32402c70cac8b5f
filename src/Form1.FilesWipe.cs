/*
 * Wipes the files and folders picked in the tree on a background worker, then writes and opens a
 * report. A first pass over selectedFiles only sizes the work. Each file node (image index 2), and
 * each file lying directly inside a folder node (image index 1), adds to plannedCount and
 * plannedBytes. A second pass wipes those same items through fileWipe.Wipe, checking stopFlag, the
 * activation limits and the optional filter, and tallies successes, bytes and failures. A third
 * pass removes folders, and then the HTML report at reportPath becomes a PDF, the HTML is deleted,
 * and the log and PDF are opened.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the worker thread. The first pass only counts files and bytes for the report,
        /// the second wipes, then selected folders are removed, and the HTML report is rendered to
        /// PDF. Nodes with image index 2 are single files and image index 1 are folders.
        /// </summary>
        private void wiping_DoWork(object sender, DoWorkEventArgs e)
        {
            int failedCount = 0;
            // These are fields, so they are reset here to make a second run start from zero;
            // failedCount is local to this run.
            totalByteSize = 0;
            fileCount = 0;
            totalCount = 0;
            // The planned figures are long so sums over many large files cannot overflow, and they
            // go to the report as the expected totals.
            long plannedCount = 0;
            long plannedBytes = 0;
            foreach (TreeNode item in selectedFiles)
            {
                // A node whose path is gone or unreadable is skipped silently here, which only
                // lowers the planned figures.
                try
                {
                    if (item.ImageIndex == 2)
                    {
                        FileInfo fi = new FileInfo(item.Tag.ToString());
                        plannedCount++;
                        plannedBytes += fi.Length;
                        continue;
                    }
                    if (item.ImageIndex == 1)
                    {
                        // TopDirectoryOnly means files in subfolders are neither counted nor
                        // wiped; the second pass lists the folder the same way.
                        string[] filesInFolder = Directory.GetFiles(item.Tag.ToString(), "*", SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < filesInFolder.Length; i++)
                        {
                            string file = filesInFolder[i];

                            // One unreadable file drops out of the count without losing the rest
                            // of the folder's total.
                            try
                            {
                                FileInfo fi = new FileInfo(file);
                                plannedCount++;
                                plannedBytes += fi.Length;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Clamps the long count into an int, so 3,000,000,000 planned files would give
            // int.MaxValue rather than a wrapped negative number.
            totalCount = (int)Math.Min(plannedCount, int.MaxValue);

            foreach (TreeNode item in selectedFiles)
            {
                if (item.ImageIndex == 2)
                {
                    long fileSize = 0;
                    totalCount = selectedFiles.Count;
                    try
                    {
                        // The size is read before wiping, since the file is gone afterwards. If
                        // the read fails the size stays 0, which also passes the size limit below.
                        fileSize = new FileInfo(item.Tag.ToString()).Length;
                    }
                    catch
                    {
                    }
                    // Stop is checked once per file. Here break leaves the loop over all nodes,
                    // and folder removal and the report still run.
                    if (stopFlag == true)
                    {
                        break;
                    }
                    // Without activation, only 10 files can be wiped in total across all nodes,
                    // because fileCount counts successes only. Files over 5,242,880 bytes are
                    // skipped without counting as failures; for example, a 6,000,000-byte file is
                    // passed over.
                    if (Variables.isActivated == false)
                    {
                        if (fileCount >= 10)
                        {
                            break;
                        }
                        if (fileSize > 5242880)
                        {
                            continue;
                        }
                    }
                    Log.WriteLog("Удаление файла: " + item.Tag.ToString());
                    bool wipe = true;
                    // If the filter check throws, the file is treated as passing and is wiped.
                    if (useFilters.Checked == true)
                    {
                        try
                        {
                            wipe = filterCheck(item.Tag.ToString());
                        }
                        catch
                        {
                            wipe = true;
                        }
                    }
                    if (wipe == false)
                    {
                        continue;
                    }
                    // Only Success counts. Any other result is logged by its enum name and adds
                    // one failure.
                    FileWipe.EWipeResult result = fileWipe.Wipe(item.Tag.ToString());
                    if (result == FileWipe.EWipeResult.Success)
                    {
                        fileCount++;
                        // DoWork runs off the UI thread, so control updates go through Invoke,
                        // which waits until the UI thread has applied them.
                        Invoke(new Action(() => currentFileEditLabel.Text = item.Text));
                        Log.WriteLog("Файл удалён.");
                        // Bytes are added only for wiped files, using the size read before the
                        // wipe.
                        totalByteSize += fileSize;
                        Invoke(new Action(() => progressBar.Value = 0));
                    }
                    else
                    {
                        failedCount++;
                        Log.WriteLog("Ошибка!");
                        Log.WriteLog("Не удалось удалить файл.");
                        Log.WriteLog("Результат: " + result.ToString());
                    }
                    // Keeps a file node from reaching the folder branch.
                    continue;
                }
                if (item.ImageIndex == 1)
                {
                    int wipedInFolder = 0;
                    string[] filesInFolder;
                    try
                    {
                        // The folder is listed again, so if its contents changed since the first
                        // pass, the planned and wiped counts can differ.
                        filesInFolder = Directory.GetFiles(item.Tag.ToString(), "*", SearchOption.TopDirectoryOnly);
                    }
                    catch
                    {
                        // A folder gone or denied since it was picked counts one failure, and the
                        // other items, the folder removal and the report still follow.
                        failedCount++;
                        continue;
                    }
                    totalCount += filesInFolder.Length;
                    for (int i = 0; i < filesInFolder.Length; i++)
                    {
                        string file = filesInFolder[i];
                        long fileSize = 0;
                        try
                        {
                            fileSize = new FileInfo(file).Length;
                        }
                        catch
                        {
                        }
                        if (stopFlag == true)
                        {
                            // This break leaves only this folder's file loop. Later nodes are
                            // still reached, but each file meets the same check before any wipe.
                            break;
                        }
                        if (Variables.isActivated == false)
                        {
                            if (fileCount >= 10)
                            {
                                break;
                            }
                            if (fileSize > 5242880)
                            {
                                continue;
                            }
                        }
                        Log.WriteLog("Удаление файла: " + file);
                        bool wipe = true;
                        if (useFilters.Checked == true)
                        {
                            try
                            {
                                wipe = filterCheck(file);
                            }
                            catch
                            {
                                wipe = true;
                            }
                        }
                        if (wipe == false)
                        {
                            continue;
                        }
                        FileWipe.EWipeResult result = fileWipe.Wipe(file);
                        if (result == FileWipe.EWipeResult.Success)
                        {
                            fileCount++;
                            wipedInFolder++;
                            // The label shows the folder node's text, not the name of the file
                            // just wiped.
                            Invoke(new Action(() => currentFileEditLabel.Text = item.Text));
                            Log.WriteLog("Файл удалён.");
                            totalByteSize += fileSize;
                            Invoke(new Action(() => progressBar.Value = 0));
                        }
                        else
                        {
                            failedCount++;
                            Log.WriteLog("Ошибка!");
                            Log.WriteLog("Не удалось удалить файл.");
                            Log.WriteLog("Результат: " + result.ToString());
                        }
                    }
                    Log.WriteLog("Папка обработана: " + item.Tag.ToString());
                    // The folder summary compares successes with every file listed, so skipped,
                    // filtered and failed files all make up the gap.
                    Log.WriteLog("Удалено файлов: " + wipedInFolder.ToString() + " из " + filesInFolder.Length.ToString());
                }
            }

            // Walks the selection from last to first. Only tags for which checkDirFiles(tag,
            // false) returns true go to RemoveDirectory, and an exception on one node does not
            // stop the others.
            for (int nodeIndex = selectedFiles.Count - 1; nodeIndex >= 0; nodeIndex--)
            {
                try
                {
                    if (checkDirFiles(selectedFiles[nodeIndex].Tag.ToString(), false))
                    {
                        fileWipe.RemoveDirectory(selectedFiles[nodeIndex].Tag.ToString(), fileWipe.WipeAction);
                    }
                }
                catch
                {
                }
            }

            DateTime wipeEndDate = DateTime.Now;
            // The report combines the first-pass planned figures with the second-pass results, and
            // stopFlag marks the run as interrupted.
            WipeReportData report = BuildFilesFoldersReport(totalByteSize, fileCount, plannedCount, plannedBytes, fileCount, failedCount, wipestartdate, wipeEndDate, stopFlag);
            LogReport(report);
            string message = string.Empty;
            if (stopFlag == true)
            {
                Log.WriteLog("Удаление остановлено пользователем.");
                Log.WriteLog("----------------------------------------");
                message = "Удаление остановлено пользователем.";
            }
            else
            {
                Log.WriteLog("Удаление завершено.");
                Log.WriteLog("----------------------------------------");
                message = "Удаление завершено.";
            }

            // The HTML report must already exist at reportPath. An exception during rendering ends
            // DoWork before the cleanup, the messages and the opening of files below.
            using (Aspose.Html.HTMLDocument htmlDocumentFile = new Aspose.Html.HTMLDocument(reportPath))
            {
                using (Aspose.Html.Rendering.HtmlRenderer htmlRenderer = new Aspose.Html.Rendering.HtmlRenderer())
                {
                    // The whole path is lowercased before ".html" is replaced, so
                    // C:\Reports\Wipe.HTML gives c:\reports\wipe.pdf, which is the same folder on
                    // a case-insensitive file system.
                    pdfPath = reportPath.ToLower().Replace(".html", ".pdf");
                    using (Aspose.Html.Rendering.Pdf.PdfDevice pdfDevice = new Aspose.Html.Rendering.Pdf.PdfDevice(new Aspose.Html.Rendering.Pdf.PdfRenderingOptions
                    {
                        DocumentInfo =
                        {
                            Title = "Отчёт об удалении данных",
                            Author = "Data Wipe",
                            Subject = "Отчёт",
                            Keywords = "Data Wipe",
                            Creator = "Data Wipe"
                        }
                    }, pdfPath))
                    {
                        htmlRenderer.Render(pdfDevice, htmlDocumentFile);
                    }
                }
            }
            try
            {
                // The HTML is removed only after the PDF has been written, and if the delete fails
                // the HTML stays without notice.
                File.Delete(reportPath);
            }
            catch
            {
            }

            // The message boxes block until dismissed, so the files below open only after the user
            // has closed them.
            Invoke(new Action(() => nextbutton.Enabled = true));
            MessageBox.Show(message, productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (Variables.isActivated == false)
            {
                MessageBox.Show("Файловый вайп не активирован!", productName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The log and PDF are opened only when both exist; if either one is missing, neither
            // is opened.
            if (File.Exists(Variables.logPath) == false)
            {
                return;
            }
            if (File.Exists(pdfPath) == false)
            {
                return;
            }
            Process.Start(Variables.logPath);
            Process.Start(pdfPath);
        }
    }
}
