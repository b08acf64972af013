using System;

namespace BioLogViewer {
    /// <summary>
    /// Masks and formatters for 64-bit tag values: the top nibble holds the tag type, bits 40-51
    /// the country code and bits 0-39 the ID.
    /// </summary>
    static class tTagClass {
        /// <summary>
        /// RFID Tag ID
        /// </summary>
        public const UInt64 ID_ID_MASK          = 0x000000FFFFFFFFFF;  // (40 bit) AAAA-AAAA AAAA-AAAA AAAA-AAAA  AAAA-AAAA  AAAA-BBBB 
        
        /// <summary>
        /// RFID Tag - Country Code
        /// </summary>
        public const UInt64 ID_COUNTRYCODE_MASK = 0x000FFF0000000000;  // (12 bit) ---- ---- ---- ----  ---- ---- ---- ----  BBBB-BBBB BBBB-BBBB

        /// <summary>
        /// RFID Tag - Tag Type (A,B,AVID)
        /// </summary>
        public const UInt64 ID_TAGTYPE_MASK     = 0xF000000000000000;  // (4 bit) AVID = 0010, B = 0000, A = 0001

        /// <summary>
        /// Full RFID Tag ID
        /// </summary>
        public const UInt64 ID_FULLTAGID_MASK   = 0xF00FFFFFFFFFFFFF;  // (56 bit) AAAA-AAAA AAAA-AAAA AAAA-AAAA AAAA-AAAA AAAA-BBBB BBBB-BBBB

        /// <summary>
        /// Internal lookup - Flag if animal present
        /// </summary>
        public const UInt64 LOOKUP_FPRESENT     = 0x0100000000000000;  // (4 bit) ---- Present

        public const UInt64 TYPE_B              = 0x0000000000000000;
        public const UInt64 TYPE_A              = 0x1000000000000000;
        public const UInt64 TYPE_AVID           = 0x2000000000000000;


        public enum           DisplayFormat      { HEX, DEC };

        /// <summary>
        /// Convert a ulong tag Id into a string 
        /// </summary>
        /// <param name="ATagValue">ulong tag id</param>
        /// <param name="AFormat">DisplayFormat.HEX or DisplayFormat.DEC</param>
        /// <returns>a tag ID string</returns>
        public static string DoTagIDToStr(UInt64 ATagValue, int AFormat) {
            UInt64 AnId;
            UInt64 ACountry;
            ushort ANationalCode;
            ushort ASpeciesCode;
            ushort AGroupCode;
            string Result = String.Empty;

            // A zero value always yields an empty string, as does an unknown tag type or an
            // AFormat outside DisplayFormat.
            if (ATagValue > 0) {
                if ((ATagValue & ID_TAGTYPE_MASK) == TYPE_A) {
                    AnId = ATagValue & ID_ID_MASK;
                    switch (AFormat) {
                        case (int)DisplayFormat.HEX:
                            // X10 gives exactly the ten hex digits of the 40-bit ID, zero-padded.
                            Result = AnId.ToString("X" + 10);
                            break;
                        case (int)DisplayFormat.DEC:
                            Result = "HEX ID ONLY";
                            break;
                    }
                } else if ((ATagValue & ID_TAGTYPE_MASK) == TYPE_B) {
                    AnId      = ATagValue & ID_ID_MASK;
                    // Shifting by 40 moves the 12-bit country field down, e.g. 0x0003840000000001
                    // gives country 0x384 (900) and ID 1.
                    ACountry  = (ATagValue & ID_COUNTRYCODE_MASK) >> 40;
                    switch (AFormat) {
                        case (int)DisplayFormat.HEX:
                            Result = ACountry.ToString("X" + 3) + "." + AnId.ToString("X" + 10);
                            break;
                        case (int)DisplayFormat.DEC:
                            // D12 pads to twelve digits; the 40-bit ID maximum 1099511627775 needs
                            // thirteen, so wider values simply print longer.
                            Result = ACountry.ToString("D" + 3) + "." + AnId.ToString("D" + 12);
                        break;
                    }
                } else if ((ATagValue & ID_TAGTYPE_MASK) == TYPE_AVID) {
                    // Each casted field keeps only 16 bits, so the fields come from bits 32-47,
                    // 16-31 and 0-15; ID_ID_MASK is not applied here.
                    ANationalCode = (ushort) (ATagValue >> 32);
                    ASpeciesCode  = (ushort) (ATagValue >> 16);
                    AGroupCode    = (ushort) ATagValue;
                    switch (AFormat) {
                        case (int)DisplayFormat.HEX:
                            Result = "DEC ID ONLY";
                            break;
                        case (int)DisplayFormat.DEC:
                            Result = "AVID" + "*" + ANationalCode.ToString("D3") + "*" + ASpeciesCode.ToString("D3") + "*" + AGroupCode.ToString("D3");
                        break;
                    }

                }
            }
            return Result;
        }
    }
}
