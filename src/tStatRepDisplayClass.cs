using System;
using System.Windows.Forms;
using System.Drawing;

namespace BioLogViewer
{
    public partial class tStatRepDisplayClass
    {

        //################################################################
        public bool F_DisplayUnits;

        //################################################################
        public tStatRepDisplayClass()
        {
            // Units are off by default, so cells show bare numbers until a caller sets this flag.
            F_DisplayUnits = false;
        }

        /// <summary>
        /// Reads four bytes, most significant first, as an unsigned value. Example: 00 01 00 02
        /// gives 65538. The caller must make sure AIndex+3 is inside the record.
        /// </summary>
        public decimal DWord_ToDecimal(byte[] ARecord,int AIndex) { return (((uint)ARecord[AIndex] << 8 | ARecord[AIndex + 1]) << 8 | ARecord[AIndex + 2]) << 8 | ARecord[AIndex + 3]; }

        public decimal Byte_ToDecimal(byte[] ARecord, int AIndex) { return ARecord[AIndex]; }

        /// <summary>
        /// Reads two bytes, most significant first, as an unsigned value from 0 to 65535. Example:
        /// 01 2C gives 300.
        /// </summary>
        public decimal Word_ToDecimal(byte[] ARecord, int AIndex) { return (ARecord[AIndex] << 8) | ARecord[AIndex + 1]; }
        /// <summary>
        /// Sign-magnitude word. The top bit is the sign and the low 15 bits are the size, so the
        /// range is -32767..32767. Example: 80 05 gives -5, not the two's-complement -32763.
        /// </summary>
        static public decimal SignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            ushort lPolled;

            lPolled = ARecord[AIndex];
            lPolled <<= 8;
            lPolled += ARecord[AIndex + 1];
            // With the sign bit clear, the word is already the value.
            if ((lPolled & 0x8000) == 0) return lPolled;
            // Only the 15 magnitude bits are kept before negating, so 80 00 gives 0.
            lPolled &= 0x7fff;
            return 0-lPolled;
        }
        /// <summary>
        /// Two's-complement word. Example: FF FB gives -5 and 00 05 gives 5. Range is
        /// -32768..32767.
        /// </summary>
        public decimal XSignedWord_ToDecimal(byte[] ARecord, int AIndex)
        {
            ushort lPolled;

            lPolled = ARecord[AIndex];
            lPolled <<= 8;
            lPolled += ARecord[AIndex + 1];
            if ((lPolled & 0x8000) == 0)
            {
                return lPolled;
            }
            // Negating in ushort wraps the value back to its magnitude. FFFB becomes 0005, and
            // 8000 stays 8000, which gives -32768.
            lPolled = (ushort)(0 - lPolled);
            return 0 - lPolled;
        }
        /// <summary>
        /// Offset word: the raw value minus 10000, in hundredths. Example: 12550 gives 25.5. Raw
        /// values of 25000 or more return -100, which callers must read as "no value".
        /// </summary>
        public decimal Point2TSignedWordMax25000_ToDecimal(byte[] ARecord, int AIndex)
        {
            decimal lValue;

            // Subtraction happens in decimal. Raw values below 10000 therefore give negative
            // results down to -100.00 and do not wrap.
            lValue = Word_ToDecimal(ARecord, AIndex);
            if (lValue >= 25000) return -100;
            lValue -= 10000;
            return lValue / 100;
        }
        /// <summary>
        /// Reads three bytes, most significant first, as an unsigned value from 0 to 16777215.
        /// Example: 01 00 00 gives 65536.
        /// </summary>
        public decimal Byte3_ToDecimal(byte[] ARecord, int AIndex) { return ((uint)ARecord[AIndex] << 8 | ARecord[AIndex + 1]) << 8 | ARecord[AIndex + 2]; }
        public decimal SignedByte3_ToDecimal(byte[] ARecord, int AIndex)
        {
            uint lPolled;

            lPolled = ARecord[AIndex];
            lPolled <<= 8;
            lPolled += ARecord[AIndex + 1];
            lPolled <<= 8;
            lPolled += ARecord[AIndex + 2];
            if ((lPolled & 0x800000U) == 0) return lPolled;
            lPolled &= 0x7fffffU;
            return 0 - (decimal)lPolled;
        }

