/*
 * Holds identity, size, Windows-presence and drive-letter details for one physical disk as plain
 * get/set properties over private fields. No property validates its value or derives anything from
 * another, so Size and SizeText, or ContainsWindows and WindowsDrive, agree only if the code
 * filling the object sets them together. ToString builds the label shown when the object is
 * displayed as text.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataWipe
{
    public class PhysicalDiskItem
    {
        private int diskNumber;

        private string deviceId;

        private string model;

        private string serialNumber;

        private string interfaceType;

        private string mediaType;

        /// <summary>
        /// Raw capacity as an unsigned 64-bit count; nothing in this class keeps it in step with
        /// sizeText.
        /// </summary>
        private ulong size;

        /// <summary>
        /// Display form of the size; when null, ToString leaves the parenthesised part off.
        /// </summary>
        private string sizeText;

        /// <summary>
        /// Set independently of windowsDrive; nothing here checks that a drive is named when this
        /// is true.
        /// </summary>
        private bool containsWindows;

        private string windowsDrive;

        private List<string> driveLetters;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PhysicalDiskItem()
        {
            // Starts as an empty list so callers can add letters without a null check; the
            // DriveLetters setter can still replace it with another list or with null.
            driveLetters = new List<string>();
        }

        /// <summary>
        /// No range is enforced; any int, including a negative one, is stored as given.
        /// </summary>
        public int DiskNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return diskNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                diskNumber = value;
            }
        }

        public string DeviceId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return deviceId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                deviceId = value;
            }
        }

        public string Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return model;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                model = value;
            }
        }

        public string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return serialNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                serialNumber = value;
            }
        }

        public string InterfaceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return interfaceType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                interfaceType = value;
            }
        }

        public string MediaType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mediaType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mediaType = value;
            }
        }

        public ulong Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                size = value;
            }
        }

        public string SizeText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sizeText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sizeText = value;
            }
        }

        public bool ContainsWindows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return containsWindows;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                containsWindows = value;
            }
        }

        public string WindowsDrive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return windowsDrive;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                windowsDrive = value;
            }
        }

        public List<string> DriveLetters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return driveLetters;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the caller's reference, so later changes made through either reference
                // show up in both.
                driveLetters = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Base label without size, e.g. disk 2 with model "ABC" gives "Disk 2: ABC"; a null
            // Model formats as empty text, giving "Disk 2: ".
            var result = string.Format("Disk {0}: {1}", DiskNumber, Model);
            if (SizeText != null)
            {
                // With SizeText "500 GB" the same disk gives "Disk 2: ABC (500 GB)"; an empty but
                // non-null SizeText still adds "()".
                result = string.Format("Disk {0}: {1} ({2})", DiskNumber, Model, SizeText);
            }

            return result;
        }
    }
}
