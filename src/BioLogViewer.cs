using System;
using System.Collections.Generic;

namespace BioLogViewer
{
    public class tReaderConnection
    {
        /// <summary>
        /// Indexes ConnectionTypeStr by integer value, so DIALUP must stay 0 and PERMANENT 1.
        /// </summary>
        public enum ConnectionType
        {
            DIALUP,
            PERMANENT
        }; //do not change order!
        /// <summary>
        /// One display string per ConnectionType, in enum order.
        /// </summary>
        public static string[] ConnectionTypeStr =
        {
            "Dial Up", "Permanent"
        };
    }

    public class tReaderProtocol
    {
        /// <summary>
        /// Indexes ProtocolTypeStr by integer value. A new protocol needs its string at the
        /// matching position.
        /// </summary>
        public enum ProtocolType
        {
            MTS,
            ASCII,
            BPA
        }; //do not change order!
        public static string[] ProtocolTypeStr =
        {
            "MTS + Integrity Check", "ASCII", "BPA"
        };
    }

    //do not change this class associations! //
    public class tReader
    {
        /// <summary>
        /// Every per-model table in this class is indexed by this enum's integer value. Adding a
        /// member means adding an entry at the same position in ReaderTypeStr and in each bool and
        /// record-type table. Otherwise lookups for the new model throw or read another model's
        /// data.
        /// </summary>
        public enum ReaderType
        {
            IS1001,
            IS1001MC,
            FS2020,
            FS1001M,
            FS1001A,
            BIOPROBE,
            FS2020V13,
            QuBE,
            RM310,
            QuBEv20,
            BLE_FS1001A,
            BIOPROBE_CS451_MUX,
            BLE_ASR650,
            BIOPROBE_HYDROLAB_T2314,
            BLE_IMPINJR420,
            BioProbe_ACCULEVEL
        };

        /// <summary>
        /// Serial speeds in baud, ascending. Callers indexing by position depend on this order.
        /// </summary>
        public static int[] ComSpeeds =
        {
            9600,
            19200,
            38400,
            57600,
            115200,
            230400
        };

        public static string GetReaderTypeStr(int AReaderType)
        {
            // Any negative value or one past the last entry yields "Unknown" instead of throwing.
            // The other tables below have no such check and index directly.
            if (AReaderType >= 0 && AReaderType < ReaderTypeStr.Length)
                return ReaderTypeStr[AReaderType];
            return "Unknown";
        }

        /// <summary>
        /// Indexed by (int)ReaderType, so entry n must name enum member n. For example, QuBE (8th
        /// member, value 7) shows as "QuBE v2.3". Keep it at 16 entries and in enum order.
        /// </summary>
        public static string[] ReaderTypeStr =
        {
            "IS1001",
            "IS1001-MC",
            "FS2020",
            "FS1001M",
            "FS1001A",
            "CSI Probe Reader",
            "FS2020 v1.3",
            "QuBE v2.3",
            "RM310",
            "QuBE v2.0",
            "BLE + FS1001A",
            "BioProbe CS451/FS1001M",
            "BLE + ASR650",
            "BioProbe HydroLab/T2314",
            "BLE + Impinj R420",
            "BioProbe ACCULEVEL"
        };

        public static bool[] IsLowLevelProtocol =
        {
            true, //IS1001
            true, //IS1001-MC
            true, //FS2020
            false, //FS1001M
            false, //FS1001A
            true, //BIOPROBE
            false, //FS2020 v1.3
            true, //QuBE v2.3
            true, //RM310
            true, //QuBE v2.0
            true, //BLE + FS1001A
            true, //BIOPROBE_CS451_MUX
            true, //BLE + ASR650
            true, //BIOPROBE_HYDROLAB_T2314
            true, //BLE + Impinj
            true //BioProbe ACCULEVEL
        };

        //is a reader type that can handle atomic time?
        public static bool[] CanSetAtomicTime =
        {
            true, //IS1001
            true, //IS1001-MC
            true, //FS2020
            false, //FS1001M
            false, //FS1001A
            true, //BIOPROBE
            false, //FS2020 v1.3
            true, //QuBE v2.3
            true, //RM310
            false, //QuBE v2.0
            true, //BLE + FS1001A
            true, //BIOPROBE_CS451_MUX
            true, //BLE + ASR650
            true, //BIOPROBE_HYDROLAB_T2314
            true, //BLE + Impinj R420
            true //BioProbe ACCULEVEL
        };

