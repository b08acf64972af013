/*
 * Turns one text line of a reader's log into a tParsedRecord, following the layout that the given
 * reader model writes. DoParseRecord matches the record code, then reads the model's reader and
 * antenna fields, the fixed-width date and time and the payload, and passes the payload to the
 * helpers that read tag IDs and hex byte packets. Results are written into one record object kept
 * per model, so later parses for that model overwrite the object a caller got before.
 * ResetParsingRecords replaces those objects.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BioLogViewer
{
    /// <summary>
    /// One record parsed from a .log line.
    /// </summary>
    public class tParsedRecord
    {
        /// <summary>
        /// Stays 0 for the FS1001 models, which write no reader ID.
        /// </summary>
        public byte ReaderID;
        /// <summary>
        /// Stays 1 unless the line names an antenna, either through the FS1001M "A&lt;n&gt; "
        /// prefix or through an antenna field.
        /// </summary>
        public byte AntennaID;
        public DateTime DateTime;
        /// <summary>
        /// Index of the matched code in RecordCodes, which is also its tBioLogRecordType value.
        /// </summary>
        public int RecordType;
        /// <summary>
        /// 0 for every record type but tags and test tags.
        /// </summary>
        public ulong TagID;
        /// <summary>
        /// The payload text; for a hex status-report packet, its bytes rewritten as "11, 02, ...".
        /// </summary>
        public string RecordStr;
        public byte[] Record;
    }

    /// <summary>
    /// Reads the .log lines of each reader model: "CODE: " then the model's own shape of reader
    /// ID, antenna, date and time, then the payload.
    /// </summary>
    public class tReaderRecordParsingClass
    {
        /// <summary>
        /// 23 characters wide; every model's date field has exactly this width and must be followed
        /// by a space unless the line ends there.
        /// </summary>
        const string DateTimeFormat = "MM/dd/yyyy HH:mm:ss.fff";
        /// <summary>
        /// Kept in tBioLogRecordType order, so the matched index casts straight to the record type;
        /// reordering one without the other mislabels records.
        /// </summary>
        static readonly string[] RecordCodes = { "TAG: ", "TST: ", "ALM: ", "MSG: ", "SRP: " };

        // One reusable record per model, indexed by ReaderType.
        readonly tParsedRecord[] ParsingRecords = new tParsedRecord[tReader.ReaderTypeStr.Length];

        public tReaderRecordParsingClass()
        {
            // Fills every slot, so DoParseRecord never hands back a null record on success.
            ResetParsingRecords();
        }

        /// <summary>
        /// Clears every model's reusable record, before a new file is read.
        /// </summary>
        public void ResetParsingRecords()
        {
            for (int i = 0; i < ParsingRecords.Length; i++)
            {
                ParsingRecords[i] = new tParsedRecord();
            }
        }

        /// <summary>
        /// Parses the line as a line of the model. False, with ARecord null and the reason in
        /// AResult, when the model does not take the line.
        /// </summary>
        public bool DoParseRecord(tReader.ReaderType AReaderType, string ALine, out tParsedRecord ARecord, out string AResult)
        {
            ARecord = null;
            // Ordinal prefix match, so case and culture never change which code is found.
            int AType = Array.FindIndex(RecordCodes, x => ALine.StartsWith(x, StringComparison.Ordinal));
            if (AType < 0)
            {
                AResult = "Unknown record code";
                return false;
            }
            string ARest = ALine.Substring(RecordCodes[AType].Length);

            byte AReaderID = 0;
            // Defaults for models that write no such field: reader 0, antenna 1.
            byte AAntennaID = 1;
            int APos;
            switch (AReaderType)
            {
                case tReader.ReaderType.FS1001M:
                case tReader.ReaderType.FS1001A:
                    // FS1001 lines carry no ID fields, so the date starts right after the code.
                    APos = 0;
                    break;
                case tReader.ReaderType.FS2020V13:
                    // FS2020V13 writes only a reader ID, as in "0A ", so the date starts at 3 and
                    // the antenna stays 1.
                    if (!DoHexByteFieldAt(ARest, 0, out AReaderID))
                    {
                        AResult = "Reader ID expected";
                        return false;
                    }
                    APos = 3;
                    break;
                default:
                    // Other models write "RR AA ": "0A 02 " gives reader 10, antenna 2, and the
                    // date starts at 6.
                    if (!DoHexByteFieldAt(ARest, 0, out AReaderID) || !DoHexByteFieldAt(ARest, 3, out AAntennaID))
                    {
                        AResult = "Reader ID and antenna ID expected";
                        return false;
                    }
                    APos = 6;
                    break;
            }

            DateTime ADateTime;
            // The length test comes first so that Substring cannot throw on a short line.
            if (ARest.Length < APos + DateTimeFormat.Length || !DateTime.TryParseExact(ARest.Substring(APos, DateTimeFormat.Length), DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out ADateTime))
            {
                AResult = "Date and time expected";
                return false;
            }
            APos += DateTimeFormat.Length;
            if (ARest.Length > APos && ARest[APos] != ' ')
            {
                AResult = "Space expected after the time";
                return false;
            }
            // Skips the separating space. With ID fields, the date spans 6 to 28, the space is at
            // 29 and the payload starts at 30; a line ending right after the time gives an empty
            // payload.
            string APayload = ARest.Length > APos ? ARest.Substring(APos + 1) : string.Empty;

            if (AReaderType == tReader.ReaderType.FS1001M)
            {
                // "A<n> " names the antenna, 1 to 6.
                if (APayload.Length < 3 || APayload[0] != 'A' || APayload[1] < '1' || APayload[1] > '6' || APayload[2] != ' ')
                {
                    AResult = "Antenna A1 to A6 expected";
                    return false;
                }
                // Digit to number: "A4 " gives antenna 4, and the payload continues after the
                // space.
                AAntennaID = (byte)(APayload[1] - '0');
                APayload = APayload.Substring(3);
            }

            ulong ATagID = 0;
            byte[] ABytes;
            string ARecordStr = APayload;
            switch ((tBioLogRecordType)AType)
            {
                case tBioLogRecordType.BLRT_TAG:
                case tBioLogRecordType.BLRT_RFMTAG:
                    // A tag line must start with a readable tag ID; the whole payload, any text
                    // after the ID included, is kept as the record bytes.
                    ATagID = DoTagIDFromStrAtPos(APayload, 0);
                    if (ATagID == 0)
                    {
                        AResult = "Tag ID expected";
                        return false;
                    }
                    ABytes = Encoding.ASCII.GetBytes(APayload);
                    break;
                case tBioLogRecordType.BLRT_STATUSREPORT:
                    if (AReaderType == tReader.ReaderType.FS1001M || AReaderType == tReader.ReaderType.FS1001A)
                    {
                        // FS1001 status reports are text rather than packets; only the first
                        // character is checked.
                        char AStart = AReaderType == tReader.ReaderType.FS1001M ? '"' : '$';
                        if (APayload.Length == 0 || APayload[0] != AStart)
                        {
                            AResult = "Status text starting with " + AStart + " expected";
                            return false;
                        }
                        ABytes = Encoding.ASCII.GetBytes(APayload);
                        break;
                    }
                    ABytes = DoBytesFromHexStr(APayload);
                    // A packet that parses but starts like another model's is refused, so a line
                    // is accepted only by the model it belongs to.
                    if (ABytes == null || !DoIsModelPacket(AReaderType, ABytes))
                    {
                        AResult = "Status report packet of another model";
                        return false;
                    }
                    ARecordStr = string.Join(", ", ABytes.Select(x => x.ToString("X2")));
                    break;
                default:
                    ABytes = Encoding.ASCII.GetBytes(APayload);
                    break;
            }

            // Filled only after every check passed, so a refused line leaves the model's previous
            // record as it was.
            ARecord = ParsingRecords[(int)AReaderType];
            ARecord.ReaderID = AReaderID;
            ARecord.AntennaID = AAntennaID;
            ARecord.DateTime = ADateTime;
            ARecord.RecordType = AType;
            ARecord.TagID = ATagID;
            ARecord.RecordStr = ARecordStr;
            ARecord.Record = ABytes;
            AResult = "OK";
            return true;
        }

        /// <summary>
        /// Whether the packet is one of the model's own status reports, by its first bytes.
        /// </summary>
        static bool DoIsModelPacket(tReader.ReaderType AReaderType, byte[] APacket)
        {
            // DoBytesFromHexStr never returns an empty array, so the first byte always exists
            // here.
            byte AFirst = APacket[0];
            switch (AReaderType)
            {
                case tReader.ReaderType.IS1001:
                    return AFirst == 19 || AFirst == 46;
                case tReader.ReaderType.IS1001MC:
                    return AFirst == 24;
                case tReader.ReaderType.FS2020:
                    return AFirst == 17;
                case tReader.ReaderType.BIOPROBE:
                    return AFirst == 6 || AFirst == 47 || AFirst == 69;
                case tReader.ReaderType.BIOPROBE_CS451_MUX:
                    return AFirst == 71 || AFirst == 72;
                case tReader.ReaderType.BIOPROBE_HYDROLAB_T2314:
                    // These two models share their first three bytes and differ in the fourth, so
                    // both need at least four bytes.
                    return APacket.Length > 3 && AFirst == 61 && APacket[1] == 4 && APacket[2] == 0 && APacket[3] == 1;
                case tReader.ReaderType.BioProbe_ACCULEVEL:
                    return APacket.Length > 3 && AFirst == 61 && APacket[1] == 4 && APacket[2] == 0 && APacket[3] == 2;
                case tReader.ReaderType.FS2020V13:
                    return AFirst == 41;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Two hex digits at APos, followed by a space.
        /// </summary>
        static bool DoHexByteFieldAt(string AStr, int APos, out byte AValue)
        {
            AValue = 0;
            // The length test runs first so every index read stays in range; "0A " passes, while
            // "0A1" or a string ending after "0A" fails.
            return AStr.Length > APos + 2 && AStr[APos + 2] == ' ' && Uri.IsHexDigit(AStr[APos]) && Uri.IsHexDigit(AStr[APos + 1]) &&
                byte.TryParse(AStr.Substring(APos, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out AValue);
        }

        /// <summary>
        /// "XX XX ...": two hex digits a byte, single spaces between; null for any other text.
        /// </summary>
        static byte[] DoBytesFromHexStr(string AStr)
        {
            // Splitting on single spaces turns a double, leading or trailing space into an empty
            // part, which fails the length test, as does an empty string, so the result is null
            // rather than an empty array.
            string[] AParts = AStr.Split(' ');
            byte[] ABytes = new byte[AParts.Length];
            for (int i = 0; i < AParts.Length; i++)
            {
                // Both digits are checked first, so byte.Parse cannot throw.
                if (AParts[i].Length != 2 || !Uri.IsHexDigit(AParts[i][0]) || !Uri.IsHexDigit(AParts[i][1]))
                    return null;
                ABytes[i] = byte.Parse(AParts[i], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return ABytes;
        }

        /// <summary>
        /// The tag value of the tag-ID text at APos, which ends at a space or the end of the
        /// string: "CCC.IIIIIIIIII" (hex country code and ID) gives a B-type tag,
        /// "IIIIIIIIII" an A-type tag, "AVID*NNN*NNN*NNN" an AVID tag. 0 when there is none.
        /// </summary>
        public static ulong DoTagIDFromStrAtPos(string AStr, int APos)
        {
            if (AStr == null || APos < 0 || APos >= AStr.Length)
                return 0;
            // The ID ends at the first space from APos, so any text after it is ignored.
            int AEnd = AStr.IndexOf(' ', APos);
            string AText = AStr.Substring(APos, (AEnd < 0 ? AStr.Length : AEnd) - APos);
            ulong ACountry, AId;

            // "3E7.00000004D2" gives TYPE_B with 0x3E7 shifted to bit 40 and 0x4D2 below it; three
            // and ten hex digits fit 12 and 40 bits.
            if (AText.Length == 14 && AText[3] == '.' && DoHexToULong(AText.Substring(0, 3), out ACountry) && DoHexToULong(AText.Substring(4), out AId))
                return tTagClass.TYPE_B | (ACountry << 40) | AId;
            // Ten hex digits with no country code, at most 40 bits, combined with TYPE_A.
            if (AText.Length == 10 && DoHexToULong(AText, out AId))
                return tTagClass.TYPE_A | AId;
            if (AText.StartsWith("AVID*", StringComparison.Ordinal))
            {
                string[] AFields = AText.Substring(5).Split('*');
                ushort[] ACodes = new ushort[3];
                // The digit test rejects the signs and spaces that ushort.TryParse would accept; a
                // field above 65535 fails. "AVID*1*2*3" packs 1, 2 and 3 at bits 32, 16 and 0.
                if (AFields.Length == 3 && AFields.All(x => x.Length > 0 && x.All(char.IsDigit)) &&
                    ushort.TryParse(AFields[0], out ACodes[0]) && ushort.TryParse(AFields[1], out ACodes[1]) && ushort.TryParse(AFields[2], out ACodes[2]))
                    return tTagClass.TYPE_AVID | ((ulong)ACodes[0] << 32) | ((ulong)ACodes[1] << 16) | ACodes[2];
            }
            // Any other text, or a field that failed, gives 0, which callers read as no tag.
            return 0;
        }

        static bool DoHexToULong(string AStr, out ulong AValue)
        {
            AValue = 0;
            // All is true for an empty string, but TryParse then fails, as it does on more than 16
            // digits.
            return AStr.All(Uri.IsHexDigit) && ulong.TryParse(AStr, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out AValue);
        }

        /// <summary>
        /// A date and time packed into four big-endian bytes at AOffset, from the top bit down:
        /// years since ABaseYear (6 bits), month (4), day (5), hour (5), minute (6), second (6).
        /// </summary>
        public static DateTime UnpackDateTime(byte[] AData, int AOffset, int ABaseYear)
        {
            // AData[AOffset] is the top byte; four bytes from AOffset must exist.
            uint APacked = (uint)AData[AOffset] << 24 | (uint)AData[AOffset + 1] << 16 | (uint)AData[AOffset + 2] << 8 | AData[AOffset + 3];
            // Each field is shifted down and masked to its width; a month or day of 0, or any
            // field out of its range, makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(ABaseYear + (int)(APacked >> 26), (int)(APacked >> 22) & 0x0F, (int)(APacked >> 17) & 0x1F,
                (int)(APacked >> 12) & 0x1F, (int)(APacked >> 6) & 0x3F, (int)APacked & 0x3F);
        }
    }
}
