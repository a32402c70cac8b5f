/*
 * Overwrites one buffer-sized region of an open FileStream with the pass sequence of the selected
 * wipe method, and returns Success or Error. Every multi-pass method records the position where
 * the region starts, writes the first pass there, and seeks back to that position before each
 * later pass, so all passes cover the same bytes. The pass count goes into _MaxWipeSteps and
 * _CurrentWipeStep is reset, so these fields describe the current call. Each pass fills the shared
 * _Buffer through a FillBuffer overload and then writes the whole buffer, so the buffer length
 * sets how many bytes one call covers.
 */
using System;
using System.IO;

namespace DataWipe
{
    public partial class FileWipe
    {
        /// <summary>
        /// The stream is passed by ref but is never reassigned here; it is only written to and
        /// seeked. When the call returns, the stream position is the start position plus
        /// _Buffer.Length. Calling the method repeatedly therefore moves through a file one buffer
        /// at a time.
        /// </summary>
        public FileWipe.EWipeResult WipeStream(ref FileStream stream)
        {
            FileWipe.EWipeResult result;
            // Resets the step counter and the abort flag at the start of every call, so values
            // left by an earlier call do not carry into this one.
            this._CurrentWipeStep = 0;
            this._Abort = false;
            // In drive-wiping mode the buffer is resized to 8192 bytes before any pass runs, so
            // each call then covers exactly 8192 bytes of the stream.
            if (DriveWiping)
            {
                this.SetBufferLength(8192);
            }
            try
            {
                long startPosition;
                // Each case sets _MaxWipeSteps to its number of passes. A method that is not
                // listed falls to the default case, which returns Error without writing anything.
                switch (this._WipeMethod)
                {
                    // A single pass writes the _WipeString pattern at the current position with no
                    // seek, so the position advances by one buffer.
                    case FileWipe.EWipeMethod.WipeFileSimple:
                        this._MaxWipeSteps = 1;
                        this.FillBuffer(this._WipeString);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.WipeFileMedium:
                        // The position is captured before the first write, because that write
                        // moves the stream forward. Example: with an 8192-byte buffer at position
                        // 0, zeros go to bytes 0–8191, the seek returns to 0, and the wipe string
                        // overwrites the same bytes, ending at 8192.
                        startPosition = stream.Position;
                        this._MaxWipeSteps = 2;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(this._WipeString);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.WipeFileSecure:
                        // Four passes (0, 128, 255, then the wipe string), all on the same region.
                        // The three constant passes match the MSCipher case, and this case adds
                        // _WipeString as a fourth pass.
                        this._MaxWipeSteps = 4;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(128);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(255);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(this._WipeString);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    // A single pass of zeros with no seek.
                    case FileWipe.EWipeMethod.Zero:
                        this._MaxWipeSteps = 1;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    // The parameterless FillBuffer overload supplies the content of this single
                    // pass.
                    case FileWipe.EWipeMethod.Random:
                        this._MaxWipeSteps = 1;
                        this.FillBuffer();
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.RandomZero:
                        // Two passes: first the parameterless fill, then zeros. ZeroRandom below
                        // runs the same two passes in the opposite order, so the last pass differs
                        // and so do the bytes left behind.
                        this._MaxWipeSteps = 2;
                        startPosition = stream.Position;
                        this.FillBuffer();
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(0);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.ZeroRandom:
                        this._MaxWipeSteps = 2;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer();
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.MSCipher:
                        // Three constant passes over the same region in the order 0, 128, 255. The
                        // region is left holding 255 bytes.
                        this._MaxWipeSteps = 3;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(128);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(255);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.NAVSO_MFM:
                        // A 255 pass, a string-pattern pass, then a parameterless fill. NAVSO_RLL
                        // below runs the same three steps.
                        this._MaxWipeSteps = 3;
                        startPosition = stream.Position;
                        this.FillBuffer(255);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer("");
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer();
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.NAVSO_RLL:
                        this._MaxWipeSteps = 3;
                        startPosition = stream.Position;
                        this.FillBuffer(255);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer("");
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer();
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.DoD_USAF:
                        // Zeros, then 255, then the parameterless fill, each written from the
                        // saved start position.
                        this._MaxWipeSteps = 3;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(255);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer();
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.BitToggle:
                        // Four passes that alternate 0 and 255 and end on 255.
                        this._MaxWipeSteps = 4;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(255);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(0);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(255);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.NATO:
                        // Seven passes: one zero pass, five in the loop, and one parameterless
                        // fill.
                        this._MaxWipeSteps = 7;
                        startPosition = stream.Position;
                        this.FillBuffer(0);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        // The passes alternate on the parity of the loop index. Passes 0, 2 and 4
                        // write 255, and passes 1 and 3 write 0, so the loop starts and ends on
                        // 255. Together with the zero pass before it, the region goes 0, 255, 0,
                        // 255, 0, 255.
                        for (int pass = 0; pass < 5; pass++)
                        {
                            this.FillBuffer((byte)(pass % 2 == 0 ? 255 : 0));
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        this.FillBuffer();
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.BSchneier:
                        // Seven passes: 255, then 0, then five passes of the parameterless fill in
                        // the loop.
                        this._MaxWipeSteps = 7;
                        startPosition = stream.Position;
                        this.FillBuffer(255);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(0);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        for (int pass = 0; pass < 5; pass++)
                        {
                            this.FillBuffer();
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        result = FileWipe.EWipeResult.Success;
                        break;

                    case FileWipe.EWipeMethod.PeterGutmann:
                        // The declared 35 steps match the passes below: 1 + 3 parameterless fills,
                        // 2 constant passes, 3 string patterns, 16 byte values, 6 string patterns,
                        // and 4 parameterless fills.
                        this._MaxWipeSteps = 35;
                        startPosition = stream.Position;
                        this.FillBuffer();
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        for (int pass = 0; pass < 3; pass++)
                        {
                            this.FillBuffer();
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        // 85 and 170 are bitwise complements of each other, so these two passes
                        // set each bit once to each value.
                        this.FillBuffer(85);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        this.FillBuffer(170);
                        stream.Seek(startPosition, SeekOrigin.Begin);
                        stream.Write(this._Buffer, 0, this._Buffer.Length);
                        // Each string in the array becomes one pass through the string overload of
                        // FillBuffer. The array length, not its content, sets the pass count.
                        foreach (string pattern in new string[] { "", "", "" })
                        {
                            this.FillBuffer(pattern);
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        // The byte value runs 0, 17, 34, … 255 (17 × 15 = 255), which gives 16
                        // passes. The loop condition is <= so that 255 itself is written before
                        // the value would pass the limit.
                        for (int value = 0; value <= 255; value += 17)
                        {
                            this.FillBuffer((byte)value);
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        foreach (string pattern in new string[] { "", "", "", "", "", "" })
                        {
                            this.FillBuffer(pattern);
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        // The method ends with four passes of the parameterless fill, which finish
                        // the 35-step count.
                        for (int pass = 0; pass < 4; pass++)
                        {
                            this.FillBuffer();
                            stream.Seek(startPosition, SeekOrigin.Begin);
                            stream.Write(this._Buffer, 0, this._Buffer.Length);
                        }
                        result = FileWipe.EWipeResult.Success;
                        break;

                    default:
                        result = FileWipe.EWipeResult.Error;
                        break;
                }
            }
            catch
            {
                result = FileWipe.EWipeResult.Error;
            }
            return result;
        }
    }
}