        /// <summary>
        /// Models marked false here have fixed record kinds and offer no choice of which to store.
        /// </summary>
        public static bool[] CanSelectMemoryRecordTypes =
        {
            true, //IS1001
            true, //IS1001-MC
            true, //FS2020
            false, //FS1001M
            false, //FS1001A
            false, //BIOPROBE
            false, //FS2020 v1.3
            true, //QuBE v2.3
            true, //RM310
            true, //QuBE v2.0
            true, //BLE + FS1001A
            true, //BIOPROBE_CS451_MUX
            true, //BLE + ASR650
            false, //BIOPROBE_HYDROLAB_T2314
            true, //BLE + Impinj R420
            false //BioProbe ACCULEVEL
        };
        //types of the memoryrecords have to be hardcoded for the reader
        public static List<string[]> MemoryRecordTypes = new List<string[]>()
        {
            //IS1001
            new string[] {"Tags", "Status Reports"},
            //IS1001-MC
            new string[] {"Tags", "Status Reports", "Alarms", "Messages", "Noise Reports"},
            //FS2020
            new string[] {"Tags", "Status Reports"},
            //FS1001M
            new string[] {"Tags", "Status Reports"},
            //FS1001A
            new string[] {"Tags", "Status Reports"},
            //BIOPROBE
            new string[] {"Status Reports"},
            //FS2020 v1.3
            new string[] {"Tags", "Status Reports"},
            //QuBE v2.3
            new string[] {"Tags", "Status Reports"},
            //RM310
            new string[] {"Tags", "Status Reports"},
            //QuBE v2.0
            new string[] {"Tags", "Status Reports"},
            //BLE + FS1001A
            new string[] {"Tags", "Status Reports"},
            //BIOPROBE_CS451_MUX
            new string[] {"Tags", "Status Reports"},
            //BLE + ASR650
            new string[] {"Tags", "Status Reports"},
            //BIOPROBE_HYDROLAB_T2314
            new string[] {"Status Reports"},
            //BLE + Impinj R420
            new string[] {"Tags", "Status Reports"},
            //BioProbe ACCULEVEL
            new string[] {"Status Reports"}
        };


        /// <summary>
        /// False only for the probe models that log status reports and no tags.
        /// </summary>
        public static bool[] CollectsTags =
        {
            true, //IS1001
            true, //IS1001-MC
            true, //FS2020
            true, //FS1001M
            true, //FS1001A
            false, //BIOPROBE
            true, //FS2020 v1.3
            true, //QuBE v2.3
            true, //RM310
            true, //QuBE v2.0
            true, //BLE + FS1001A
            true, //BIOPROBE_CS451_MUX
            true, //BLE + ASR650
            false, //BIOPROBE_HYDROLAB_T2314
            true, //BLE + Impinj R420
            false //BioProbe ACCULEVEL
        };

        /// <summary>
        /// False for the multi-antenna models and for the probe and several BLE models alike, so
        /// false does not by itself mean multiple antennas.
        /// </summary>
        public static bool[] IsSingleAntennaReader =
        {
            true, //IS1001
            false, //IS1001MC
            true, //FS2020
            false, //FS1001M
            true, //FS1001A
            false, //BIOPROBE
            true, //FS2020V13
            false, //QuBE
            true, //RM310
            false, //Qube_v20
            true, //BLE + FS1001a
            false, //BIOPROBE_CS451_MUX
            false, //BLE + ASR650
            false, //BIOPROBE_HYDROLAB_T2314
            false, //BLE + Impinj R420
            false //BioProbe ACCULEVEL
        };


        //!!! do not switch Enum and following Array order! !!!
        //reader info based values
        public enum ValuesReportDevice
        {
            /// <summary>
            /// NONE is 0, the default value of an unset field of this type.
            /// </summary>
            NONE,
            Old_FS3001,
            IS1001,
            IS1001MC,
            IS3001,
            FS2020,
            BIOPROBE,
            QuBE,
            BLE_Logger,
            BIOPROBEv2,
            BIOPROBEv3_CS451_MUX,
            BIOPROBEv3_HydroLab_T2314,
            /// <summary>
            /// Fixed at 97 and not next in sequence, so inserting members above shifts only the
            /// earlier ones, not this one. A member added after it would take 98.
            /// </summary>
            BioProbe_ACCULEVEL = 97
        };

        /// <summary>
        /// NONE (0) means no reader is attached. The rest are the reader kinds a BLE unit can
        /// carry.
        /// </summary>
        public enum BLEAttachedReaderType
        {
            NONE,
            IS1001,
            RM310,
            FS1001A,
            ASR650,
            IMPINJR420
        };
    }
}
