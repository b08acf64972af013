using System;
using Xunit;

namespace BioLogViewer.Tests
{
    public class ParserTests
    {
        static readonly tReader.ReaderType[] ImportOrder =
        {
            tReader.ReaderType.IS1001, tReader.ReaderType.IS1001MC, tReader.ReaderType.FS2020, tReader.ReaderType.BIOPROBE,
            tReader.ReaderType.BioProbe_ACCULEVEL, tReader.ReaderType.BIOPROBE_CS451_MUX, tReader.ReaderType.BIOPROBE_HYDROLAB_T2314,
            tReader.ReaderType.FS1001M, tReader.ReaderType.FS1001A, tReader.ReaderType.FS2020V13
        };

        /// <summary>
        /// The first model that takes the line, as the import tries them; null when none does.
        /// </summary>
        public static tParsedRecord Parse(string ALine, out tReader.ReaderType AModel)
        {
            tReaderRecordParsingClass AParser = new tReaderRecordParsingClass();
            foreach (tReader.ReaderType AType in ImportOrder)
            {
                tParsedRecord ARecord;
                string AResult;
                AModel = AType;
                if (AParser.DoParseRecord(AType, ALine, out ARecord, out AResult))
                    return ARecord;
            }
            AModel = tReader.ReaderType.IS1001;
            return null;
        }

        [Theory]
        [InlineData("TAG: 01 02 05/18/2024 14:13:56.330 3D9.1C2D2E4F5A", tReader.ReaderType.IS1001, 1, 2, 0, "3D9.1C2D2E4F5A")]
        [InlineData("TST: 0A 01 05/18/2024 14:13:56.330 1C2D2E4F5A", tReader.ReaderType.IS1001, 10, 1, 1, "000.1C2D2E4F5A")]
        [InlineData("ALM: FF 00 05/18/2024 14:13:56.330 Exciter fault", tReader.ReaderType.IS1001, 255, 0, 2, null)]
        [InlineData("MSG: 01 00 05/18/2024 14:13:56.330 ", tReader.ReaderType.IS1001, 1, 0, 3, null)]
        [InlineData("TAG: 05/18/2024 14:13:56.330 A3 3D9.1C2D2E4F5C", tReader.ReaderType.FS1001M, 0, 3, 0, "3D9.1C2D2E4F5C")]
        [InlineData("TAG: 05/18/2024 14:13:56.330 AVID*123*456*789", tReader.ReaderType.FS1001A, 0, 1, 0, null)]
        [InlineData("TAG: 0A 05/18/2024 14:13:56.330 3D9.1C2D2E4F5E", tReader.ReaderType.FS2020V13, 10, 1, 0, "3D9.1C2D2E4F5E")]
        public void ReadsEachModelsLineShape(string ALine, tReader.ReaderType AExpectedModel, int AReaderID, int AAntennaID, int AType, string AHexTag)
        {
            tReader.ReaderType AModel;
            tParsedRecord ARecord = Parse(ALine, out AModel);

            Assert.Equal(AExpectedModel, AModel);
            Assert.Equal(AReaderID, ARecord.ReaderID);
            Assert.Equal(AAntennaID, ARecord.AntennaID);
            Assert.Equal(AType, ARecord.RecordType);
            Assert.Equal(new DateTime(2024, 5, 18, 14, 13, 56, 330), ARecord.DateTime);
            string APayload = ALine.Substring(ALine.LastIndexOf(AModel == tReader.ReaderType.FS1001M ? "A3 " : ".330 ") + (AModel == tReader.ReaderType.FS1001M ? 3 : 5));
            Assert.Equal(APayload, ARecord.RecordStr);
            Assert.Equal(System.Text.Encoding.ASCII.GetBytes(APayload), ARecord.Record);
            if (AHexTag != null)
                Assert.Equal(AHexTag, tRecord.DoHexTagIDFromULong(ARecord.TagID));
            else if (AType >= 2)
                Assert.Equal(0UL, ARecord.TagID);
        }

