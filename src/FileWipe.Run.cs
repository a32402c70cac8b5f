/*
 * Runs one wipe of the file held by this instance. The chosen method picks a fixed sequence of
 * overwrite passes, each refilling the shared buffer and then calling Overwrite, and the sequence
 * stops at the first pass that does not return Success. Unless the file is to be reopened on each
 * step, it is opened once before the passes and closed in a finally block afterwards. Only after
 * that close do the optional follow-up actions run, in the order truncate, rename, change times,
 * delete, and each failure skips the rest.
 */
using System;
using System.Runtime.CompilerServices;

namespace DataWipe
{
	public partial class FileWipe
	{
		// WipeFile itself doesn't any UI. It doesn't know about the existence of the UI.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileWipe.EWipeResult Wipe()
		{
			// Each pass helper fills the instance buffer first, because Overwrite writes whatever
			// the buffer holds, so every pass depends on the fill just before it.
			FileWipe.EWipeResult WipeWithByte(byte value)
			{
				this.FillBuffer(value);
				return this.Overwrite();
			}

			// Uses the parameterless FillBuffer overload, unlike the byte and string passes.
			FileWipe.EWipeResult WipeWithRandom()
			{
				this.FillBuffer();
				return this.Overwrite();
			}

			FileWipe.EWipeResult WipeWithString(string text)
			{
				this.FillBuffer(text);
				return this.Overwrite();
			}

			// Runs passes strictly in order and returns the first non-Success result unchanged, so
			// later passes never run after a failure; given no passes it would return Success.
			FileWipe.EWipeResult RunPasses(params Func<FileWipe.EWipeResult>[] passes)
			{
				foreach (Func<FileWipe.EWipeResult> pass in passes)
				{
					FileWipe.EWipeResult passResult = pass();
					if (passResult != FileWipe.EWipeResult.Success)
					{
						return passResult;
					}
				}
				return FileWipe.EWipeResult.Success;
			}

			FileWipe.EWipeResult result;
			// Both fields are reset so that a previous run or abort does not carry over into this
			// one.
			this._CurrentWipeStep = 0;
			this._Abort = false;
			// When files are opened per step, no open happens here, and the finally below also
			// skips closing.
			if (!this._OpenFileOnEachStep)
			{
				result = this.OpenFile();
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
			}
			try
			{
				// Each case sets _MaxWipeSteps to the exact number of passes it lists. For
				// example, PeterGutmann lists 4 random, 2 byte and 3 string passes, then 16 byte
				// values from 0 to 255 in steps of 17, then 6 string and 4 random passes, for 35
				// in all. Keep the count and the list in step when editing a sequence.
				switch (this._WipeMethod)
				{
					case FileWipe.EWipeMethod.WipeFileSimple:
						this._MaxWipeSteps = 1;
						result = RunPasses(
							() => WipeWithString(this._WipeString));
						break;
					case FileWipe.EWipeMethod.WipeFileMedium:
						this._MaxWipeSteps = 2;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithString(this._WipeString));
						break;
					case FileWipe.EWipeMethod.WipeFileSecure:
						this._MaxWipeSteps = 4;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithByte(128),
							() => WipeWithByte(255),
							() => WipeWithString(this._WipeString));
						break;
					case FileWipe.EWipeMethod.Zero:
						this._MaxWipeSteps = 1;
						result = RunPasses(
							() => WipeWithByte(0));
						break;
					case FileWipe.EWipeMethod.Random:
						this._MaxWipeSteps = 1;
						result = RunPasses(
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.RandomZero:
						this._MaxWipeSteps = 2;
						result = RunPasses(
							WipeWithRandom,
							() => WipeWithByte(0));
						break;
					case FileWipe.EWipeMethod.ZeroRandom:
						this._MaxWipeSteps = 2;
						result = RunPasses(
							() => WipeWithByte(0),
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.MSCipher:
						this._MaxWipeSteps = 3;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithByte(128),
							() => WipeWithByte(255));
						break;
					case FileWipe.EWipeMethod.NAVSO_MFM:
						this._MaxWipeSteps = 3;
						result = RunPasses(
							() => WipeWithByte(255),
							() => WipeWithString(Language.Read(2382)),
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.NAVSO_RLL:
						this._MaxWipeSteps = 3;
						result = RunPasses(
							() => WipeWithByte(255),
							() => WipeWithString(Language.Read(2394)),
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.DoD_USAF:
						this._MaxWipeSteps = 3;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithByte(255),
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.BitToggle:
						this._MaxWipeSteps = 4;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithByte(255),
							() => WipeWithByte(0),
							() => WipeWithByte(255));
						break;
					case FileWipe.EWipeMethod.NATO:
						this._MaxWipeSteps = 7;
						result = RunPasses(
							() => WipeWithByte(0),
							() => WipeWithByte(255),
							() => WipeWithByte(0),
							() => WipeWithByte(255),
							() => WipeWithByte(0),
							() => WipeWithByte(255),
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.BSchneier:
						this._MaxWipeSteps = 7;
						result = RunPasses(
							() => WipeWithByte(255),
							() => WipeWithByte(0),
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom);
						break;
					case FileWipe.EWipeMethod.PeterGutmann:
						this._MaxWipeSteps = 35;
						result = RunPasses(
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom,
							() => WipeWithByte(85),
							() => WipeWithByte(170),
							() => WipeWithString(Language.Read(2406)),
							() => WipeWithString(Language.Read(2416)),
							() => WipeWithString(Language.Read(2426)),
							() => WipeWithByte(0),
							() => WipeWithByte(17),
							() => WipeWithByte(34),
							() => WipeWithByte(51),
							() => WipeWithByte(68),
							() => WipeWithByte(85),
							() => WipeWithByte(102),
							() => WipeWithByte(119),
							() => WipeWithByte(136),
							() => WipeWithByte(153),
							() => WipeWithByte(170),
							() => WipeWithByte(187),
							() => WipeWithByte(204),
							() => WipeWithByte(221),
							() => WipeWithByte(238),
							() => WipeWithByte(255),
							() => WipeWithString(Language.Read(2406)),
							() => WipeWithString(Language.Read(2416)),
							() => WipeWithString(Language.Read(2426)),
							() => WipeWithString(Language.Read(2436)),
							() => WipeWithString(Language.Read(2446)),
							() => WipeWithString(Language.Read(2456)),
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom,
							WipeWithRandom);
						break;
					default:
						// An unknown method returns Error without running any pass; the finally
						// block still closes a file opened above.
						return FileWipe.EWipeResult.Error;
				}
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
				// Recorded only after every pass has succeeded.
				Variables.passesforWipe = this._MaxWipeSteps;
			}
			finally
			{
				// Runs on every exit from the try, including the early returns, so a file opened
				// once is closed before any follow-up action touches it.
				if (!this._OpenFileOnEachStep)
				{
					this.CloseFile();
				}
			}

			// The action flags are tested independently, so any combination can be requested.
			if ((this._WipeAction & FileWipe.EWipeAction.TruncateFile) == FileWipe.EWipeAction.TruncateFile)
			{
				result = this._WipeTruncateFile();
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
			}
			if ((this._WipeAction & FileWipe.EWipeAction.RenameFile) == FileWipe.EWipeAction.RenameFile)
			{
				result = this._WipeRename();
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
			}
			if ((this._WipeAction & FileWipe.EWipeAction.ChangeMACTime) == FileWipe.EWipeAction.ChangeMACTime)
			{
				result = this.SetMACTime(this._FileName, this._FileMACTime);
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
			}
			// Deletion comes last so that truncating, renaming and setting times still find the
			// file.
			if ((this._WipeAction & FileWipe.EWipeAction.DeleteFile) == FileWipe.EWipeAction.DeleteFile)
			{
				result = this.DeleteFile();
				if (result != FileWipe.EWipeResult.Success)
				{
					return result;
				}
			}
			return FileWipe.EWipeResult.Success;
		}
	}
}
