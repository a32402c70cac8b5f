/*
 * Tests the FileWipe engine directly, plus one unactivated run through the form. Each test makes
 * files in a fresh temp folder with NewFile, wipes them through Run on a worker task, and then
 * checks what is left on disk. The pass test hooks OnWipeProgress to capture the whole file at
 * each end-of-pass event. PassFault then compares each capture with the expected pass, and every
 * mismatch is collected before the test fails once. Variables.passesforWipe is shared static
 * state: it is reset before each wipe and read back as the engine's reported pass count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DataWipe.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// The length of every engine test file, also used for the expected length and for the
        /// all-zero content of the renamed file.
        /// </summary>
        private const int Size = 300000;

        /// <summary>A file of non-constant bytes (never all one value), so every pass shows.</summary>
        private static string NewFile(string folder, string name, int size)
        {
            string path = Path.Combine(folder, name);
            // Byte values run 1 to 251 and repeat (i = 0 gives 1, i = 250 gives 251, i = 251 gives
            // 1 again), so no byte is ever 0 and a zero pass differs from the original at every
            // position.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i % 251 + 1)).ToArray());
            return path;
        }

        /// <summary>Wipes on another thread, so a wipe that never ends fails the test instead of hanging it.</summary>
        private static FileWipe.EWipeResult Run(FileWipe wipe, string path)
        {
            // Task.Run keeps a hung wipe off the test thread; Wait returns false after 60 seconds
            // and the assert then fails with the path named.
            Task<FileWipe.EWipeResult> task = Task.Run(() => wipe.Wipe(path));
            Assert.True(task.Wait(TimeSpan.FromSeconds(60)), "the wipe of " + path + " did not end");
            // Result rethrows any exception from Wipe wrapped in an AggregateException, so an
            // engine crash still fails the test.
            return task.Result;
        }

        /// <summary>Why one pass's bytes are not what the pass list says, or null.</summary>
        private static string PassFault(string pass, byte[] now, byte[] before, string wipeString, int block)
        {
            if (pass == "R")
            {
                // A random pass must use at least 200 of the 256 byte values, must differ from the
                // bytes before it (the original for a first pass), and its first block must not be
                // copied into the second. The original alone already has 251 values, so the
                // comparison with the previous bytes is what catches a pass that wrote nothing.
                return now.Distinct().Count() < 200 || now.SequenceEqual(before) ? "not random: " + now.Distinct().Count() + " byte values, first " + now[0]
                    : now.Take(block).SequenceEqual(now.Skip(block).Take(block)) ? "one random block repeated" : null;
            }
            // A pattern pass (Lnnnn) writes the program's own text nnnn.
            string text = pass == "S" ? wipeString ?? "\0" : pass[0] == 'L'
                ? (string)typeof(FileWipe).Assembly.GetType("DataWipe.Language").GetMethod("Read").Invoke(null, new object[] { int.Parse(pass.Substring(1)) })
                : null;
            // A numeric pass becomes a one-byte unit. S and L passes become the UTF-8 bytes of
            // their text, so S with no wipe string checks for a single zero byte.
            byte[] unit = text == null ? new[] { byte.Parse(pass) } : Encoding.UTF8.GetBytes(text);
            // Finds the first index whose byte breaks the repeating unit: with unit "ABC", index 4
            // must hold unit[1], 'B'. DefaultIfEmpty(-1) gives -1 when every byte matches.
            int bad = Enumerable.Range(0, now.Length).Where(i => now[i] != unit[i % unit.Length]).DefaultIfEmpty(-1).First();
            return bad < 0 ? null : "byte " + bad + " is " + now[bad] + ", expected " + unit[bad % unit.Length] + " (" + pass + ")";
        }

        /// <summary>
        /// Every method's passes, in order, as the named standards give them: a byte value, S (the
        /// wipe string), Lnnnn (the program's pattern text nnnn) or R (random). Each pass is read
        /// back through the engine's own open stream when it ends.
        /// </summary>
        [Fact]
        public void EveryMethodWritesItsPassesInOrderOverTheWholeFileAndReportsThem()
        {
            // Four random passes, 85, 170, three pattern texts, sixteen byte values from 0 to 255
            // in steps of 17 (i = 15 gives 255), six pattern texts and four more random passes: 35
            // passes in all.
            string gutmann = "R R R R 85 170 L2406 L2416 L2426 " + string.Join(" ", Enumerable.Range(0, 16).Select(i => (i * 17).ToString()))
                + " L2406 L2416 L2426 L2436 L2446 L2456 R R R R";
            // Each row holds the method, the wipe string to set (null keeps the engine's default)
            // and the expected pass list in write order.
            var table = new (FileWipe.EWipeMethod Method, string WipeString, string Passes)[]
            {
                (FileWipe.EWipeMethod.WipeFileSimple, null, "S"),   // default string: one NUL, on a fresh (empty) buffer
                (FileWipe.EWipeMethod.WipeFileMedium, "ABC", "0 S"), // 3 bytes: the buffer is cut to whole repeats
                (FileWipe.EWipeMethod.WipeFileSecure, "AB", "0 128 255 S"),
                (FileWipe.EWipeMethod.Zero, null, "0"),
                (FileWipe.EWipeMethod.Random, null, "R"),
                (FileWipe.EWipeMethod.RandomZero, null, "R 0"),
                (FileWipe.EWipeMethod.ZeroRandom, null, "0 R"),
                (FileWipe.EWipeMethod.MSCipher, null, "0 128 255"),
                (FileWipe.EWipeMethod.NAVSO_MFM, null, "255 L2382 R"),
                (FileWipe.EWipeMethod.NAVSO_RLL, null, "255 L2394 R"),
                (FileWipe.EWipeMethod.DoD_USAF, null, "0 255 R"),
                (FileWipe.EWipeMethod.BitToggle, null, "0 255 0 255"),
                (FileWipe.EWipeMethod.NATO, null, "0 255 0 255 0 255 R"),
                (FileWipe.EWipeMethod.BSchneier, null, "255 0 R R R R R"),
                (FileWipe.EWipeMethod.PeterGutmann, null, gutmann),
            };
            string folder = FilesWipeTests.TempFolder();
            List<string> faults = new List<string>();
            for (int row = 0; row < table.Length; row++)
            {
                var (method, wipeString, passList) = table[row];
                // One entry per pass; its count is also the expected step total, event count and
                // report.
                string[] passes = passList.Split(' ');
                string path = NewFile(folder, method + ".bin", Size);
                byte[] original = File.ReadAllBytes(path);
                // Every other method opens the file afresh for each pass, the engine's other way.
                FileWipe wipe = new FileWipe { WipeMethod = method, WipeAction = FileWipe.EWipeAction.None, OpenFileOnEachStep = row % 2 == 1 };
                if (wipeString != null)
                {
                    wipe.WipeString = wipeString;
                }
                // The engine raises this static counter, so it must be zeroed before each row or
                // the rows would add up.
                Variables.passesforWipe = 0;
                List<byte[]> written = new List<byte[]>();
                List<long> ends = new List<long>();
                List<long> maxSteps = new List<long>();
                // Every event's MaxSteps is recorded, so all of them can be checked to agree. Only
                // EndOfFile events also record the step and take a full copy of the file.
                wipe.OnWipeProgress += (s, e) =>
                {
                    maxSteps.Add(e.MaxSteps);
                    if (e.EventType != FileWipe.WipeProgressEventArgs.EEventType.EndOfFile)
                    {
                        return;
                    }
                    ends.Add(e.CurrentStep);
                    // Reads through the engine's own open stream rather than reopening the file,
                    // which the engine may hold open.
                    FileStream fs = Harness.Get<FileStream>(s, "FS");
                    long at = fs.Position;
                    byte[] bytes = new byte[fs.Length];
                    fs.Position = 0;
                    // Read may return fewer bytes than asked, so it loops until the buffer is
                    // full.
                    for (int got = 0; got < bytes.Length;)
                    {
                        got += fs.Read(bytes, got, bytes.Length - got);
                    }
                    // Puts the position back, so the engine carries on writing where it was and
                    // the test's read does not shift the next pass.
                    fs.Position = at;
                    written.Add(bytes);
                };

                string where = method + (wipe.OpenFileOnEachStep ? " (opened on each step)" : "");
                FileWipe.EWipeResult result = Run(wipe, path);
                // Expected EndOfFile steps are 1 up to the pass count, e.g. "1,2,3" for three
                // passes.
                string steps = string.Join(",", Enumerable.Range(1, passes.Length));
                // One string comparison, so that a failure shows every field at once. It checks
                // the result, the unchanged length, the end steps in order, a single distinct
                // MaxSteps equal to the pass count, and the report count. For Zero this reads
                // "Success, 300000 bytes, steps 1 of 1, report 1".
                Assert.Equal(where + ": Success, " + Size + " bytes, steps " + steps + " of " + passes.Length + ", report " + passes.Length,
                    where + ": " + result + ", " + new FileInfo(path).Length + " bytes, steps " + string.Join(",", ends) + " of " + string.Join(",", maxSteps.Distinct()) + ", report " + Variables.passesforWipe);
                // The file on disk must match the last capture, so nothing is written after the
                // last EndOfFile event.
                Assert.True(written.Last().SequenceEqual(File.ReadAllBytes(path)), where + ": the file is not the last pass");
                for (int p = 0; p < passes.Length; p++)
                {
                    // Each pass is compared with the capture before it (the original for the
                    // first). The engine's buffer length is the block size for the repeated-random
                    // check.
                    string fault = PassFault(passes[p], written[p], p == 0 ? original : written[p - 1], wipeString, wipe.DefaultBufferLength);
                    if (fault != null)
                    {
                        faults.Add(where + " pass " + (p + 1) + ": " + fault);
                    }
                }
            }
            // All rows run before this single assertion, so every bad pass of every method is
            // listed together.
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        [Fact]
        public void EachActionActsOnTheWipedFileAndAllLeavesNothing()
        {
            // A fixed local time for the row that sets the file times.
            DateTime date = new DateTime(2001, 2, 3, 10, 20, 30);
            // Each row gives the action, a setup applied to the engine before the wipe, and a
            // check that receives the original path and the files left in the folder.
            var table = new (FileWipe.EWipeAction Action, Action<FileWipe> Setup, Action<string, string[]> Check)[]
            {
                (FileWipe.EWipeAction.TruncateFile, w => { }, (path, files) => Assert.Equal(new[] { path }, files.Where(f => new FileInfo(f).Length == 0))),
                (FileWipe.EWipeAction.RenameFile, w => { }, (path, files) =>
                {
                    // Same folder, another name of the same length with the dot kept, content wiped.
                    string renamed = Assert.Single(files);
                    Assert.NotEqual(path, renamed);
                    Assert.Equal(Path.GetFileName(path).Length, Path.GetFileName(renamed).Length);
                    Assert.Equal(Path.GetFileName(path).IndexOf('.'), Path.GetFileName(renamed).IndexOf('.'));
                    // The method is Zero, so the renamed file must still be Size bytes long, all
                    // zeros.
                    Assert.Equal(new byte[Size], File.ReadAllBytes(renamed));
                }),
                (FileWipe.EWipeAction.ChangeMACTime, w => w.FileMACTime = date, (path, files) =>
                {
                    // With a fixed time set, both write and access time must equal it exactly.
                    Assert.Equal(date, File.GetLastWriteTime(path));
                    Assert.Equal(date, File.GetLastAccessTime(path));
                }),
                // Zero ticks: a random day of a year between the two bounds.
                (FileWipe.EWipeAction.ChangeMACTime, w => { w.FileMACTimeRandomMin = 1995; w.FileMACTimeRandomMax = 1995; }, (path, files) =>
                    Assert.Equal(1995, File.GetLastWriteTime(path).Year)),
                (FileWipe.EWipeAction.All, w => { }, (path, files) => Assert.Empty(files)),
            };
            // Each row gets its own folder, so GetFiles sees only this file or what it was renamed
            // to.
            foreach (var (action, setup, check) in table)
            {
                string folder = FilesWipeTests.TempFolder();
                string path = NewFile(folder, "secret.txt", Size);
                FileWipe wipe = new FileWipe { WipeMethod = FileWipe.EWipeMethod.Zero, WipeAction = action };
                setup(wipe);
                // Every action must report Success before its effect on disk is checked.
                Assert.Equal(FileWipe.EWipeResult.Success, Run(wipe, path));
                check(path, Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void AMissingOrLockedFileIsReportedAndLeftAlone()
        {
            string folder = FilesWipeTests.TempFolder();
            FileWipe wipe = new FileWipe { WipeMethod = FileWipe.EWipeMethod.Zero };
            // A missing path gives FileNotFound and creates nothing in the folder.
            Assert.Equal(FileWipe.EWipeResult.FileNotFound, Run(wipe, Path.Combine(folder, "missing.txt")));
            Assert.Empty(Directory.GetFiles(folder));

            string path = NewFile(folder, "locked.txt", Size);
            byte[] original = File.ReadAllBytes(path);
            // An open read handle that shares ReadWrite makes the engine's open fail, giving
            // FileAccessError while the handle lives.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Assert.Equal(FileWipe.EWipeResult.FileAccessError, Run(wipe, path));
            }
            // The failed wipe left every byte as it was.
            Assert.Equal(original, File.ReadAllBytes(path));
        }

        [Fact]
        public void AbortFromTheProgressStopsTheWipeBeforeTheActionsAndTheNextWipeRunsInFull()
        {
            string folder = FilesWipeTests.TempFolder();
            string path = NewFile(folder, "secret.txt", Size);
            FileWipe wipe = new FileWipe { WipeMethod = FileWipe.EWipeMethod.MSCipher, WipeAction = FileWipe.EWipeAction.All };
            List<long> steps = new List<long>();
            // Abort is called at the first InFile event, which comes during pass 1, so every event
            // seen in the first run reports step 1.
            bool abort = true;
            wipe.OnWipeProgress += (s, e) =>
            {
                steps.Add(e.CurrentStep);
                if (abort && e.EventType == FileWipe.WipeProgressEventArgs.EEventType.InFile)
                {
                    ((FileWipe)s).Abort();
                }
            };
            // An aborted wipe skips the All action: the file stays in place at full length,
            // neither deleted nor truncated.
            Assert.Equal(FileWipe.EWipeResult.Aborted, Run(wipe, path));
            Assert.Equal(new[] { path }, Directory.GetFiles(folder));
            Assert.Equal(Size, new FileInfo(path).Length);
            Assert.All(steps, s => Assert.Equal(1, s));

            // The same FileWipe object is reused, so an abort must not stick: the second run
            // completes and All removes the file.
            abort = false;
            Assert.Equal(FileWipe.EWipeResult.Success, Run(wipe, path));
            Assert.Empty(Directory.GetFiles(folder));
            // The steps list holds events from both runs; a maximum of 3 shows all three MSCipher
            // passes ran.
            Assert.Equal(3, steps.Max());
        }

        [Fact]
        public void RemoveDirectoryRemovesAnEmptyFolderButKeepsOneThatHoldsFiles()
        {
            string parent = FilesWipeTests.TempFolder();
            string full = Directory.CreateDirectory(Path.Combine(parent, "full")).FullName;
            string empty = Directory.CreateDirectory(Path.Combine(parent, "empty")).FullName;
            string kept = NewFile(full, "kept.txt", 1000);
            byte[] original = File.ReadAllBytes(kept);
            // One default engine serves all three calls.
            FileWipe wipe = new FileWipe();

            // An empty folder is removed and the call reports Success.
            Assert.Equal(FileWipe.EWipeResult.Success, wipe.RemoveDirectory(empty, FileWipe.EWipeAction.All));
            Assert.False(Directory.Exists(empty));
            // A folder that holds a file gives DirectoryDeleteError.
            Assert.Equal(FileWipe.EWipeResult.DirectoryDeleteError, wipe.RemoveDirectory(full, FileWipe.EWipeAction.All));
            // The folder may be renamed first, but it stays in its parent with its file intact.
            string left = Assert.Single(Directory.GetDirectories(parent));
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(left, "kept.txt")));
            // The empty folder is already gone, so a second call gives DirectoryNotFound.
            Assert.Equal(FileWipe.EWipeResult.DirectoryNotFound, wipe.RemoveDirectory(empty, FileWipe.EWipeAction.All));
        }

        [Fact]
        public void UnactivatedFilesWipeStopsAfterTenFilesAndSkipsFilesOverFiveMegabytes()
        {
            // The run must start unactivated, and the wipe must not activate it.
            Assert.False(Variables.isActivated);
            string folder = FilesWipeTests.TempFolder();
            string ticked = Directory.CreateDirectory(Path.Combine(folder, "ticked")).FullName;
            for (int i = 0; i < 12; i++)
            {
                NewFile(ticked, "small" + i + ".txt", 1000 + i);
            }
            // One byte over five mebibytes (5 × 1048576 + 1), just past the size an unactivated
            // wipe may take.
            string big = NewFile(ticked, "big.bin", 5242881);
            Dictionary<string, byte[]> before = Directory.GetFiles(ticked).ToDictionary(f => f, File.ReadAllBytes);
            Form1 form = Harness.NewForm();
            FilesWipeTests.ToWipeOptions(form, folder, ticked);
            FilesWipeTests.WipeWith(form, "radioButton3");
            form.Close();
            string[] left = Directory.GetFiles(ticked);
            Assert.Contains(big, left);
            // Of the 12 small files, 10 are wiped and 2 remain, along with the big one.
            Assert.Equal(2, left.Count(f => f != big));
            // Every file left is byte-for-byte what it was, so skipped files are not partly
            // overwritten.
            Assert.All(left, f => Assert.Equal(before[f], File.ReadAllBytes(f)));
            Assert.False(Variables.isActivated);
        }
    }
}
