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

	private sealed partial class k {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object p9bew3OXL2eLfOHKnKC(object e, object o) {
			return ez_del112.Call(e, (ez_del112)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PDBKNZOco31CMiwdohY(object e, object o) {
			return ez_del29.Call(e, (ez_del29)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void S8x6pvOW6tMhVH1sKlV(object e, int o, object s, object v) {
			ez_del200.Call(e, o, (string)s, (ez_del200)v);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void esl1eaOVl8lFCBGhYBj(object e, object o, object s) {
			ez_del272.Call(e, (string)o, (ez_del272)s);
		}
	}

	private sealed class l {
		public long lastWrittenBytes;

		public long lastTotalBytes;

		public BackgroundWorker worker;

		public Form1 dw;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public l() {
			InvokeAction(ez_del0.f_0);
			ez_del0.Call(ez_del0.f_1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void dx(int currentPass, int totalPasses, string passName, long written, long total) {
			lastWrittenBytes = written;
			lastTotalBytes = total;
			// With a total of zero or less nothing is reported and the division below is skipped,
			// but the last written and total byte counts are still recorded.
			if (total <= 0L) {
				return;
			}
			// Multiplying in long before dividing keeps precision and avoids int overflow on large
			// disks, e.g. 50 of 200 bytes gives 25.
			int passPercent = (int)(written * 100L / total);
			passPercent = InvokeIntFunc(0, InvokeIntFunc(100, passPercent, ez_del135.f_0), ez_del135.f_1);
			double passFraction = (double)written / (double)total;
			// currentPass is 1-based, so completed passes count as whole fractions. With pass 2 of
			// 3 half done, (1 + 0.5) / 3 * 100 gives 50.
			int overallPercent = (int)((currentPass - 1 + passFraction) / totalPasses * 100d);
			overallPercent = InvokeIntFunc(0, InvokeIntFunc(100, overallPercent, ez_del135.f_0), ez_del135.f_1);
			// currentPass - 1 is widened to long before multiplying by total, so this cannot
			// overflow int. With pass 2, total 1000 and 400 written, this gives 1400, against an
			// overallTotal of 3000.
			long overallWritten = (currentPass - 1) * total + written;
			long overallTotal = totalPasses * total;
			Form1.PhysicalDiskProgress progress = new Form1.PhysicalDiskProgress();
			InvokeSetInt(progress, currentPass, ez_del14.f_16);
			ez_del14.Call(progress, totalPasses, ez_del14.f_17);
			ez_del272.Call(progress, passName, ez_del272.f_3);
			InvokeSetInt(progress, passPercent, ez_del14.f_18);
			InvokeSetInt(progress, overallPercent, ez_del14.f_19);
			ez_del275.Call(progress, overallWritten, ez_del275.f_0);
			InvokeSetLong(progress, overallTotal, ez_del275.f_1);
			// The overall percent is reported as the worker's percentage, and the full progress
			// object is passed as user state.
			InvokeReportProgress(worker, overallPercent, progress, ez_del276.f_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool dy() {
			return dw.stopFlag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void dz() {
			dw.wipeThread = null;
			InvokeSetBool(dw.progressBar, false, ez_del8.f_10);
			InvokeSetBool(dw.convertingText, false, ez_del8.f_10);
			ez_del8.Call(dw.backButton, true, ez_del8.f_14);
			InvokeSetBool(dw.backButton, true, ez_del8.f_10);
			// Cleared here so the next wipe does not see a leftover stop request and end at once.
			dw.stopFlag = false;
			InvokeSetString(dw.nextbutton, InvokeGetString(9420, ez_del2.f_0), ez_del4.f_0);
			InvokeSetBool(dw.nextbutton, true, ez_del8.f_14);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeAction(object e) {
			ez_del0.Call((ez_del0)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int InvokeIntFunc(int e, int o, object s) {
			return ez_del135.Call(e, o, (ez_del135)s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetInt(object e, int o, object s) {
			ez_del14.Call(e, o, (ez_del14)s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetLong(object e, long value, object o) {
			ez_del275.Call(e, value, (ez_del275)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeReportProgress(object e, int o, object s, object v) {
			ez_del276.Call(e, o, s, (ez_del276)v);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetBool(object e, bool o, object s) {
			ez_del8.Call(e, o, (ez_del8)s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeGetString(int e, object o) {
			return ez_del2.Call(e, (ez_del2)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetString(object e, object o, object s) {
			ez_del4.Call(e, (string)o, (ez_del4)s);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct m : IAsyncStateMachine {
		/// <summary>
		/// State of the refresh-disk routine: 0 means suspended at the await, -2 means finished.
		/// </summary>
		public int ea;

		public AsyncVoidMethodBuilder eb;

		public Form1 ec;

		private TaskAwaiter storedAwaiter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IAsyncStateMachine.MoveNext() {
			int state = ea;
			Form1 form = ec;
			try {
				TaskAwaiter awaiter;
				try {
					if (state != 0) {
						// The refresh button stays disabled while the task runs, so a second
						// refresh cannot start on top of it.
						InvokeSetBool(form.refreshDisk, false, ez_del8.f_14);
						awaiter = ez_del255.Call(InvokeGetTask(form, ez_del254.f_1), ez_del255.f_0);
						if (!ez_del256.Call(ref awaiter, ez_del256.f_0)) {
							state = 0;
							ea = 0;
							storedAwaiter = awaiter;
							// The awaiter is kept in a field so the resumed call (state 0) can
							// read its result after the method returns.
							eb.AwaitUnsafeOnCompleted<TaskAwaiter, Form1.m>(ref awaiter, ref this);
							return;
						}
					} else {
						awaiter = storedAwaiter;
						storedAwaiter = default(TaskAwaiter);
						state = -1;
						ea = -1;
					}
					ez_del257.Call(ref awaiter, ez_del257.f_0);
				} finally {
					// This finally also runs on the early return while suspending. State is 0
					// then, so the button is re-enabled only once the task has finished or thrown.
					if (state < 0) {
						InvokeSetBool(form.refreshDisk, true, ez_del8.f_14);
					}
				}
			} catch (Exception ex) {
				ea = -2;
				ez_del258.Call(ref eb, ex, ez_del258.f_0);
				return;
			}
			ea = -2;
			ez_del259.Call(ref eb, ez_del259.f_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine) {
			ez_del260.Call(ref this.eb, stateMachine, ez_del260.f_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetBool(object e, bool o, object s) {
			ez_del8.Call(e, o, (ez_del8)s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeGetTask(object e, object o) {
			return ez_del254.Call(e, (ez_del254)o);
		}
	}

	[StructLayout(LayoutKind.Auto)]
	private struct n : IAsyncStateMachine {
		public int ee;

		public AsyncVoidMethodBuilder ef;

		public Form1 eg;

		private TaskAwaiter storedAwaiter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IAsyncStateMachine.MoveNext() {
			int state = ee;
			Form1 form = eg;
			try {
				TaskAwaiter awaiter;
				try {
					if (state != 0) {
						// Same pattern as the disk refresh above, applied to the drive list and
						// its refreshDrive button.
						ez_del8.Call(form.refreshDrive, false, ez_del8.f_14);
						awaiter = InvokeGetAwaiter(InvokeGetTask(form, ez_del254.f_0), ez_del255.f_0);
						if (!ez_del256.Call(ref awaiter, ez_del256.f_0)) {
							state = 0;
							ee = 0;
							storedAwaiter = awaiter;
							ef.AwaitUnsafeOnCompleted<TaskAwaiter, Form1.n>(ref awaiter, ref this);
							return;
						}
					} else {
						awaiter = storedAwaiter;
						storedAwaiter = default(TaskAwaiter);
						state = -1;
						ee = -1;
					}
					ez_del257.Call(ref awaiter, ez_del257.f_0);
				} finally {
					// Skipped while suspended (state 0), so refreshDrive stays disabled until the
					// awaited task completes or fails.
					if (state < 0) {
						InvokeSetBool(form.refreshDrive, true, ez_del8.f_14);
					}
				}
			} catch (Exception ex) {
				ee = -2;
				ez_del258.Call(ref ef, ex, ez_del258.f_0);
				return;
			}
			ee = -2;
			ez_del259.Call(ref ef, ez_del259.f_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerHidden]
		void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine) {
			ez_del260.Call(ref this.ef, stateMachine, ez_del260.f_0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeGetTask(object e, object o) {
			return ez_del254.Call(e, (ez_del254)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TaskAwaiter InvokeGetAwaiter(object e, object o) {
			return ez_del255.Call(e, (ez_del255)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeSetBool(object e, bool o, object s) {
			ez_del8.Call(e, o, (ez_del8)s);
		}
	}
}