        [Theory]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 13 0A", tReader.ReaderType.IS1001)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 2E 0A", tReader.ReaderType.IS1001)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 18 0A", tReader.ReaderType.IS1001MC)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 11 0A", tReader.ReaderType.FS2020)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 45 0A", tReader.ReaderType.BIOPROBE)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 3D 04 00 02", tReader.ReaderType.BioProbe_ACCULEVEL)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 48 0A", tReader.ReaderType.BIOPROBE_CS451_MUX)]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 3D 04 00 01", tReader.ReaderType.BIOPROBE_HYDROLAB_T2314)]
        [InlineData("SRP: 05/18/2024 14:20:00.000 A1 \"1,2", tReader.ReaderType.FS1001M)]
        [InlineData("SRP: 05/18/2024 14:20:00.000 $ON,12", tReader.ReaderType.FS1001A)]
        [InlineData("SRP: 01 05/18/2024 14:20:00.000 29 0A", tReader.ReaderType.FS2020V13)]
        public void GivesAStatusReportToTheModelWhosePacketItIs(string ALine, tReader.ReaderType AExpectedModel)
        {
            tReader.ReaderType AModel;
            tParsedRecord ARecord = Parse(ALine, out AModel);

            Assert.Equal(AExpectedModel, AModel);
            Assert.Equal(4, ARecord.RecordType);
            if (AModel == tReader.ReaderType.FS1001M || AModel == tReader.ReaderType.FS1001A)
            {
                Assert.Equal(ALine.Substring(ALine.IndexOf(AModel == tReader.ReaderType.FS1001M ? '"' : '$')), ARecord.RecordStr);
            }
            else
            {
                string AHex = ALine.Substring(ALine.IndexOf(".000 ") + 5);
                Assert.Equal(AHex.Replace(" ", ", "), ARecord.RecordStr);
                Assert.Equal(AHex.Split(' ').Length, ARecord.Record.Length);
                Assert.Equal(Convert.ToByte(AHex.Substring(0, 2), 16), ARecord.Record[0]);
            }
        }

        [Theory]
        [InlineData("this line has no known shape")]
        [InlineData("TAG: 01 02 05/18/2024 25:13:56.330 3D9.1C2D2E4F5A")]
        [InlineData("TAG: 01 02 05/18/2024 14:13:56 3D9.1C2D2E4F5A")]
        [InlineData("TAG: 1 02 05/18/2024 14:13:56.330 3D9.1C2D2E4F5A")]
        [InlineData("TAG: 01 02 05/18/2024 14:13:56.330 3D9.1C2D2E4F")]
        [InlineData("TAG: 05/18/2024 14:13:56.330 A7 3D9.1C2D2E4F5C")]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 99 0A")]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 13 0A ")]
        [InlineData("SRP: 01 00 05/18/2024 14:20:00.000 3D 04 00 03")]
        [InlineData("SRP: 05/18/2024 14:30:00.000 ON,12")]
        [InlineData("TAG: 05/18/2024 14:13:56.330 AVID*123*70000*789")]
        public void TakesNoLineInAnotherShape(string ALine)
        {
            tReader.ReaderType AModel;
            Assert.Null(Parse(ALine, out AModel));
        }

        [Fact]
        public void ReadsTagIDsAtAPosition()
        {
            Assert.Equal(0x0003D91C2D2E4F5AUL, tReaderRecordParsingClass.DoTagIDFromStrAtPos("x 3D9.1C2D2E4F5A", 2));
            Assert.Equal(tTagClass.TYPE_A | 0x1C2D2E4F5AUL, tReaderRecordParsingClass.DoTagIDFromStrAtPos("1C2D2E4F5A more", 0));
            Assert.Equal("AVID*123*456*789", tTagClass.DoTagIDToStr(tReaderRecordParsingClass.DoTagIDFromStrAtPos("AVID*123*456*789", 0), 1));
            Assert.Equal(0UL, tReaderRecordParsingClass.DoTagIDFromStrAtPos("3D9-1C2D2E4F5A", 0));
            Assert.Equal(0UL, tReaderRecordParsingClass.DoTagIDFromStrAtPos("", 0));
            Assert.Equal("3D9.1C2D2E4F5A", tRecord.DoHexTagIDFromULong(0x0003D91C2D2E4F5AUL));
        }

        [Fact]
        public void UnpacksPackedDates()
        {
            // 28 years, May, 18th, 14:13:56 from the top bit down.
            uint APacked = 28u << 26 | 5u << 22 | 18u << 17 | 14u << 12 | 13u << 6 | 56u;
            byte[] AData = { 0xFF, (byte)(APacked >> 24), (byte)(APacked >> 16), (byte)(APacked >> 8), (byte)APacked };

            Assert.Equal(new DateTime(2024, 5, 18, 14, 13, 56), tReaderRecordParsingClass.UnpackDateTime(AData, 1, 1996));
        }
    }
}
