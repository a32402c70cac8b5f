using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        public partial class WipeReportData
        {
            /// <summary>
            /// All report values, counts and durations included, are held as text. Nothing here
            /// parses, trims or validates them, so their format is whatever the writer supplied.
            /// </summary>
            public string RemappedSectors
            {
                // NoInlining keeps each accessor a real method call in the JIT. It has no effect
                // on what is stored or returned, and every property in this record carries the
                // same pair of attributes.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bw;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bw = value;
                }
            }

            public string ErasureStandard
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bx;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bx = value;
                }
            }

            public string ErasureMethod
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bz;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bz = value;
                }
            }

            public string ErasurePasses
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ca;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ca = value;
                }
            }

            public string ErasedData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cb;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cb = value;
                }
            }

            public string VerifiedData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cc = value;
                }
            }

            public string ErasureStarted
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cd = value;
                }
            }

            /// <summary>
            /// Held apart from ErasureStarted; setting one never updates the other, so each must be
            /// assigned on its own.
            /// </summary>
            public string ErasureTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ce;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ce = value;
                }
            }

            public string Errors
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cf;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cf = value;
                }
            }

            /// <summary>
            /// Stays empty unless a caller sets it, since the constructor starts it at
            /// string.Empty.
            /// </summary>
            public string ScsiFormatUnit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cg;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cg = value;
                }
            }

            public string ErasureStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ch;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ch = value;
                }
            }

            /// <summary>
            /// These counts are strings, so a caller can store empty or non-numeric text. They must
            /// be parsed before they can be totalled or compared.
            /// </summary>
            public string FilesProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ci;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ci = value;
                }
            }

            public string FoldersProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cj;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    cj = value;
                }
            }

            public string DataProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ck;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    ck = value;
                }
            }

            /// <summary>
            /// Every backing field starts as string.Empty, so a new report returns empty text, not
            /// null, from each property until something assigns it. The setters accept null without
            /// a check, so that rule holds only until a caller stores null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WipeReportData()
            {
                // Add any new backing field to this list; otherwise its property returns null
                // until it is first set.
                bb = string.Empty;
                bc = string.Empty;
                bd = string.Empty;
                be = string.Empty;
                bf = string.Empty;
                bg = string.Empty;
                bh = string.Empty;
                bi = string.Empty;
                bj = string.Empty;
                bk = string.Empty;
                bl = string.Empty;
                bm = string.Empty;
                bn = string.Empty;
                bo = string.Empty;
                bp = string.Empty;
                bq = string.Empty;
                br = string.Empty;
                bs = string.Empty;
                bt = string.Empty;
                bu = string.Empty;
                bv = string.Empty;
                bw = string.Empty;
                bx = string.Empty;
                bz = string.Empty;
                ca = string.Empty;
                cb = string.Empty;
                cc = string.Empty;
                cd = string.Empty;
                ce = string.Empty;
                cf = string.Empty;
                cg = string.Empty;
                ch = string.Empty;
                ci = string.Empty;
                cj = string.Empty;
                ck = string.Empty;
            }
        }
    }
}
