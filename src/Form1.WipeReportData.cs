using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        public partial class WipeReportData
        {
            private string bb;

            private string bc;

            private string bd;

            private string be;

            private string bf;

            private string bg;

            private string bh;

            private string bi;

            private string bj;

            private string bk;

            private string bl;

            private string bm;

            private string bn;

            private string bo;

            private string bp;

            private string bq;

            private string br;

            private string bs;

            private string bt;

            private string bu;

            private string bv;

            private string bw;

            private string bx;

            private string bz;

            private string ca;

            private string cb;

            private string cc;

            private string cd;

            private string ce;

            private string cf;

            private string cg;

            private string ch;

            private string ci;

            private string cj;

            private string ck;

            public string Availability
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bb;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bb = value;
                }
            }

            public string License
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bc;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bc = value;
                }
            }

            public string EvidenceType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bd;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bd = value;
                }
            }

            public string Notes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return be;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    be = value;
                }
            }

            public string HashAlgorithm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bf;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bf = value;
                }
            }

            public string Location
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bg;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bg = value;
                }
            }

            public string DiskName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bh;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bh = value;
                }
            }

            public string SourcePath
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bi;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bi = value;
                }
            }

            public string Comments
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bj;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bj = value;
                }
            }

            public string Capacity
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bk;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bk = value;
                }
            }

            public string Volume
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bl;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bl = value;
                }
            }

            public string Find
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bm;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bm = value;
                }
            }

            public string End
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bn;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bn = value;
                }
            }

            public string Computer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bo;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bo = value;
                }
            }

            public string Connection
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bp;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bp = value;
                }
            }

            public string Partitions
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bq;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bq = value;
                }
            }

            public string DriveLetter
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return br;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    br = value;
                }
            }

            public string WipeStartDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bs;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bs = value;
                }
            }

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
