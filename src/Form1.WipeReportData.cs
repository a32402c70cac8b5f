/*
 * Holds the values of one wipe report as a flat record of text properties, nested inside Form1 so
 * outside code names it Form1.WipeReportData. Each public property reads and writes its own
 * private backing field with no conversion or side effect, so a later reader gets exactly what a
 * caller stored. The constructor sets the backing fields first, and the only order the class needs
 * is creating the object before filling it.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    public partial class Form1 : Form
    {
        public partial class WipeReportData
        {
            /// <summary>
            /// Backs Availability; like the other named backing fields, it is written only by its
            /// setter and the constructor shown here.
            /// </summary>
            private string _availability;

            private string _license;

            private string _evidenceType;

            private string _notes;

            private string _hashAlgorithm;

            private string _location;

            private string _diskName;

            private string _sourcePath;

            private string _comments;

            private string _capacity;

            private string _volume;

            private string _find;

            private string _end;

            private string _computer;

            private string _connection;

            private string _partitions;

            private string _driveLetter;

            private string _wipeStartDate;

            private string bt;

            private string bu;

            private string bv;

            private string _remappedSectors;

            private string _erasureStandard;

            private string _erasureMethod;

            private string _erasurePasses;

            private string _erasedData;

            private string _verifiedData;

            private string _erasureStarted;

            private string _erasureTime;

            private string _errors;

            private string _scsiFormatUnit;

            private string _erasureStatus;

            private string _filesProcessed;

            private string _foldersProcessed;

            private string _dataProcessed;

            /// <summary>
            /// Plain pass-through: the getter returns the field and the setter overwrites it
            /// without raising any event, so a view showing the value must read it again after a
            /// set.
            /// </summary>
            public string Availability
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _availability;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _availability = value;
                }
            }

            /// <summary>
            /// Nothing in this class reads Variables.lic_type, so a caller must copy that value in
            /// if the report should show it.
            /// </summary>
            public string License
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _license;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _license = value;
                }
            }

            public string EvidenceType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _evidenceType;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _evidenceType = value;
                }
            }

            public string Notes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _notes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _notes = value;
                }
            }

            /// <summary>
            /// Stores an algorithm name only; no hash is computed or checked in this class.
            /// </summary>
            public string HashAlgorithm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _hashAlgorithm;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _hashAlgorithm = value;
                }
            }

            public string Location
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _location;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _location = value;
                }
            }

            public string DiskName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _diskName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _diskName = value;
                }
            }

            /// <summary>
            /// The path is kept exactly as given, so a root taken from Path.GetPathRoot keeps its
            /// trailing backslash, as in D:\.
            /// </summary>
            public string SourcePath
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _sourcePath;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _sourcePath = value;
                }
            }

            public string Comments
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _comments;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _comments = value;
                }
            }

            /// <summary>
            /// A byte count must be turned into text by the writer, with the unit chosen there,
            /// since this property holds whatever string arrives.
            /// </summary>
            public string Capacity
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _capacity;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _capacity = value;
                }
            }

            public string Volume
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _volume;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _volume = value;
                }
            }

            public string Find
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _find;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _find = value;
                }
            }

            public string End
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _end;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _end = value;
                }
            }

            /// <summary>
            /// Not filled from the machine automatically; it stays empty until a caller assigns it.
            /// </summary>
            public string Computer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _computer;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _computer = value;
                }
            }

            public string Connection
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _connection;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _connection = value;
                }
            }

            /// <summary>
            /// Partitions and DriveLetter are separate strings. A caller listing several letters
            /// must join them itself, the way nextbutton_Click joins DriveLetters with ", " for its
            /// log.
            /// </summary>
            public string Partitions
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _partitions;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _partitions = value;
                }
            }

            public string DriveLetter
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _driveLetter;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _driveLetter = value;
                }
            }

            /// <summary>
            /// Form1 builds wipeDateText as yyyy-MM-dd text. This property applies no format of its
            /// own, so it has that shape only if that string is what gets assigned, and it is set
            /// apart from ErasureStarted.
            /// </summary>
            public string WipeStartDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _wipeStartDate;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _wipeStartDate = value;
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
                    return _remappedSectors;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _remappedSectors = value;
                }
            }

            public string ErasureStandard
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasureStandard;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasureStandard = value;
                }
            }

            public string ErasureMethod
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasureMethod;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasureMethod = value;
                }
            }

            /// <summary>
            /// The form keeps the pass count in Variables.passesforWipe; a report holds its text
            /// form, so a count of 3 is stored as "3" only if the writer converts it that way.
            /// </summary>
            public string ErasurePasses
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasurePasses;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasurePasses = value;
                }
            }

            public string ErasedData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasedData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasedData = value;
                }
            }

            /// <summary>
            /// ErasedData and VerifiedData are stored side by side, but nothing here compares them
            /// or derives one from the other.
            /// </summary>
            public string VerifiedData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _verifiedData;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _verifiedData = value;
                }
            }

            public string ErasureStarted
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasureStarted;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasureStarted = value;
                }
            }

            /// <summary>
            /// Held apart from ErasureStarted; setting one never updates the other, so each must _notes
            /// assigned on its own.
            /// </summary>
            public string ErasureTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasureTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasureTime = value;
                }
            }

            /// <summary>
            /// An empty value cannot tell "no errors" from "never filled", because the constructor
            /// starts it empty.
            /// </summary>
            public string Errors
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _errors;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _errors = value;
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
                    return _scsiFormatUnit;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _scsiFormatUnit = value;
                }
            }

            /// <summary>
            /// Any text is accepted, so no fixed set of status values is enforced here.
            /// </summary>
            public string ErasureStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _erasureStatus;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _erasureStatus = value;
                }
            }

            /// <summary>
            /// These counts are strings, so a caller can store empty or non-numeric text. They must
            /// _notes parsed before they can _notes totalled or compared.
            /// </summary>
            public string FilesProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _filesProcessed;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _filesProcessed = value;
                }
            }

            public string FoldersProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _foldersProcessed;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _foldersProcessed = value;
                }
            }

            /// <summary>
            /// Any unit travels inside the text itself, for example "120 GB", because the class
            /// keeps no separate unit field.
            /// </summary>
            public string DataProcessed
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _dataProcessed;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _dataProcessed = value;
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
                _availability = string.Empty;
                _license = string.Empty;
                _evidenceType = string.Empty;
                _notes = string.Empty;
                _hashAlgorithm = string.Empty;
                _location = string.Empty;
                _diskName = string.Empty;
                _sourcePath = string.Empty;
                _comments = string.Empty;
                _capacity = string.Empty;
                _volume = string.Empty;
                _find = string.Empty;
                _end = string.Empty;
                _computer = string.Empty;
                _connection = string.Empty;
                _partitions = string.Empty;
                _driveLetter = string.Empty;
                _wipeStartDate = string.Empty;
                bt = string.Empty;
                bu = string.Empty;
                bv = string.Empty;
                _remappedSectors = string.Empty;
                _erasureStandard = string.Empty;
                _erasureMethod = string.Empty;
                _erasurePasses = string.Empty;
                _erasedData = string.Empty;
                _verifiedData = string.Empty;
                _erasureStarted = string.Empty;
                _erasureTime = string.Empty;
                _errors = string.Empty;
                _scsiFormatUnit = string.Empty;
                _erasureStatus = string.Empty;
                _filesProcessed = string.Empty;
                _foldersProcessed = string.Empty;
                _dataProcessed = string.Empty;
            }
        }
    }
}
