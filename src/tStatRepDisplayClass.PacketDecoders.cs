using System;
using System.Drawing;

namespace BioLogViewer
{
    public partial class tStatRepDisplayClass
    {

        /// <summary>
        /// Fields packed into an ACN status report. Each member picks which bit field
        /// ParseStatRep_ACNPacked extracts.
        /// </summary>
        public enum ValueType_IS1001
        {
            OperationMode,
            NetworkMode,
            SyncMode,
            SyncInputPresent,
            ExciterLevel,
            InputVoltage,
            ExciterVoltage,
            AntennaCurrent,
            SignalLevel,
            Phase,
            RelativePhase,
            Capacitors,
            TagMemUsage,
            StatRepMemUsage,
            Temperature,
            Alarm1,
            Alarm2,
            Alarm3,
            Alarm4,
            Alarm5,
        }

        /// <summary>
        /// Decodes one field from a packed ACN report. Byte 0 is not read, and fields start at byte
        /// 1. Packets shorter than 21 bytes return false with an empty string and the AppWorkspace
        /// colour. Decoded values return true even when they are flagged pink.
        /// </summary>
        public static bool ParseStatRep_ACNPacked(byte[] APacketData, ValueType_IS1001 AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            // Byte 20 is the last byte read (Alarm4 and Alarm5). The length test therefore covers
            // every case in the switch.
            if (APacketData.Length >= (1 + 20))
            {
                byte lByte;
                ushort lUshort;
                string lStr;
                decimal lDecimal;

                switch(AValueType)
                {
                    case ValueType_IS1001.OperationMode:
                        lByte = APacketData[1];
                        if (tRecord.OperationMode_ACN(lByte, out lStr))
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.NetworkMode:
                        // Byte 2 packs several fields. Bit 7 is network mode, bits 6-5 are sync
                        // mode, bits 4-3 are sync input, and bits 2-0 are exciter level. Example:
                        // 0xA5 gives network 1, sync 1, input 0, level 5.
                        lByte = (byte)((APacketData[2] >> 7) & 0x01);
                        if (tRecord.NetworkMode_ACN(lByte, out lStr))
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.SyncMode:
                        lByte = (byte)((APacketData[2] >> 5) & 0x03);
                        if (tRecord.SyncMode_ACN(lByte, out lStr))
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.SyncInputPresent:
                        lByte = (byte)((APacketData[2] >> 3) & 0x03);
                        if (tRecord.SyncInputPresent(lByte, out lStr))
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte;
                            AValueStr = lStr;
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.ExciterLevel:
                        lByte = (byte)(APacketData[2] & 0x07);
                        AValue = lByte;
                        AValueStr = lByte.ToString();
                        // An exciter level of 0 is flagged pink. Levels 1..7 are normal.
                        if (lByte != 0)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    // Sign-magnitude word in bytes 3-4. Example: 80 0A gives -10.
                    case ValueType_IS1001.RelativePhase:
                        lUshort = APacketData[3];
                        lUshort <<= 8;
                        lUshort += APacketData[4];
                        decimal lResult;
                        if ((lUshort & 0x8000) == 0)
                        {
                            lResult = lUshort;
                        }
                        else
                        {
                            lResult = 0 - (lUshort & 0x7fff);
                        }
                        AValue = lResult;
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_IS1001.Capacitors:
                        // 10-bit value: the low two bits of byte 5 are the high part and byte 6 is
                        // the low part. Example: 03 FF gives 1023. The pink branch cannot be
                        // reached after the mask.
                        lUshort = (byte)(APacketData[5] & 0x03);
                        lUshort <<= 8;
                        lUshort += APacketData[6];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue < 0x400)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_IS1001.TagMemUsage:
                        // Usage is bits 7-1 of byte 7, a 0..127 range. Values above 100 are
                        // flagged pink. Bit 0 of the same byte belongs to InputVoltage.
                        lByte = (byte)((APacketData[7]>>1) & 0x7f);
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_IS1001.StatRepMemUsage:
                        // Bits 7-1 of byte 9. Bit 0 of that byte belongs to ExciterVoltage.
                        lByte = (byte)((APacketData[9] >> 1) & 0x7f);
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_IS1001.InputVoltage:
                        // 9-bit value in tenths. Bit 0 of byte 7 is the high bit and byte 8 is the
                        // low byte. Example: 01 2C gives 30.0.
                        lUshort = (byte)(APacketData[7] & 0x01);
                        lUshort <<= 8;
                        lUshort += APacketData[8];
                        lDecimal = lUshort;
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_IS1001.ExciterVoltage:
                        // 9-bit tenths taken from bit 0 of byte 9 and all of byte 10, so the
                        // maximum is 51.1.
                        lUshort = (byte)(APacketData[9] & 0x01);
                        lUshort <<= 8;
                        lUshort += APacketData[10];
                        lDecimal = lUshort;
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_IS1001.SignalLevel:
                        // Bits 7-1 of byte 11, with values above 100 flagged. Bit 0 is the high
                        // bit of AntennaCurrent.
                        lByte = (byte)((APacketData[11] >> 1) & 0x7f);
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_IS1001.AntennaCurrent:
                        // 9-bit tenths taken from bit 0 of byte 11 and byte 12.
                        lUshort = (byte)(APacketData[11] & 0x01);
                        lUshort <<= 8;
                        lUshort += APacketData[12];
                        lDecimal = lUshort;
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_IS1001.Phase:
                        // 10-bit phase from bits 1-0 of byte 13 and byte 14. Values above 800 are
                        // flagged pink.
                        lUshort = (byte)(APacketData[13] & 0x03);
                        lUshort <<= 8;
                        lUshort += APacketData[14];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 800)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    // Sign-magnitude tenths in bytes 15-16. Raw values of -1000 or below, or 1500
                    // or above, give -100, N/A and false. Example: 00 FA gives 25.0.
                    case ValueType_IS1001.Temperature:
                        lUshort = APacketData[15];
                        lUshort <<= 8;
                        lUshort += APacketData[16];
                        if ((lUshort & 0x8000) == 0)
                        {
                            lResult = lUshort;
                        }
                        else
                        {
                            lResult = 0 - (lUshort & 0x7fff);
                        }
                        AValue = lResult;
                        if (lResult <= -1000)
                        {
                            AValue = -100;
                            AValueStr = "N/A";
                            AColor = Color.Pink;
                            return false;
                        }
                        else if (lResult >= 1500)
                        {
                            AValue = -100;
                            AValueStr = "N/A";
                            AColor = Color.Pink;
                            return false;
                        }
                        // The value is divided only after the range checks, so those checks
                        // compare raw tenths.
                        AValue = lResult / 10;
                        AValueStr = AValue.ToString("F1");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_IS1001.Alarm1:
                        // Five 6-bit alarm codes are packed across bytes 17-20. Alarm1 is the low
                        // 6 bits of byte 17.
                        lByte = (byte)(APacketData[17] & 0x3f);
                        if (lByte < tRecord.AlarmStr_ACN.Length)
                        {
                            AValue = lByte;
                            AValueStr = tRecord.AlarmStr_ACN[lByte];
                            AColor = SystemColors.Window;
                        } else
                        {
                            // An unknown code keeps its number in AValue and returns true, so the
                            // caller still gets a row, shown as "Unknown" on pink.
                            AValue = lByte; ;
                            AValueStr = "Unknown";
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.Alarm2:
                        // Alarm2 is bits 7-2 of byte 18.
                        lByte = (byte)((APacketData[18]>>2) & 0x3f);
                        if (lByte < tRecord.AlarmStr_ACN.Length)
                        {
                            AValue = lByte;
                            AValueStr = tRecord.AlarmStr_ACN[lByte];
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte; ;
                            AValueStr = "Unknown";
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.Alarm3:
                        // Alarm3 spans a byte boundary. It is bits 9-4 of the word made from bytes
                        // 18-19, that is the low 2 bits of byte 18 followed by the high 4 bits of
                        // byte 19.
                        lUshort = APacketData[18];
                        lUshort <<= 8;
                        lUshort += APacketData[19];
                        lByte = (byte)((lUshort >> 4) & 0x3f);
                        if (lByte < tRecord.AlarmStr_ACN.Length)
                        {
                            AValue = lByte;
                            AValueStr = tRecord.AlarmStr_ACN[lByte];
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte; ;
                            AValueStr = "Unknown";
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.Alarm4:
                        // Alarm4 is bits 11-6 of the word made from bytes 19-20: the low 4 bits of
                        // byte 19 and the top 2 bits of byte 20.
                        lUshort = APacketData[19];
                        lUshort <<= 8;
                        lUshort += APacketData[20];
                        lByte = (byte)((lUshort >> 6) & 0x3f);
                        if (lByte < tRecord.AlarmStr_ACN.Length)
                        {
                            AValue = lByte;
                            AValueStr = tRecord.AlarmStr_ACN[lByte];
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte; ;
                            AValueStr = "Unknown";
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_IS1001.Alarm5:
                        // Alarm5 is the low 6 bits of byte 20.
                        lByte = (byte)(APacketData[20] & 0x3f);
                        if (lByte < tRecord.AlarmStr_ACN.Length)
                        {
                            AValue = lByte;
                            AValueStr = tRecord.AlarmStr_ACN[lByte];
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AValue = lByte; ;
                            AValueStr = "Unknown";
                            AColor = Color.Pink;
                        }
                        return true;
                }
            }
            // This is reached for short packets and for any enum value with no case. Both give
            // false with an empty string and the neutral colour.
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        /// <summary>
        /// Fields of the version 2 probe status report.
        /// </summary>
        public enum ValueType_BioProbeV2StatRep
        {
            InputVoltage,
            StatRepMemUsage,
            StatRepMemCount,



            AirTemp,
            WaterLevel,
            WaterTemp,
        }

        /// <summary>
        /// Fields sit at fixed offsets after byte 0: a 2-byte voltage, a usage byte, a 4-byte
        /// count, then three 2-byte readings. At least 14 bytes are needed. Longer packets are
        /// accepted.
        /// </summary>
        public static bool ParseStatRep_BioProbeV2StatRep(byte[] APacketData, ValueType_BioProbeV2StatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length >= (1 + 3 + 4 + 2 + 2 + 2))
            {
                byte lByte;
                ushort lUshort;
                uint lUint;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_BioProbeV2StatRep.InputVoltage:
                        lUshort = APacketData[1];
                        lUshort <<= 8;
                        lUshort += APacketData[2];
                        lDecimal = lUshort;
                        // Tenths: 00 7B gives 12.3. A reading of 0 is flagged pink.
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        if (lUshort != 0)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV2StatRep.StatRepMemUsage:
                        lByte = APacketData[3];
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV2StatRep.StatRepMemCount:
                        // 4-byte count, most significant byte first, in bytes 4-7.
                        lUint = APacketData[4];
                        lUint <<= 8;
                        lUint += APacketData[5];
                        lUint <<= 8;
                        lUint += APacketData[6];
                        lUint <<= 8;
                        lUint += APacketData[7];
                        AValue = lUint;
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV2StatRep.AirTemp:
                        lUshort = APacketData[8];
                        lUshort <<= 8;
                        lUshort += APacketData[9];
                        // The colour stays normal even on the N/A path. That path reports failure
                        // through its false return.
                        AColor = SystemColors.Window;
                        // Raw values of 35893 or more are treated as no reading. Otherwise the
                        // value is raw minus 10000, in hundredths, rounded to one decimal.
                        // Example: 12555 gives 25.6 (banker's rounding of 25.55).
                        if (lUshort < 35893)
                        {
                            lDecimal = lUshort;
                            lDecimal = (lDecimal - 10000) / 100;
                            AValue = Math.Round(lDecimal, 1);
                            AValueStr = AValue.ToString();
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                    case ValueType_BioProbeV2StatRep.WaterLevel:
                        lUshort = APacketData[10];
                        lUshort <<= 8;
                        lUshort += APacketData[11];
                        AColor = SystemColors.Window;
                        // Raw values of 1200 or more are no reading. Otherwise the value is raw ×
                        // 0.0254, rounded to 2 decimals. Example: 1000 gives 25.40.
                        if (lUshort < 1200)
                        {
                            AValue = lUshort;
                            AValue = AValue * ((decimal)254 / 10000);
                            AValue = Math.Round(AValue, 2);
                            AValueStr = AValue.ToString("");
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                    case ValueType_BioProbeV2StatRep.WaterTemp:
                        lUshort = APacketData[12];
                        lUshort <<= 8;
                        lUshort += APacketData[13];
                        AColor = SystemColors.Window;
                        if (lUshort < 35893)
                        {
                            lDecimal = lUshort;
                            lDecimal = (lDecimal - 10000) / 100;
                            AValue = Math.Round(lDecimal, 1);
                            AValueStr = AValue.ToString();
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        /// <summary>
        /// Fields of the version 3 probe status report.
        /// </summary>
        public enum ValueType_BioProbeV3StatRep
        {
            InputVoltage,
            BatteryVoltage,
            TagMemUsage,
            TagMemCount,
            StatRepMemUsage,
            StatRepMemCount,
            AirTemp,
            WaterLevel,
            WaterTemp,
        }

        /// <summary>
        /// Requires exactly 21 bytes: byte 0 plus 20 data bytes. Any other length returns false.
        /// Offsets are the same as in V2 except that a battery voltage and tag counters are added.
        /// </summary>
        public static bool ParseStatRep_BioProbeV3StatRep(byte[] APacketData, ValueType_BioProbeV3StatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (1 + 20))
            {
                byte lByte;
                ushort lUshort;
                uint lUint;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_BioProbeV3StatRep.InputVoltage:
                        lUshort = APacketData[1];
                        lUshort <<= 8;
                        lUshort += APacketData[2];
                        lDecimal = lUshort;
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        if (lUshort != 0)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3StatRep.BatteryVoltage:
                        lUshort = APacketData[3];
                        lUshort <<= 8;
                        lUshort += APacketData[4];
                        lDecimal = lUshort;
                        AValue = lDecimal / 10;
                        AValueStr = AValue.ToString("F1");
                        if (lUshort != 0)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3StatRep.TagMemUsage:
                        lByte = APacketData[5];
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3StatRep.TagMemCount:
                        // 4-byte tag count, most significant first, in bytes 6-9.
                        lUint = APacketData[6];
                        lUint <<= 8;
                        lUint += APacketData[7];
                        lUint <<= 8;
                        lUint += APacketData[8];
                        lUint <<= 8;
                        lUint += APacketData[9];
                        AValue = lUint;
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3StatRep.StatRepMemUsage:
                        lByte = APacketData[10];
                        AValue = lByte;
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3StatRep.StatRepMemCount:
                        // 4-byte status-report count in bytes 11-14.
                        lUint = APacketData[11];
                        lUint <<= 8;
                        lUint += APacketData[12];
                        lUint <<= 8;
                        lUint += APacketData[13];
                        lUint <<= 8;
                        lUint += APacketData[14];
                        AValue = lUint;
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3StatRep.AirTemp:
                        lUshort = APacketData[15];
                        lUshort <<= 8;
                        lUshort += APacketData[16];
                        AColor = SystemColors.Window;
                        // Same rule as V2: below 35893, (raw - 10000)/100 rounded to one decimal.
                        // Otherwise N/A and false.
                        if (lUshort < 35893)
                        {
                            lDecimal = lUshort;
                            lDecimal = (lDecimal - 10000) / 100;
                            AValue = Math.Round(lDecimal, 1);
                            AValueStr = AValue.ToString();
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                    case ValueType_BioProbeV3StatRep.WaterLevel:
                        lUshort = APacketData[17];
                        lUshort <<= 8;
                        lUshort += APacketData[18];
                        AColor = SystemColors.Window;
                        // Same scale as V2: 500 gives 12.70.
                        if (lUshort < 1200)
                        {
                            AValue = lUshort;
                            AValue = AValue * ((decimal)254 / 10000);
                            AValue = Math.Round(AValue, 2);
                            AValueStr = AValue.ToString("");
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                    case ValueType_BioProbeV3StatRep.WaterTemp:
                        lUshort = APacketData[19];
                        lUshort <<= 8;
                        lUshort += APacketData[20];
                        AColor = SystemColors.Window;
                        if (lUshort < 35893)
                        {
                            lDecimal = lUshort;
                            lDecimal = (lDecimal - 10000) / 100;
                            AValue = Math.Round(lDecimal, 1);
                            AValueStr = AValue.ToString();
                            return true;
                        }
                        AValue = 0;
                        AValueStr = "N/A";
                        return false;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        public enum ValueType_BioProbeV3MUXReaderStatRep
        {
            FirmwareVersion,
            FirmwareRevision,
            UniqueMode,
            UniqueModeDelay,
            EnableBeep,
            SendToComm,
            StoreTagMode,
            StoreTestTag,
            TestTagFireDelay,
            StatusReportDelay,
            NoiseReportDelay,
            CurrentGain,
            CurrentAlarmThreshold,
            NoiseGain,
            NoiseAlarmThreshold,
            ScanTime,
            SleepTime,
            AntennaSequence,
            SystemTemperature,
            ExciterVoltage,
            LithiumBattery,
            MemoryUsed,
            StoredTagsCount,
            Alarm1,
            Alarm2,
            Alarm3,
            Alarm4,
            Alarm5,
            ElapsedShutdownTime,
            DateTime,
        }
        /// <summary>
        /// Requires exactly 59 bytes. Byte 0 is not read, 53 data bytes are read, and a 5-byte
        /// packed date starts at offset 54. Every decoded field returns true. The colour only flags
        /// values outside the expected range.
        /// </summary>
        public static bool ParseStatRep_BioProbeV3MUXReaderStatRep(byte[] APacketData, ValueType_BioProbeV3MUXReaderStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (1 + 53 + 5))
            {
                byte lByte;
                ushort lUshort;
                uint lUint;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_BioProbeV3MUXReaderStatRep.FirmwareVersion:
                        AValue = APacketData[1];
                        AValueStr = AValue.ToString();
                        // Version and revision are checked together. Only version 2 with revision
                        // 1 is normal, so a matching version shows pink if the revision differs.
                        if ((AValue == 2) && (APacketData[2] == 1))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.FirmwareRevision:
                        AValue = APacketData[2];
                        AValueStr = AValue.ToString();
                        if ((APacketData[1] == 2) && (AValue == 1))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.UniqueMode:
                        AValue = APacketData[3];
                        // 0 = Off, 1 = On, 2 = Delay. Any other code shows its raw number on pink.
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "Off";
                                AColor = SystemColors.Window;
                                break;
                            case 1:
                                AValueStr = "On";
                                AColor = SystemColors.Window;
                                break;
                            case 2:
                                AValueStr = "Delay";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.UniqueModeDelay:
                        lUshort = APacketData[4];
                        lUshort <<= 8;
                        lUshort += APacketData[5];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        // Delays from 0 to 1440 are normal. Larger ones are flagged.
                        if (AValue <= 1440)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.EnableBeep:
                        AValue = APacketData[6];
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "Off";
                                AColor = SystemColors.Window;
                                break;
                            case 1:
                                AValueStr = "On";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.SendToComm:
                        AValue = APacketData[7];
                        // Here 0 maps to "Yes" and 1 to "No", the reverse of the EnableBeep
                        // mapping above.
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "Yes";
                                AColor = SystemColors.Window;
                                break;
                            case 1:
                                AValueStr = "No";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.StoreTagMode:
                        AValue = APacketData[8];
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "Off";
                                AColor = SystemColors.Window;
                                break;
                            case 1:
                                AValueStr = "On";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.StoreTestTag:
                        AValue = APacketData[9];
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "Off";
                                AColor = SystemColors.Window;
                                break;
                            case 1:
                                AValueStr = "On";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.TestTagFireDelay:
                        lUshort = APacketData[10];
                        lUshort <<= 8;
                        lUshort += APacketData[11];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 1440)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.StatusReportDelay:
                        lUshort = APacketData[12];
                        lUshort <<= 8;
                        lUshort += APacketData[13];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 1440)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.NoiseReportDelay:
                        lUshort = APacketData[14];
                        lUshort <<= 8;
                        lUshort += APacketData[15];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 1440)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.CurrentGain:
                        AValue = APacketData[16];
                        AValueStr = AValue.ToString();
                        if ((AValue >= 1) && (AValue <= 200))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.CurrentAlarmThreshold:
                        lUshort = APacketData[17];
                        lUshort <<= 8;
                        lUshort += APacketData[18];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 9999)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.NoiseGain:
                        AValue = APacketData[19];
                        AValueStr = AValue.ToString();
                        if ((AValue >= 1) && (AValue <= 200))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.NoiseAlarmThreshold:
                        AValue = APacketData[20];
                        AValueStr = AValue.ToString();
                        if ((AValue >= 1) && (AValue <= 99))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.ScanTime:
                        lUshort = APacketData[21];
                        lUshort <<= 8;
                        lUshort += APacketData[22];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        // Scan time is normal only between 40 and 1000 inclusive.
                        if ((AValue >= 40) && (AValue <= 1000))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.SleepTime:
                        lUshort = APacketData[23];
                        lUshort <<= 8;
                        lUshort += APacketData[24];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        // 0 is accepted and 1 is excluded, so valid values are 0 or 2..9999. The
                        // ">= 0" test is always true for a ushort.
                        if ((AValue >= 0) && (AValue != 1) && (AValue <= 9999))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.AntennaSequence:
                        AColor = SystemColors.Window;
                        // Twelve antenna slots, one byte each, in bytes 25-36, shown as a comma
                        // list, for example "1,2,0,...". Any slot above 6 turns the whole cell
                        // pink.
                        string[] lValuesStr = new string[12];
                        for (int i=0; i<12; i++)
                        {
                            lByte = APacketData[25 + i];
                            lValuesStr[i] = lByte.ToString();
                            if (lByte > 6)
                            {
                                AColor = Color.Pink;
                            }
                        }
                        // A list has no single numeric value, so AValue is fixed at 0.
                        AValue = 0;
                        AValueStr = string.Join(",", lValuesStr);
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.SystemTemperature:
                        lUshort = APacketData[37];
                        lUshort <<= 8;
                        lUshort += APacketData[38];
                        // Sign-magnitude, in whole units. The normal range is -50 up to, but not
                        // including, 100.
                        if ((lUshort & 0x8000) == 0)
                        {
                            lDecimal = lUshort;
                        }
                        else
                        {
                            lDecimal = 0 - (lUshort & 0x7fff);
                        }
                        AValue = lDecimal;
                        AValueStr = AValue.ToString();
                        if ((lDecimal >= -50)&&(lDecimal < 100))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.ExciterVoltage:
                        lUshort = APacketData[39];
                        lUshort <<= 8;
                        lUshort += APacketData[40];
                        AValue = lUshort;
                        // Raw tenths are shown as volts, but the range check uses raw tenths:
                        // 140..240 means 14.0..24.0. Example: 185 shows "18.5".
                        decimal lActual = AValue / 10;
                        AValueStr = lActual.ToString("F1");
                        if ((AValue >= 140)  && (AValue <= 240))
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.LithiumBattery:
                        AValue = APacketData[41];
                        switch (AValue)
                        {
                            // 0 (Low) is flagged, as is any unknown code. Only 1 (Ok) is normal.
                            case 0:
                                AValueStr = "Low";
                                AColor = Color.Pink;
                                break;
                            case 1:
                                AValueStr = "Ok";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.MemoryUsed:
                        AValue = APacketData[42];
                        AValueStr = AValue.ToString();
                        // Unlike the other usage fields, exactly 100 is flagged here.
                        if (AValue < 100)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.StoredTagsCount:
                        lUshort = APacketData[43];
                        lUshort <<= 8;
                        lUshort += APacketData[44];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 5350)
                        {
                            AColor = SystemColors.Window;
                        }
                        else
                        {
                            AColor = Color.Pink;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.Alarm1:
                        // The raw alarm byte is shown without lookup and is never flagged.
                        AValue = APacketData[45];
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.Alarm2:
                        AValue = APacketData[46];
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.Alarm3:
                        AValue = APacketData[47];
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.Alarm4:
                        AValue = APacketData[48];
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.Alarm5:
                        AValue = APacketData[49];
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.ElapsedShutdownTime:
                        // 4-byte elapsed time, most significant first, in bytes 50-53.
                        lUint = APacketData[50];
                        lUint <<= 8;
                        lUint += APacketData[51];
                        lUint <<= 8;
                        lUint += APacketData[52];
                        lUint <<= 8;
                        lUint += APacketData[53];
                        AValue = lUint;
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXReaderStatRep.DateTime:
                        // The date is unpacked from offset 54 with base year 1996. AValue carries
                        // the ticks so the value still sorts as a number.
                        System.DateTime lDateTime = tReaderRecordParsingClass.UnpackDateTime(APacketData, 54, 1996);
                        AValue = lDateTime.Ticks;
                        AValueStr = lDateTime.ToString("dd-MM-yyyy HH:mm:ss");
                        AColor = SystemColors.Window;
                        return true;

                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }


        public enum ValueType_BioProbeV3MUXAntennaStatRep
        {
            AntennaID,
            AntTargetPhase,
            AntPresentCapacitorsSetting,
            AntVTTLevel,
            AntennaPresence,
            AntennaCurrent,
            AntennaRelativePhase,
            AntennaNoise,
            AntennaRelaysCounter,
        }
        public static bool ParseStatRep_BioProbeV3MUXAntennaStatRep(byte[] APacketData, ValueType_BioProbeV3MUXAntennaStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            // Requires exactly 14 bytes: byte 0 plus 13 fields in bytes 1-13.
            if (APacketData.Length == (1 + 13))
            {
                byte lByte;
                ushort lUshort;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaID:
                        lByte = APacketData[1];
                        AValue = lByte;
                        // The ID is shown as two hex digits, while AValue keeps the number.
                        AValueStr = lByte.ToString("X2");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntTargetPhase:
                        lUshort = APacketData[2];
                        lUshort <<= 8;
                        lUshort += APacketData[3];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 1023)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntPresentCapacitorsSetting:
                        lUshort = APacketData[4];
                        lUshort <<= 8;
                        lUshort += APacketData[5];
                        AValue = lUshort;
                        // Values above 0x0FFF are shown with four hex digits and flagged. Values
                        // in range use three digits. Both 0 and 0x0FFF are flagged, so only
                        // 1..0xFFE is normal.
                        if (AValue > 0x0FFF)
                        {
                            AValueStr = lUshort.ToString("X4");
                            AColor = Color.Pink;
                        }else
                        {
                            AValueStr = lUshort.ToString("X3");
                            if ((AValue > 0) && (AValue < 0x0FFF))
                            {
                                AColor = SystemColors.Window;
                            }
                            else
                            {
                                AColor = Color.Pink;
                            }
                        }
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntVTTLevel:
                        AValue = APacketData[6];
                        AValueStr = AValue.ToString();
                        if (AValue <= 99)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaPresence:
                        AValue = APacketData[7];
                        // 0 (No) is flagged pink. 1 (Yes) and 2 (Standby) are normal.
                        switch (AValue)
                        {
                            case 0:
                                AValueStr = "No";
                                AColor = Color.Pink;
                                break;
                            case 1:
                                AValueStr = "Yes";
                                AColor = SystemColors.Window;
                                break;
                            case 2:
                                AValueStr = "Standby";
                                AColor = SystemColors.Window;
                                break;
                            default:
                                AValueStr = AValue.ToString();
                                AColor = Color.Pink;
                                break;
                        }
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaCurrent:
                        lUshort = APacketData[8];
                        lUshort <<= 8;
                        lUshort += APacketData[9];
                        lDecimal = lUshort;
                        // Hundredths: 01 F4 gives 5.00. Zero is flagged, and 800 and below is
                        // normal. The maximum possible value, 655.35, is always under 800.
                        AValue = lDecimal / 100;
                        AValueStr = AValue.ToString("F2");
                        if ((AValue > 0) && (AValue <= 800))
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaRelativePhase:
                        lUshort = APacketData[10];
                        lUshort <<= 8;
                        lUshort += APacketData[11];
                        AValue = lUshort;
                        AValueStr = AValue.ToString();
                        if (AValue <= 1023 )
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaNoise:
                        AValue = APacketData[12];
                        AValueStr = AValue.ToString();
                        if (AValue <= 100)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_BioProbeV3MUXAntennaStatRep.AntennaRelaysCounter:
                        AValue = APacketData[13];
                        AValueStr = AValue.ToString();
                        // Counts of 100 or more are flagged.
                        if (AValue < 100)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        public enum ValueType_ASR650ReaderStatRep
        {
            InputVoltage,
            ModuleType,
            MUXType,
            ActiveAntennas,
        }
        /// <summary>
        /// Requires exactly 12 bytes. Module type 166 and MUX type 16 are the only values shown as
        /// normal.
        /// </summary>
        public static bool ParseStatRep_ASR650ReaderStatRep(byte[] APacketData, ValueType_ASR650ReaderStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (4*2+2+2))
            {
                byte lByte;
                ushort lUshort;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_ASR650ReaderStatRep.ModuleType:
                        lByte = APacketData[8];
                        AValue = lByte;
                        // The label comes from the tRecord table. The colour is based only on the
                        // raw code.
                        AValueStr = tRecord.ASR650ModuleType.GetValue(lByte);
                        if (AValue == 166)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_ASR650ReaderStatRep.MUXType:
                        lByte = APacketData[9];
                        AValue = lByte;
                        AValueStr = tRecord.ASR650MUXType.GetValue(lByte);
                        if (AValue == 16)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_ASR650ReaderStatRep.InputVoltage:
                        lUshort = APacketData[6];
                        lUshort <<= 8;
                        lUshort += APacketData[7];
                        // Integer division by 100 first drops the low digits, then the result is
                        // divided by 10. Example: 12345 gives 123 and then 12.3. Any raw value
                        // below 100 becomes 0 and is flagged pink.
                        lUshort /= 100;
                        lDecimal = lUshort;
                        AValue = lDecimal/10;
                        AValueStr = AValue.ToString("F1");
                        if (lUshort != 0)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_ASR650ReaderStatRep.ActiveAntennas:
                        // Bitmask in bytes 10-11. Bit 0 is printed first, so the text reads from
                        // the lowest antenna upward, for example "1.0.1...".
                        lUshort = APacketData[10];
                        lUshort <<= 8;
                        lUshort += APacketData[11];
                        AValue = lUshort;
                        int lOffset;
                        AValueStr = "";
                        for(lOffset=0;lOffset<16;lOffset++)
                        {
                            // Only the low 8 bits are listed unless byte 9 (the MUX type) is 0x10.
                            // In that case all 16 bits are shown.
                            if ((lOffset >= 8)&&(APacketData[9] != 0x10)) continue;
                            string lValueStr = (((lUshort>>lOffset)&0x01) != 0)?"1":"0";
                            // A dot goes before every entry except bit 0. Bit 0 is always printed,
                            // so the text never starts with a dot.
                            if (lOffset > 0)
                                AValueStr += ".";
                            AValueStr += lValueStr;
                        }
                        AColor = SystemColors.Window;
                        return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        public enum ValueType_ASR650AntennaStatRep
        {
            AntennaID,
            TuningStatus,
            Caps,
            AntennaVoltage,
            RelativePhase,
            SignalLevel,
        }

        /// <summary>
        /// Requires exactly 13 bytes. Fields are in bytes 5-12 and every shown field returns true.
        /// </summary>
        public static bool ParseStatRep_ASR650AntennaStatRep(byte[] APacketData, ValueType_ASR650AntennaStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (4*2+2+2+1))
            {
                byte lByte;
                ushort lUshort;

                switch (AValueType)
                {
                    case ValueType_ASR650AntennaStatRep.AntennaID:
                        lByte = APacketData[5];
                        AValue = lByte;
                        AValueStr = lByte.ToString("X2");
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_ASR650AntennaStatRep.TuningStatus:
                        lByte = APacketData[6];
                        AValue = lByte;
                        // The lookup fills the text in both cases. Its result only chooses the
                        // colour.
                        if (tRecord.ASR650AntennaStatus.GetForCell(lByte,out AValueStr))
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_ASR650AntennaStatRep.AntennaVoltage:
                        lUshort = APacketData[8];
                        lUshort <<= 8;
                        lUshort += APacketData[9];
                        AValue = lUshort;
                        AValueStr = lUshort.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_ASR650AntennaStatRep.SignalLevel:
                        lUshort = APacketData[11];
                        lUshort <<= 8;
                        lUshort += APacketData[12];
                        AValue = lUshort;
                        AValueStr = lUshort.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_ASR650AntennaStatRep.RelativePhase:
                        lByte = APacketData[10];
                        // Two's-complement byte: 0xFB becomes 5 after the byte negation and is
                        // then shown as -5. Range is -128..127.
                        if ((lByte & 0x80) != 0)
                        {
                            lByte = (byte)(0 - lByte);
                            AValue = lByte;
                            AValue = 0 - AValue;
                        }
                        else
                        {
                            AValue = lByte;
                        }
                        AValueStr = AValue.ToString();
                        AColor = SystemColors.Window;
                        return true;
                    case ValueType_ASR650AntennaStatRep.Caps:
                        lByte = APacketData[7];
                        AValue = lByte;
                        AValueStr = lByte.ToString();
                        AColor = SystemColors.Window;
                        return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        public enum ValueType_AleisReaderStatRep
        {
            BatteryVoltage,
            AntennaVoltage,
        }
        /// <summary>
        /// Requires exactly 9 bytes. Battery voltage is in bytes 5-6 and antenna voltage in bytes
        /// 7-8.
        /// </summary>
        public static bool ParseStatRep_AleisReaderStatRep(byte[] APacketData, ValueType_AleisReaderStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (8+1))
            {
                ushort lUshort;
                decimal lDecimal;

                switch (AValueType)
                {
                    case ValueType_AleisReaderStatRep.BatteryVoltage:
                        lUshort = APacketData[5];
                        lUshort <<= 8;
                        lUshort += APacketData[6];
                        lDecimal = lUshort;
                        // Hundredths, but shown with one decimal. Example: 1234 gives AValue 12.34
                        // and text "12.3".
                        AValue = lDecimal / 100;
                        AValueStr = AValue.ToString("F1");
                        if (lUshort != 0)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                    case ValueType_AleisReaderStatRep.AntennaVoltage:
                        lUshort = APacketData[7];
                        lUshort <<= 8;
                        lUshort += APacketData[8];
                        AValue = lUshort;
                        AValueStr = lUshort.ToString();
                        if (lUshort != 0)
                            AColor = SystemColors.Window;
                        else
                            AColor = Color.Pink;
                        return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        //################################################################
        static bool ParseStatRep_ReadMicrochipFloatSingleValue(byte[] APacketData, int AOffset, int ADecimalPoints, out decimal AValue, out string AValueStr, out Color AColor)
        {
            try
            {
                float lValue = BitConverter.ToSingle(APacketData, AOffset);
                if (!float.IsNaN(lValue))
                {
                    // The float is rounded after conversion to decimal. Infinities and values
                    // outside the decimal range throw during the cast and land in the pink
                    // fallback.
                    AValue = Math.Round((decimal)lValue, ADecimalPoints);
                    if (ADecimalPoints == 0)
                        AValueStr = AValue.ToString();
                    else
                        AValueStr = AValue.ToString("F" + ADecimalPoints.ToString());
                    AColor = SystemColors.Window;
                    return true;
                }
            }
            catch { }
            AValue = 0;
            AValueStr = "0";
            AColor = Color.Pink;
            return true;
        }



        public enum ValueType_BioProbeHydraLabT2314StatRep
        {
            InputVoltage,
            BatteryVoltage,
            StatRepMemUsage,
            StatRepsCount,
            AnalogPortSensorType,
            AnalogPortSensorValue,
            PressureSensorID,
            PressureSensorValue,
            MS5_SondeID,
            MS5_InternalBatteryVolts,
            MS5_ExternalBatteryVolts,
            MS5_CirculatorStatus,
            MS5_InternalBattPrcntLeft,
            MS5_ExternalBattPrcntLeft,
            MS5_Temperature_C,
            MS5_Temperature_F,
            MS5_Temperature_K,
            MS5_SpCond_mS,
            MS5_SpCond_uS,
            MS5_Res,
            MS5_Sal,
            MS5_TDS,
            MS5_DO_Percent,
            MS5_DO,
            MS5_BP,
            MS5_Ph,
            MS5_ORP,
            MS5_pHVolts,
            MS5_TotalDissolvedGas_mmHg,
            MS5_TotalDissolvedGas_psia,
            MS5_TotalDissolvedGas_mV,
            MS5_TotalDissolvedGasOffset,
        }
        /// <summary>
        /// Requires exactly 111 bytes. Bytes 1-4 are not read. Floats occupy 4-byte slots from
        /// offset 21 to 108, and a sign-magnitude word sits at 109-110.
        /// </summary>
        public static bool ParseStatRep_BioProbeHydraLabT2314StatRep(byte[] APacketData, ValueType_BioProbeHydraLabT2314StatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (1 + 110))
            {
                // Any exception in a case is reported as 0 on pink, with a true result, rather
                // than reaching the grid.
                try
                {
                    byte lByte;
                    ushort lUshort;
                    uint lUint;
                    decimal lDecimal;

                    switch (AValueType)
                    {
                        case ValueType_BioProbeHydraLabT2314StatRep.InputVoltage:
                            lUshort = APacketData[5];
                            lUshort <<= 8;
                            lUshort += APacketData[6];
                            lDecimal = lUshort;
                            AValue = lDecimal / 10;
                            AValueStr = AValue.ToString("F1");
                            // Tenths. Readings below 10.0 are flagged.
                            AColor = (AValue >= 10) ? SystemColors.Window : Color.Pink;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.BatteryVoltage:
                            lUshort = APacketData[7];
                            lUshort <<= 8;
                            lUshort += APacketData[8];
                            lDecimal = lUshort;
                            AValue = lDecimal / 10;
                            AValueStr = AValue.ToString("F1");
                            // Tenths. Readings below 12.0 are flagged.
                            AColor = (AValue >= 12) ? SystemColors.Window : Color.Pink;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.StatRepMemUsage:
                            AValue = APacketData[9];
                            AValueStr = AValue.ToString();
                            if (AValue <= 100)
                            {
                                AColor = SystemColors.Window;
                            }
                            else
                            {
                                AColor = Color.Pink;
                            }
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.StatRepsCount:
                            lUint = APacketData[10];
                            lUint <<= 8;
                            lUint += APacketData[11];
                            lUint <<= 8;
                            lUint += APacketData[12];
                            lUint <<= 8;
                            lUint += APacketData[13];
                            AValue = lUint;
                            AValueStr = AValue.ToString("");
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.AnalogPortSensorType:
                            lByte = APacketData[14];
                            AValue = lByte;
                            AValueStr = lByte.ToString();
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.AnalogPortSensorValue:
                            // The port value is decoded only when byte 14 (sensor type) is 1. Any
                            // other type breaks out of the switch and returns false with the
                            // neutral colour.
                            if (APacketData[14] == 1)
                            {
                                lUshort = APacketData[15];
                                lUshort <<= 8;
                                lUshort += APacketData[16];
                                // Same offset encoding as the probe temperatures, kept to two
                                // decimals. Example: 12550 gives 25.50. Results outside ±99 are
                                // flagged.
                                if (lUshort < 35893)
                                {
                                    lDecimal = lUshort;
                                    lDecimal = (lDecimal - 10000) / 100;
                                    AValue = lDecimal;
                                    AValueStr = AValue.ToString("F2");
                                    AColor = ((AValue >= -99) && (AValue <= 99)) ? SystemColors.Window : Color.Pink;
                                    return true;
                                }
                                AValue = 0;
                                AValueStr = "N/A";
                                AColor = Color.Pink;
                                return false;
                            }
                            break;
                        case ValueType_BioProbeHydraLabT2314StatRep.PressureSensorID:
                            lByte = APacketData[17];
                            AValue = lByte;
                            AValueStr = lByte.ToString();
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.PressureSensorValue:
                            lUshort = APacketData[18];
                            lUshort <<= 8;
                            lUshort += APacketData[19];
                            lDecimal = lUshort;
                            AValue = lDecimal / 10;
                            AValueStr = AValue.ToString("F1");
                            // Tenths. Only 700.0..1200.0 is normal.
                            AColor = ((AValue >= 700) && (AValue <= 1200)) ? SystemColors.Window : Color.Pink;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_SondeID:
                            lByte = APacketData[20];
                            AValue = lByte;
                            AValueStr = lByte.ToString();
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_InternalBatteryVolts:
                            // Each MS5 float sits in its own 4-byte slot starting at offset 21.
                            // The third argument is the number of decimals kept for display.
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 21, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_ExternalBatteryVolts:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 25, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_CirculatorStatus:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 29, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_InternalBattPrcntLeft:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 33, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_ExternalBattPrcntLeft:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 37, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Temperature_C:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 41, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Temperature_F:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 45, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Temperature_K:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 49, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_SpCond_mS:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 53, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_SpCond_uS:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 57, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Res:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 61, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Sal:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 65, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_TDS:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 69, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_DO_Percent:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 73, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_DO:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 77, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_BP:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 81, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_Ph:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 85, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_ORP:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 89, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_pHVolts:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 93, 1, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_TotalDissolvedGas_mmHg:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 97, 0, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_TotalDissolvedGas_psia:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 101, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_TotalDissolvedGas_mV:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 105, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbeHydraLabT2314StatRep.MS5_TotalDissolvedGasOffset:
                            // Sign-magnitude word in bytes 109-110, the last two bytes of the
                            // packet.
                            AValue = SignedWord_ToDecimal(APacketData, 109);
                            AValueStr = AValue.ToString("");
                            AColor = SystemColors.Window;
                            return true;
                    }
                }
                catch
                {
                    AValue = 0;
                    AValueStr = "0";
                    AColor = Color.Pink;
                    return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }

        public enum ValueType_BioProbePR36XWTStatRep
        {
            InputVoltage,
            BatteryVoltage,
            StatRepMemUsage,
            StatRepsCount,
            AnalogPortSensorType,
            AnalogPortSensorValue,
            PR36XWT_WaterLevel,
            PR36XWT_WaterTemperature,
        }

        /// <summary>
        /// Requires exactly 25 bytes. The layout matches the HydraLab report up to byte 16, and
        /// then two floats follow at offsets 17 and 21.
        /// </summary>
        public static bool ParseStatRep_BioProbePR36XWTStatRep(byte[] APacketData, ValueType_BioProbePR36XWTStatRep AValueType, out decimal AValue, out string AValueStr, out Color AColor)
        {
            if (APacketData.Length == (1 + 24))
            {
                try
                {
                    byte lByte;
                    ushort lUshort;
                    uint lUint;
                    decimal lDecimal;

                    switch (AValueType)
                    {
                        case ValueType_BioProbePR36XWTStatRep.InputVoltage:
                            lUshort = APacketData[5];
                            lUshort <<= 8;
                            lUshort += APacketData[6];
                            lDecimal = lUshort;
                            AValue = lDecimal / 10;
                            AValueStr = AValue.ToString("F1");
                            AColor = (AValue >= 10) ? SystemColors.Window : Color.Pink;
                            return true;
                        case ValueType_BioProbePR36XWTStatRep.BatteryVoltage:
                            lUshort = APacketData[7];
                            lUshort <<= 8;
                            lUshort += APacketData[8];
                            lDecimal = lUshort;
                            AValue = lDecimal / 10;
                            AValueStr = AValue.ToString("F1");
                            AColor = (AValue >= 12) ? SystemColors.Window : Color.Pink;
                            return true;
                        case ValueType_BioProbePR36XWTStatRep.StatRepMemUsage:
                            AValue = APacketData[9];
                            AValueStr = AValue.ToString();
                            if (AValue <= 100)
                            {
                                AColor = SystemColors.Window;
                            }
                            else
                            {
                                AColor = Color.Pink;
                            }
                            return true;
                        case ValueType_BioProbePR36XWTStatRep.StatRepsCount:
                            lUint = APacketData[10];
                            lUint <<= 8;
                            lUint += APacketData[11];
                            lUint <<= 8;
                            lUint += APacketData[12];
                            lUint <<= 8;
                            lUint += APacketData[13];
                            AValue = lUint;
                            AValueStr = AValue.ToString("");
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbePR36XWTStatRep.AnalogPortSensorType:
                            lByte = APacketData[14];
                            AValue = lByte;
                            AValueStr = lByte.ToString();
                            AColor = SystemColors.Window;
                            return true;
                        case ValueType_BioProbePR36XWTStatRep.AnalogPortSensorValue:
                            if (APacketData[14] == 1)
                            {
                                lUshort = APacketData[15];
                                lUshort <<= 8;
                                lUshort += APacketData[16];
                                // 65535 means no reading. The result is N/A, pink and false.
                                if (lUshort != 65535)
                                {
                                    lDecimal = lUshort;
                                    // Scaled by 0.0195, and anything at 4 or below gives 0. Above
                                    // 4, the scale is (x - 4) × 0.1905. Example: raw 1000 gives
                                    // 19.5, then 15.5 × 0.1905 = 2.95275, shown as 2.95.
                                    lDecimal *= (decimal)0.0195;
                                    if (lDecimal <= 4)
                                    {
                                        lDecimal = 0;
                                    }
                                    else
                                    {
                                        lDecimal = (lDecimal - 4) * (decimal)0.1905;
                                    }
                                    AValue = Math.Round(lDecimal, 2);
                                    AValueStr = AValue.ToString("F2");
                                    // Only 0..100 after rounding is normal.
                                    AColor = ((AValue >= 0) && (AValue <= 100)) ? SystemColors.Window : Color.Pink;
                                    return true;
                                }
                                AValue = 0;
                                AValueStr = "N/A";
                                AColor = Color.Pink;
                                return false;
                            }
                            break;
                        case ValueType_BioProbePR36XWTStatRep.PR36XWT_WaterLevel:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 17, 2, out AValue, out AValueStr, out AColor);
                        case ValueType_BioProbePR36XWTStatRep.PR36XWT_WaterTemperature:
                            return ParseStatRep_ReadMicrochipFloatSingleValue(APacketData, 21, 2, out AValue, out AValueStr, out AColor);
                    }
                }
                catch
                {
                    AValue = 0;
                    AValueStr = "0";
                    AColor = Color.Pink;
                    return true;
                }
            }
            AValue = 0;
            AValueStr = "";
            AColor = SystemColors.AppWorkspace;
            return false;
        }
    }
}
