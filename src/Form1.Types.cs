/*
 * Holds the nested delegates, enums, wipe progress tracker and two async refresh routines used by
 * the wipe form. The tracker turns byte counts within one pass into overall progress, sends it
 * through a BackgroundWorker, exposes the form's stop flag and resets the form's controls after a
 * wipe. Each refresh routine disables its refresh button, awaits a list reload and re-enables the
 * button once the await finishes or throws. Results and exceptions go to an async-void builder.
 */
namespace DataWipe;

using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Aspose.Html;
using Aspose.Html.Rendering;

public partial class Form1 : Form {
	private delegate void c650a6cf31b52229cd5cdca4575083f04();

	private delegate void invokeFormatStatus(string strTime, long lUSed);

	private delegate void tabscreen(int iScreenNo);

	public delegate void Add(TreeNode treeNodes, string strSource, int iImage, int yImage);

	private delegate void treemethod();

	public enum WipeTargetType {
		PhysicalDisk,
		LogicalDrive,
		FilesFolders
	}

	public enum WipeStatus {
		Completed,
		Aborted,
		Failed
	}

	private sealed class PhysicalDiskWipeTracker {
		public long lastWrittenBytes;

		public long lastTotalBytes;

		public BackgroundWorker worker;

		public Form1 form;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReportProgress(int currentPass, int totalPasses, string passName, long written, long total) {
			lastWrittenBytes = written;
			lastTotalBytes = total;
			// The last values are stored before this check. Returning on a zero or negative total
			// avoids a division by zero and sends no progress report.
			if (total <= 0L) {
				return;
			}
			int passPercent = (int)(written * 100L / total);
			// Clamping keeps the value between 0 and 100 even if the written count goes above the
			// total or below zero.
			passPercent = Math.Max(0, Math.Min(100, passPercent));
			double passFraction = (double)written / (double)total;
			int overallPercent = (int)((currentPass - 1 + passFraction) / totalPasses * 100d);
			overallPercent = Math.Max(0, Math.Min(100, overallPercent));
			long overallWritten = (currentPass - 1) * total + written;
			long overallTotal = totalPasses * total;
			Form1.PhysicalDiskProgress progress = new Form1.PhysicalDiskProgress();
			progress.CurrentPass = currentPass;
			progress.TotalPasses = totalPasses;
			progress.PassName = passName;
			progress.PassPercent = passPercent;
			progress.OverallPercent = overallPercent;
			progress.BytesWritten = overallWritten;
			progress.TotalBytes = overallTotal;
			// The worker gets the overall percentage, and the full details object travels as its
			// user state.
			worker.ReportProgress(overallPercent, progress);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool StopRequested() {
			return form.stopFlag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RestoreControlsAfterWipe() {
			form.wipeThread = null;
			form.progressBar.Visible = false;
			form.convertingText.Visible = false;
			form.backButton.Enabled = true;
			form.backButton.Visible = true;
			// Clearing the flag keeps the next wipe from stopping as soon as it starts.
			form.stopFlag = false;
			form.nextbutton.Text = Language.Read(9420);
			form.nextbutton.Enabled = true;
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct RefreshDiskStateMachine : IAsyncStateMachine {
		public int machineState;

		public AsyncVoidMethodBuilder builder;

		public Form1 owner;

		private TaskAwaiter storedAwaiter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IAsyncStateMachine.MoveNext() {
			int state = machineState;
			Form1 form = owner;
			try {
				TaskAwaiter awaiter;
				try {
					if (state != 0) {
						form.refreshDisk.Enabled = false;
						awaiter = form.loadReloadDiskList().GetAwaiter();
						if (!awaiter.IsCompleted) {
							state = 0;
							machineState = 0;
							storedAwaiter = awaiter;
							// This returns with state 0, so the finally block leaves the button
							// disabled while the reload is still running.
							builder.AwaitUnsafeOnCompleted<TaskAwaiter, Form1.RefreshDiskStateMachine>(ref awaiter, ref this);
							return;
						}
					} else {
						awaiter = storedAwaiter;
						// The stored awaiter is cleared so the finished task is not kept alive
						// after it resumes.
						storedAwaiter = default(TaskAwaiter);
						state = -1;
						machineState = -1;
					}
					awaiter.GetResult();
				} finally {
					// Only a negative state means the await is over, whether by finishing or by an
					// exception, so only then is the button enabled again.
					if (state < 0) {
						form.refreshDisk.Enabled = true;
					}
				}
			} catch (Exception ex) {
				machineState = -2;
				builder.SetException(ex);
				return;
			}
			machineState = -2;
			builder.SetResult();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine) {
			// This hands the boxed copy of the state machine to the builder so that resumptions
			// run on that copy.
			this.builder.SetStateMachine(stateMachine);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct RefreshDriveStateMachine : IAsyncStateMachine {
		public int machineState;

		public AsyncVoidMethodBuilder builder;

		public Form1 owner;

		private TaskAwaiter storedAwaiter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IAsyncStateMachine.MoveNext() {
			int state = machineState;
			Form1 form = owner;
			try {
				TaskAwaiter awaiter;
				try {
					if (state != 0) {
						form.refreshDrive.Enabled = false;
						awaiter = form.RefreshDriveListAsync().GetAwaiter();
						if (!awaiter.IsCompleted) {
							state = 0;
							machineState = 0;
							storedAwaiter = awaiter;
							builder.AwaitUnsafeOnCompleted<TaskAwaiter, Form1.RefreshDriveStateMachine>(ref awaiter, ref this);
							return;
						}
					} else {
						awaiter = storedAwaiter;
						storedAwaiter = default(TaskAwaiter);
						state = -1;
						machineState = -1;
					}
					awaiter.GetResult();
				} finally {
					if (state < 0) {
						form.refreshDrive.Enabled = true;
					}
				}
			} catch (Exception ex) {
				machineState = -2;
				builder.SetException(ex);
				return;
			}
			machineState = -2;
			builder.SetResult();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine) {
			this.builder.SetStateMachine(stateMachine);
		}
	}
}