        /// <summary>
        /// Tenths: a byte of 123 gives 12.3.
        /// </summary>
        public decimal Point1Byte_ToDecimal(byte[] ARecord, int AIndex) { return Byte_ToDecimal(ARecord, AIndex)/10; }

        /// <summary>
        /// Tenths: a word of 0x04D2 (1234) gives 123.4.
        /// </summary>
        public decimal Point1Word_ToDecimal(byte[] ARecord, int AIndex) { return Word_ToDecimal(ARecord,AIndex) / 10; }

        /// <summary>
        /// Hundredths: a word of 1234 gives 12.34.
        /// </summary>
        public decimal Point2Word_ToDecimal(byte[] ARecord, int AIndex) { return Word_ToDecimal(ARecord, AIndex) / 100; }
        public decimal Point3Word_ToDecimal(byte[] ARecord, int AIndex) { return Word_ToDecimal(ARecord, AIndex) / 1000; }
        /// <summary>
        /// Rounds the raw word to the nearest ten before dividing by 1000, leaving two decimals.
        /// Example: 12345 gives 1234.5, then 1234 (banker's rounding of .5), then 1.23.
        /// </summary>
        public decimal Point3Word_ToAvg2Decimal(byte[] ARecord, int AIndex) { return (decimal)(Math.Round((double)Word_ToDecimal(ARecord, AIndex) / 10) / 100); }

        /// <summary>
        /// Sign-magnitude tenths: 80 7B gives -12.3.
        /// </summary>
        public decimal Point1SignedWord_ToDecimal(byte[] ARecord, int AIndex) { return SignedWord_ToDecimal(ARecord, AIndex) / 10; }
        public decimal Point2SignedWord_ToDecimal(byte[] ARecord, int AIndex) { return SignedWord_ToDecimal(ARecord, AIndex) / 100; }
        /// <summary>
        /// Sign-magnitude tenths limited to -999..1500 raw. Outside that range it returns -100,
        /// which the cell formatter shows as N/A. Example: 00 FA gives 25.0.
        /// </summary>
        public decimal Point1SignedWordMax1500_ToDecimal(byte[] ARecord, int AIndex)
        {
            decimal lValue;

            lValue = SignedWord_ToDecimal(ARecord, AIndex);
            // Raw -1000 gives -100.0, the sentinel itself, so it shows N/A like the IS1001
            // temperature, and the lowest value shown is -99.9. The caller tests with "> -100".
            if (lValue < -1000) return -100;
            if (lValue > 1500) return -100;
            return lValue / 10;
        }
        public decimal Point2SignedByte3_ToDecimal(byte[] ARecord, int AIndex) { return SignedByte3_ToDecimal(ARecord, AIndex) / 100; }
        public decimal Point4SignedByte3_ToDecimal(byte[] ARecord, int AIndex) { return SignedByte3_ToDecimal(ARecord, AIndex) / 10000; }

        public byte[] Sequence_ToByteArray(byte[] ARecord, int AIndex)
        {
            const int ARecord_Size = 12;
            byte[] lBytes = new byte[ARecord_Size];
            for (int i = 0; i < ARecord_Size; i++)
            {
                lBytes[i] = ARecord[AIndex + i];
            }
            return lBytes;
        }

        /// <summary>
        /// Keeps only digits and dots, in order, and drops everything else. Example: "12.5V" gives
        /// "12.5". An empty input returns an empty string.
        /// </summary>
        public string GetFloatStr(string AString)
        {
            string lStr = String.Empty;
            if (AString.Length > 0)
            {
                for (int i = 0; i < AString.Length; i++)
                {
                    if ((AString[i] == '.') || ((AString[i] >= '0') && (AString[i] <= '9')))
                    {
                        lStr += AString[i];
                    }
                }
            }
            return lStr;
        }

