using System.Collections.Generic;

namespace BioLogViewer
{
    /// <summary>
    /// Record types, as stored in the Type column. The values index tRecord.RecordTypeStr.
    /// </summary>
    public enum tBioLogRecordType
    {
        BLRT_TAG,
        BLRT_RFMTAG,
        BLRT_ALARM,
        BLRT_MESSAGE,
        BLRT_STATUSREPORT
    };

    /// <summary>
    /// Record constants: type names, display formats and the texts of status-report codes.
    /// </summary>
    public static class tRecord
    {
        /// <summary>
        /// One name per tBioLogRecordType, in enum order.
        /// </summary>
        public static string[] RecordTypeStr =
        {
            "Tag", "Test Tag", "Alarm", "Message", "Status Report"
        };

        public const string ReaderDateFormat = "MM/dd/yyyy";
        public const string ReaderTimeFormat = "HH:mm:ss.fff";
        public const string GeneralDateTimeFormat = "MM/dd/yyyy HH:mm:ss";

        /// <summary>
        /// The tag as "CCC.IIIIIIIIII": the 12-bit country code in 3 hex digits, then the 40-bit
        /// ID in 10.
        /// </summary>
        public static string DoHexTagIDFromULong(ulong ATagID)
        {
            return ((ATagID & tTagClass.ID_COUNTRYCODE_MASK) >> 40).ToString("X3") + "." + (ATagID & tTagClass.ID_ID_MASK).ToString("X10");
        }

        //################################################################
        // Status report codes. A null entry is a code with no name.

        static readonly string[] OperationModeStr_ACN = { null, "Standby", "Full Tuning", "Fast Tuning", null, null, null, null, null, null, null, null, null, null, null, null, "Scan" };
        static readonly string[] NetworkModeStr_ACN = { "Standalone", "Network" };
        static readonly string[] SyncModeStr_ACN = { "Off", "Master", "Slave" };
        static readonly string[] SyncInputStr = { "No", "Yes" };

        static bool DoLookupCode(string[] ATexts, byte ACode, out string AText)
        {
            if (ACode < ATexts.Length && ATexts[ACode] != null)
            {
                AText = ATexts[ACode];
                return true;
            }
            AText = "N/A";
            return false;
        }

        public static bool OperationMode_ACN(byte ACode, out string AText)
        {
            return DoLookupCode(OperationModeStr_ACN, ACode, out AText);
        }

        public static bool NetworkMode_ACN(byte ACode, out string AText)
        {
            return DoLookupCode(NetworkModeStr_ACN, ACode, out AText);
        }

        public static bool SyncMode_ACN(byte ACode, out string AText)
        {
            return DoLookupCode(SyncModeStr_ACN, ACode, out AText);
        }

        public static bool SyncInputPresent(byte ACode, out string AText)
        {
            return DoLookupCode(SyncInputStr, ACode, out AText);
        }

        /// <summary>
        /// Alarm texts, indexed by alarm code; code 0 is no alarm.
        /// </summary>
        public static string[] AlarmStr_ACN = { "None", "Low Input Voltage", "High Input Voltage", "Exciter Fault", "Low Antenna Current", "High Antenna Current", "Tuning Failed", "High Temperature", "Memory Full", "Clock Error" };
        public static string[] AlarmStr_2020 = { "None", "Low Battery", "Low Input Voltage", "Exciter Fault", "Antenna Fault", "Tuning Failed", "Memory Full" };
        public static string[] AlarmStr_MTS_MC = { "None", "Node Lost", "Low Input Voltage", "Exciter Fault", "Antenna Fault", "Tuning Failed", "Memory Full", "Sync Lost" };

        public class tAlarm
        {
            public readonly string AlarmText;

            public tAlarm(string AAlarmText)
            {
                AlarmText = AAlarmText;
            }
        }

        public static tAlarm[] Alarms_FS2020V13 =
        {
            new tAlarm("None"), new tAlarm("Low Battery"), new tAlarm("Low Input Voltage"), new tAlarm("Exciter Fault"),
            new tAlarm("Antenna Fault"), new tAlarm("Tuning Failed"), new tAlarm("Memory Full")
        };

        /// <summary>
        /// Names of codes; the good codes are the ones a decoder shows in the window colour.
        /// </summary>
        public class tCodeTexts
        {
            readonly Dictionary<byte, string> Texts;
            readonly byte[] GoodCodes;

            public tCodeTexts(Dictionary<byte, string> ATexts, params byte[] AGoodCodes)
            {
                Texts = ATexts;
                GoodCodes = AGoodCodes;
            }

            public string GetValue(byte ACode)
            {
                string AText;
                return Texts.TryGetValue(ACode, out AText) ? AText : "Unknown (" + ACode.ToString() + ")";
            }

            /// <summary>
            /// The text for the code; true for a good code.
            /// </summary>
            public bool GetForCell(byte ACode, out string AText)
            {
                AText = GetValue(ACode);
                return System.Array.IndexOf(GoodCodes, ACode) >= 0;
            }
        }

        public static tCodeTexts ASR650ModuleType = new tCodeTexts(new Dictionary<byte, string> { { 166, "ASR650" } }, 166);
        public static tCodeTexts ASR650MUXType = new tCodeTexts(new Dictionary<byte, string> { { 0, "None" }, { 16, "16 Antennas" } }, 16);
        public static tCodeTexts ASR650AntennaStatus = new tCodeTexts(new Dictionary<byte, string> { { 0, "Tuned" }, { 1, "Not Tuned" }, { 2, "Disconnected" } }, 0);

        /// <summary>
        /// Prefixes of a QuBE sensor's number in the Antenna ID column.
        /// </summary>
        public const string WaterSensorPrefix = "WS";
        public const string TurbiditySensorPrefix = "TS";
    }
}
