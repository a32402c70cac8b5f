using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DataWipe
{
    /// <summary>
    /// Proxy classes: Call runs the delegate that the given instance holds; f_K are the instances.
    /// </summary>
    internal sealed class ez_del0
    {
        // Hooks the obfuscation put into constructors; both are empty.
        internal static ez_del0 f_0 = new ez_del0 { del = () => { } };
        internal static ez_del0 f_1 = new ez_del0 { del = () => { } };
        internal Action del;
        internal static void Call(ez_del0 d) { d.del(); }
    }

    internal sealed class ez_del1
    {
        internal Action<object> del;
        internal static void Call(object e, ez_del1 d) { d.del(e); }
    }

    internal sealed class ez_del2
    {
        internal static ez_del2 f_0 = new ez_del2 { del = Language.Read };
        internal Func<int, string> del;
        internal static string Call(int e, ez_del2 d) { return d.del(e); }
    }

    internal sealed class ez_del4
    {
        internal static ez_del4 f_0 = new ez_del4 { del = (e, h) => ((Control)e).Text = h };
        internal static ez_del4 f_5 = new ez_del4 { del = (e, h) => ((FileWipe)e).FileName = h };
        internal static ez_del4 f_6 = new ez_del4 { del = (e, h) => ((DiskWipePass)e).Name = h };
        internal Action<object, string> del;
        internal static void Call(object e, string h, ez_del4 d) { d.del(e, h); }
    }

    internal sealed class ez_del7
    {
        internal Func<string, string, string, string> del;
        internal static string Call(string e, string h, string o, ez_del7 d) { return d.del(e, h, o); }
    }

    internal sealed class ez_del8
    {
        internal static ez_del8 f_10 = new ez_del8 { del = (e, h) => ((Control)e).Visible = h };
        internal static ez_del8 f_14 = new ez_del8 { del = (e, h) => ((Control)e).Enabled = h };
        internal Action<object, bool> del;
        internal static void Call(object e, bool h, ez_del8 d) { d.del(e, h); }
    }

    internal sealed class ez_del14
    {
        internal static ez_del14 f_16 = new ez_del14 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).CurrentPass = h };
        internal static ez_del14 f_17 = new ez_del14 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).TotalPasses = h };
        internal static ez_del14 f_18 = new ez_del14 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).PassPercent = h };
        internal static ez_del14 f_19 = new ez_del14 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).OverallPercent = h };
        internal Action<object, int> del;
        internal static void Call(object e, int h, ez_del14 d) { d.del(e, h); }
    }

    internal sealed class ez_del29
    {
        internal Func<object, object> del;
        internal static object Call(object e, ez_del29 d) { return d.del(e); }
    }

    internal sealed class ez_del30
    {
        internal Func<object, int> del;
        internal static int Call(object e, ez_del30 d) { return d.del(e); }
    }

    internal sealed class ez_del40
    {
        internal delegate string D(ref byte e, string h);
        internal static ez_del40 f_0 = new ez_del40 { del = (ref byte e, string h) => e.ToString(h) };
        internal D del;
        internal static string Call(ref byte e, string h, ez_del40 d) { return d.del(ref e, h); }
    }

    internal sealed class ez_del42
    {
        internal Func<object> del;
        internal static object Call(ez_del42 d) { return d.del(); }
    }

    internal sealed class ez_del43
    {
        internal Func<object, string, object> del;
        internal static object Call(object e, string h, ez_del43 d) { return d.del(e, h); }
    }

    internal sealed class ez_del47
    {
        internal Func<object, long> del;
        internal static long Call(object e, ez_del47 d) { return d.del(e); }
    }

    internal sealed class ez_del48
    {
        internal Func<string, bool> del;
        internal static bool Call(string e, ez_del48 d) { return d.del(e); }
    }

    internal sealed class ez_del49
    {
        internal Func<Delegate, Delegate, Delegate> del;
        internal static Delegate Call(Delegate e, Delegate h, ez_del49 d) { return d.del(e, h); }
    }

    internal sealed class ez_del50
    {
        internal Action<string> del;
        internal static void Call(string e, ez_del50 d) { d.del(e); }
    }

    internal sealed class ez_del51
    {
        internal Func<int, decimal> del;
        internal static decimal Call(int e, ez_del51 d) { return d.del(e); }
    }

    internal sealed class ez_del52
    {
        internal Func<decimal, decimal> del;
        internal static decimal Call(decimal e, ez_del52 d) { return d.del(e); }
    }

    internal sealed class ez_del53
    {
        internal Func<decimal, int> del;
        internal static int Call(decimal e, ez_del53 d) { return d.del(e); }
    }

    internal sealed class ez_del54
    {
        internal static ez_del54 f_2 = new ez_del54 { del = (e, h) => ((DiskWipePass)e).Pattern = h };
        internal Action<object, byte[]> del;
        internal static void Call(object e, byte[] h, ez_del54 d) { d.del(e, h); }
    }

    internal sealed class ez_del56
    {
        // The parameterless Wipe(): Wipe(string) itself runs f_6 after setting the name.
        internal static ez_del56 f_6 = new ez_del56 { del = e => ((FileWipe)e).Wipe() };
        internal Func<object, FileWipe.EWipeResult> del;
        internal static FileWipe.EWipeResult Call(object e, ez_del56 d) { return d.del(e); }
    }

    internal sealed class ez_del57
    {
        internal Func<object, int, SeekOrigin, long> del;
        internal static long Call(object e, int h, SeekOrigin o, ez_del57 d) { return d.del(e, h, o); }
    }

    internal sealed class ez_del58
    {
        internal Action<object, long, FileWipe.WipeProgressEventArgs.EEventType> del;
        internal static void Call(object e, long h, FileWipe.WipeProgressEventArgs.EEventType o, ez_del58 d) { d.del(e, h, o); }
    }

    internal sealed class ez_del59
    {
        internal Action<object, byte[], int, int> del;
        internal static void Call(object e, byte[] h, int o, int s, ez_del59 d) { d.del(e, h, o, s); }
    }

    internal sealed class ez_del61
    {
        internal Func<byte[], object> del;
        internal static object Call(byte[] e, ez_del61 d) { return d.del(e); }
    }

    internal sealed class ez_del63
    {
        internal Func<string[], object> del;
        internal static object Call(string[] e, ez_del63 d) { return d.del(e); }
    }

    internal sealed class ez_del64
    {
        internal Func<string, object> del;
        internal static object Call(string e, ez_del64 d) { return d.del(e); }
    }

    internal sealed class ez_del65
    {
        internal Action<object, FileAttributes> del;
        internal static void Call(object e, FileAttributes h, ez_del65 d) { d.del(e, h); }
    }

    internal sealed class ez_del67
    {
        internal Func<object, string, DateTime, FileWipe.EWipeResult> del;
        internal static FileWipe.EWipeResult Call(object e, string h, DateTime o, ez_del67 d) { return d.del(e, h, o); }
    }

    internal sealed class ez_del68
    {
        internal Func<string, bool, object> del;
        internal static object Call(string e, bool h, ez_del68 d) { return d.del(e, h); }
    }

    internal sealed class ez_del69
    {
        internal static ez_del69 f_0 = new ez_del69 { del = string.Concat };
        internal Func<string, string, string> del;
        internal static string Call(string e, string h, ez_del69 d) { return d.del(e, h); }
    }

    internal sealed class ez_del70
    {
        internal Func<string, string, string, bool, object> del;
        internal static object Call(string e, string h, string o, bool s, ez_del70 d) { return d.del(e, h, o, s); }
    }

    internal sealed class ez_del71
    {
        internal Action<string, string> del;
        internal static void Call(string e, string h, ez_del71 d) { d.del(e, h); }
    }

    internal sealed class ez_del73
    {
        internal Func<object, int, int, int> del;
        internal static int Call(object e, int h, int o, ez_del73 d) { return d.del(e, h, o); }
    }

    internal sealed class ez_del75
    {
        internal Action<string, DateTime> del;
        internal static void Call(string e, DateTime h, ez_del75 d) { d.del(e, h); }
    }

    internal sealed class ez_del76
    {
        internal static ez_del76 f_1 = new ez_del76 { del = (e, h) => ((DiskWipePass)e).FixedByte = h };
        internal Action<object, byte> del;
        internal static void Call(object e, byte h, ez_del76 d) { d.del(e, h); }
    }

    internal sealed class ez_del77
    {
        internal Func<object, long, SeekOrigin, long> del;
        internal static long Call(object e, long h, SeekOrigin o, ez_del77 d) { return d.del(e, h, o); }
    }

    internal sealed class ez_del78
    {
        internal Func<object, DateTime, FileWipe.EWipeResult> del;
        internal static FileWipe.EWipeResult Call(object e, DateTime h, ez_del78 d) { return d.del(e, h); }
    }

    internal sealed class ez_del79
    {
        internal static ez_del79 f_0 = new ez_del79 { del = (e, h) => ((DiskWipePass)e).PatternType = h };
        internal Action<object, DiskWipePatternType> del;
        internal static void Call(object e, DiskWipePatternType h, ez_del79 d) { d.del(e, h); }
    }

    internal sealed class ez_del112
    {
        internal Func<object, object> del;
        internal static object Call(object e, ez_del112 d) { return d.del(e); }
    }

    internal sealed class ez_del135
    {
        internal static ez_del135 f_0 = new ez_del135 { del = Math.Min };
        internal static ez_del135 f_1 = new ez_del135 { del = Math.Max };
        internal Func<int, int, int> del;
        internal static int Call(int e, int h, ez_del135 d) { return d.del(e, h); }
    }

    internal sealed class ez_del200
    {
        internal Action<object, int, string> del;
        internal static void Call(object e, int h, string o, ez_del200 d) { d.del(e, h, o); }
    }

    internal sealed class ez_del254
    {
        internal static ez_del254 f_0 = new ez_del254 { del = e => ((Form1)e).RefreshDriveListAsync() };
        internal static ez_del254 f_1 = new ez_del254 { del = e => ((Form1)e).loadReloadDiskList() };
        internal Func<object, Task> del;
        internal static Task Call(object e, ez_del254 d) { return d.del(e); }
    }

    internal sealed class ez_del255
    {
        internal static ez_del255 f_0 = new ez_del255 { del = e => ((Task)e).GetAwaiter() };
        internal Func<object, TaskAwaiter> del;
        internal static TaskAwaiter Call(object e, ez_del255 d) { return d.del(e); }
    }

    internal sealed class ez_del256
    {
        internal delegate bool D(ref TaskAwaiter e);
        internal static ez_del256 f_0 = new ez_del256 { del = (ref TaskAwaiter e) => e.IsCompleted };
        internal D del;
        internal static bool Call(ref TaskAwaiter e, ez_del256 d) { return d.del(ref e); }
    }

    internal sealed class ez_del257
    {
        internal delegate void D(ref TaskAwaiter e);
        internal static ez_del257 f_0 = new ez_del257 { del = (ref TaskAwaiter e) => e.GetResult() };
        internal D del;
        internal static void Call(ref TaskAwaiter e, ez_del257 d) { d.del(ref e); }
    }

    internal sealed class ez_del258
    {
        internal delegate void D(ref AsyncVoidMethodBuilder e, Exception h);
        internal static ez_del258 f_0 = new ez_del258 { del = (ref AsyncVoidMethodBuilder e, Exception h) => e.SetException(h) };
        internal D del;
        internal static void Call(ref AsyncVoidMethodBuilder e, Exception h, ez_del258 d) { d.del(ref e, h); }
    }

    internal sealed class ez_del259
    {
        internal delegate void D(ref AsyncVoidMethodBuilder e);
        internal static ez_del259 f_0 = new ez_del259 { del = (ref AsyncVoidMethodBuilder e) => e.SetResult() };
        internal D del;
        internal static void Call(ref AsyncVoidMethodBuilder e, ez_del259 d) { d.del(ref e); }
    }

    internal sealed class ez_del260
    {
        internal delegate void D(ref AsyncVoidMethodBuilder e, IAsyncStateMachine h);
        internal static ez_del260 f_0 = new ez_del260 { del = (ref AsyncVoidMethodBuilder e, IAsyncStateMachine h) => e.SetStateMachine(h) };
        internal D del;
        internal static void Call(ref AsyncVoidMethodBuilder e, IAsyncStateMachine h, ez_del260 d) { d.del(ref e, h); }
    }

    internal sealed class ez_del272
    {
        internal static ez_del272 f_3 = new ez_del272 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).PassName = h };
        internal Action<object, string> del;
        internal static void Call(object e, string h, ez_del272 d) { d.del(e, h); }
    }

    internal sealed class ez_del275
    {
        internal static ez_del275 f_0 = new ez_del275 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).BytesWritten = h };
        internal static ez_del275 f_1 = new ez_del275 { del = (e, h) => ((Form1.PhysicalDiskProgress)e).TotalBytes = h };
        internal Action<object, long> del;
        internal static void Call(object e, long h, ez_del275 d) { d.del(e, h); }
    }

    internal sealed class ez_del276
    {
        internal static ez_del276 f_0 = new ez_del276 { del = (e, h, o) => ((BackgroundWorker)e).ReportProgress(h, o) };
        internal Action<object, int, object> del;
        internal static void Call(object e, int h, object o, ez_del276 d) { d.del(e, h, o); }
    }
}