        /// <summary>
        /// Each ParseStatRep_* cell formatter replaces e.Value, which must hold the raw record
        /// byte[] on entry, with display text. It also resets the background. Calling it again on
        /// an already formatted cell fails the cast.
        /// </summary>
        public void ParseStatRep_DWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = DWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            // The unit is appended only after the number is turned into text, so the suffix never
            // affects the numeric conversion.
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            // The background is reset every time because DataGridView reuses cell styles.
            // Otherwise a pink or red left from an earlier value would persist.
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Byte(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Byte_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_ByteHex(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            // Shown as two uppercase hex digits: 10 becomes "0A".
            e.Value = ((byte[])e.Value)[AIndex].ToString("X2");
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point1Byte(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point1Byte_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Word_ToDecimal((byte[])e.Value,AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_SignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = SignedWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        /// <summary>
        /// Same two's-complement rule as XSignedWord_ToDecimal, but the text is built directly.
        /// Example: FF FB shows as "-5".
        /// </summary>
        public void ParseStatRep_XSignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            ushort lPolled;
            decimal lDecimal;

            lPolled = ((byte[])e.Value)[AIndex];
            lPolled <<= 8;
            lPolled += ((byte[])e.Value)[AIndex + 1];
            if ((lPolled & 0x8000) == 0)
            {
                if (lPolled == 0)
                {
                    e.Value = "0";
                } else
                {
                    lDecimal = lPolled;
                    e.Value = lDecimal.ToString();
                }
            } else
            {
                // The wrap-around negation turns, for example, 0xFFF6 into 10, so the result shows
                // "-10".
                lPolled = (ushort)(0 - lPolled);
                lDecimal = lPolled;
                e.Value = (0 - lDecimal).ToString();
            }
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point1Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point1Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point2Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point3Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point3Word_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Avg2FromPoint3Word(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point3Word_ToAvg2Decimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        /// <summary>
        /// Shows N/A instead of a number when the helper returns its -100 sentinel. Units are never
        /// appended to N/A.
        /// </summary>
        public void ParseStatRep_Point1SignedWordMax1500(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            decimal lValue;

            lValue = Point1SignedWordMax1500_ToDecimal((byte[])e.Value, AIndex);
            // -100 is the out-of-range sentinel from Point1SignedWordMax1500_ToDecimal.
            if (lValue > -100)
            {
                e.Value = lValue.ToString();
                if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
                e.CellStyle.BackColor = SystemColors.Window;
            } else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window;
            }
        }

        public void ParseStatRep_Point2SignedWord(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2SignedWord_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point2SignedByte3(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point2SignedByte3_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }
        public void ParseStatRep_Point4SignedByte3(DataGridViewCellFormattingEventArgs e, int AIndex, string AUnits)
        {
            e.Value = Point4SignedByte3_ToDecimal((byte[])e.Value, AIndex).ToString();
            if (F_DisplayUnits) e.Value = e.Value.ToString() + AUnits;
            e.CellStyle.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Only codes 1, 2, 3 and 16 have names. Any other byte shows N/A on pink so unknown modes
        /// stand out.
        /// </summary>
        public void ParseStatRep_ReaderMode_2020(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            switch (lByte)
            {
                case 1:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 2:
                    e.Value = "Full Tuning";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 3:
                    e.Value = "Fast Tuning";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 16:
                    e.Value = "Scan";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = Color.Pink;
                    break;
            }
        }
        /// <summary>
        /// The byte is shown as 100 minus itself. Example: 30 shows "70" (or "70%"). Bytes above
        /// 100 are not valid and show "Error" on red.
        /// </summary>
        public void ParseStatRep_TagUsage(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            if (lByte <= 100)
            {
                e.Value = (100 - lByte).ToString();
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "%";
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// The label comes from tRecord.OperationMode_ACN in both branches. Its return value only
        /// chooses between the normal and pink background.
        /// </summary>
        public void ParseStatRep_ReaderMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            string lString;
            if (tRecord.OperationMode_ACN(((byte[])e.Value)[AIndex], out lString))
            {
                e.Value = lString;
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = lString;
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        /// <summary>
        /// Codes 0..5 have names. Other values show N/A on pink.
        /// </summary>
        public void ParseStatRep_ReaderMode_MC(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            switch (lByte)
            {
                case 0:
                    e.Value = "Initializing";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 1:
                    e.Value = "Discovering";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 2:
                    e.Value = "Scanning";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 3:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 4:
                    e.Value = "Tuning";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 5:
                    e.Value = "VTT";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = Color.Pink;
                    break;
            }
        }
        /// <summary>
        /// Codes 0..7 have names. Other values show N/A on pink.
        /// </summary>
        public void ParseStatRep_TuneState_Node(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            switch (lByte)
            {
                case 0:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 1:
                    e.Value = "Tuned";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 2:
                    e.Value = "OFF-";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 3:
                    e.Value = "OFF+";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 4:
                    e.Value = "Tuning...";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 5:
                    e.Value = "Tune In Progress";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 6:
                    e.Value = "Out Of Range High";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 7:
                    e.Value = "Out Of Range Low";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = Color.Pink;
                    break;
            }
        }
        /// <summary>
        /// Same pattern as ParseStatRep_ReaderMode_ACN: the text always comes from the lookup, and
        /// only the colour depends on its result.
        /// </summary>
        public void ParseStatRep_NetworkMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            string lString;
            if (tRecord.NetworkMode_ACN(((byte[])e.Value)[AIndex], out lString))
            {
                e.Value = lString;
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = lString;
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        public void ParseStatRep_SyncMode_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            string lString;
            if (tRecord.SyncMode_ACN(((byte[])e.Value)[AIndex],out lString))
            {
                e.Value = lString;
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = lString;
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        /// <summary>
        /// The lookup's text is shown in both branches. A false result only turns the cell pink.
        /// </summary>
        public void ParseStatRep_SyncInput(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            string lString;
            if (tRecord.SyncInputPresent(((byte[])e.Value)[AIndex],out lString))
            {
                e.Value = lString;
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = lString;
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        /// <summary>
        /// Only 0 and 1 are valid. Any other byte shows N/A on pink.
        /// </summary>
        public void ParseStatRep_YesNo(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            switch (lByte)
            {
                case 0:
                    e.Value = "No";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 1:
                    e.Value = "Yes";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = Color.Pink;
                    break;
            }
        }

        /// <summary>
        /// The byte indexes straight into the alarm text table. The bounds check keeps an unknown
        /// code from throwing and shows N/A instead.
        /// </summary>
        public void ParseStatRep_Alarm_2020(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            if (lByte < tRecord.AlarmStr_2020.Length)
            {
                e.Value = tRecord.AlarmStr_2020[lByte];
                e.CellStyle.BackColor = SystemColors.Window;
            } else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        public void ParseStatRep_Alarm_ACN(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            if (lByte < tRecord.AlarmStr_ACN.Length)
            {
                e.Value = tRecord.AlarmStr_ACN[lByte];
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = Color.Pink;
            }
        }
        public void ParseStatRep_Alarm_MTS(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            if (lByte < tRecord.AlarmStr_MTS_MC.Length)
            {
                e.Value = tRecord.AlarmStr_MTS_MC[lByte];
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// Shows twelve bytes starting at AIndex as dotted hex. Example: 01.02.0A.... The record
        /// must hold at least AIndex+12 bytes.
        /// </summary>
        public void ParseStatRep_Sequence(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;
            string lString = String.Empty;
            const int byteMax = 12;

            for(int i=0; i < byteMax; i++)
            {
                lByte = ((byte[])e.Value)[AIndex + i];
                // The separator goes before every byte except the first, so there is no trailing
                // dot.
                if (i > 0) lString += ".";
                lString += lByte.ToString("X2");
            }
            e.Value = lString;
            
            e.CellStyle.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Only bit 0 is tested. Other bits in the byte are ignored.
        /// </summary>
        public void ParseStatRep_DynTun(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            if ((((byte[])e.Value)[AIndex] &0x01) != 0)
            {
                e.Value = "Enabled";
            } else
            {
                e.Value = "Disabled";
            }
            e.CellStyle.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// AValueStr holds the reading in tenths as digits. A decimal point is placed before the
        /// last digit. Example: "5" gives 0.5 and "125" gives 12.5. Lengths 0 or above 3 show
        /// "Error".
        /// </summary>
        public void ParseStatRep_ExVoltage_FS1001M(DataGridViewCellFormattingEventArgs e, string AValueStr)
        {
            if (AValueStr.Length == 1)
            {
                e.Value = "0." + AValueStr;
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "V";
            } else if (AValueStr.Length == 2)
            {
                e.Value = AValueStr.Substring(0, 1) + "." + AValueStr.Substring(1, 1);
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "V";
            } else if (AValueStr.Length == 3)
            {
                e.Value = AValueStr.Substring(0, 2) + "." + AValueStr.Substring(2, 1);
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "V";
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// AValueStr holds hundredths as digits. Example: "7" gives 0.07, "45" gives 0.45, "123"
        /// gives 1.23. Other lengths show "Error".
        /// </summary>
        public void ParseStatRep_AntCurrent_FS1001M(DataGridViewCellFormattingEventArgs e, string AValueStr)
        {
            if (AValueStr.Length == 1)
            {
                e.Value = "0.0" + AValueStr;
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "A";
            }
            else if (AValueStr.Length == 2)
            {
                e.Value = "0." + AValueStr;
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "A";
            }
            else if (AValueStr.Length == 3)
            {
                e.Value = AValueStr.Substring(0, 1) + "." + AValueStr.Substring(1, 2);
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "A";
            }
            else
            {
                e.Value = "Error";
                e.CellStyle.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// Offset temperature: raw minus 10000, in hundredths. Example: 12550 gives 25.50. Raw
        /// values of ALimit or more show N/A.
        /// </summary>
        public void ParseStatRep_ProbeTemperature(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            const int ALimit = 35893;

            ushort lPolled;

            lPolled = ((byte[])e.Value)[AIndex];
            lPolled <<= 8;
            lPolled += ((byte[])e.Value)[AIndex + 1];
            if (lPolled < ALimit)
            {
                float lVal = lPolled;
                // Values below 10000 come out negative. Example: 9500 gives -5.00.
                lVal = (lVal - 10000) / 100;
                e.Value = lVal.ToString("f2");
                if (F_DisplayUnits) e.Value = e.Value.ToString() + "C";
                e.CellStyle.BackColor = SystemColors.Window;
            } else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// The raw word is scaled by 254/10000. Example: 1000 gives 25.4. Raw values of 1200 or
        /// more show N/A.
        /// </summary>
        public void ParseStatRep_WaterLevelMeters(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            ushort lPolled;

            lPolled = ((byte[])e.Value)[AIndex];
            lPolled <<= 8;
            lPolled += ((byte[])e.Value)[AIndex + 1];
            if (lPolled < 1200)
            {
                decimal lDecimal = lPolled;
                // Multiplying before dividing keeps the decimal result exact. 999 gives 25.3746.
                lDecimal = (lDecimal * 254) / 10000;
                if (F_DisplayUnits)
                {
                    e.Value = lDecimal.ToString() + "m";
                } else
                {
                    e.Value = lDecimal.ToString();
                }
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = SystemColors.Window;
            }
        }

        //################################################################
        public void ParseStatRep_WaterSensorID(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            // Codes 16..31 map to sensor numbers 1..16 after the prefix. Example: 18 gives number
            // 3. Other bytes show the prefix with "?" on pink.
            if ((lByte >= 16) && (lByte <= 31))
            {
                lByte = (byte)(lByte - 16 + 1);
                e.Value = tRecord.WaterSensorPrefix + lByte.ToString();
                e.CellStyle.BackColor = SystemColors.Window;
            }else
            {
                e.Value = tRecord.WaterSensorPrefix + "?";
                e.CellStyle.BackColor = Color.Pink;
            }
        }

        //################################################################
        public void ParseStatRep_TurbiditySensorID(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            // Codes 32..47 map to sensor numbers 1..16. Example: 40 gives number 9.
            if ((lByte >= 32) && (lByte <= 47))
            {
                lByte = (byte)(lByte - 32 + 1);
                e.Value = tRecord.TurbiditySensorPrefix + lByte.ToString();
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = tRecord.TurbiditySensorPrefix + "?";
                e.CellStyle.BackColor = Color.Pink;
            }
        }

        /// <summary>
        /// This variant names only codes 1 and 16. Everything else is N/A on pink.
        /// </summary>
        public void ParseStatRep_ReaderMode_FS2020V13(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            switch (lByte)
            {
                case 1:
                    e.Value = "Standby";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                case 16:
                    e.Value = "Scan";
                    e.CellStyle.BackColor = SystemColors.Window;
                    break;
                default:
                    e.Value = "N/A";
                    e.CellStyle.BackColor = Color.Pink;
                    break;
            }
        }

        public void ParseStatRep_Alarm_FS2020V13(DataGridViewCellFormattingEventArgs e, int AIndex)
        {
            byte lByte;

            lByte = ((byte[])e.Value)[AIndex];
            // The bounds check keeps an unknown alarm code from indexing past the table.
            if (lByte < tRecord.Alarms_FS2020V13.Length)
            {
                e.Value = tRecord.Alarms_FS2020V13[lByte].AlarmText;
                e.CellStyle.BackColor = SystemColors.Window;
            }
            else
            {
                e.Value = "N/A";
                e.CellStyle.BackColor = Color.Pink;
            }

        }
    }
}
