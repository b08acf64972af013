/*
 * Turns stored status-report records into display text and cell background colors for a
 * DataGridView, one cell at a time, and builds export rows using the same logic. ParseReportCell
 * is the entry point. A handful of fixed columns are formatted from plain row values. Every other
 * column expects a byte array whose first byte, and for some record types the next few bytes,
 * selects one of the ParseReportCell_* formatters. Each formatter maps the column either to a byte
 * offset or to a value kind and hands the work to tStatRepDisplayClass, adding a unit suffix only
 * when that helper's F_DisplayUnits flag is set. Columns a record does not carry are blanked on
 * the AppWorkspace grey, while exceptions escaping to ParseReportCell become a red "Error" cell.
 * The export methods filter columns with a per-reader-type bitmask and reuse ParseReportCell
 * through a synthetic formatting event, so exported text matches the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BioLogViewer
{
    /// <summary>
    /// Holds no state of its own apart from AStatRepDisplayClass. Every method reads and writes
    /// only the event args it is given, so cells can be formatted in any order and any number of
    /// times, as the grid requests during repaints.
    /// </summary>
    class StatRepManager
    {

        /// <summary>
        /// Shared display helper. Its instance methods format fixed-offset fields, and its
        /// F_DisplayUnits flag decides, in the methods here that build suffixes themselves, whether
        /// text such as "V", "%" or "C" is appended. The field is public, so the owner can change
        /// the flag between repaints.
        /// </summary>
        public tStatRepDisplayClass AStatRepDisplayClass;

        /// <summary>
        /// Creates the helper eagerly, so that every ParseReportCell_* method can dereference
        /// AStatRepDisplayClass without a null check.
        /// </summary>
        public StatRepManager()
        {
            // Must stay non-null. Every formatter below reads either F_DisplayUnits or an instance
            // helper from it without checking.
            AStatRepDisplayClass = new tStatRepDisplayClass();
        }

        /// <summary>
        /// Formatter for records whose type byte is 6. Three columns are read at fixed offsets 1, 3
        /// and 5. The instance helpers set both e.Value and the cell color themselves, so nothing
        /// here adds units. The same temperature helper serves air and water, distinguished only by
        /// offset.
        /// </summary>
        public void ParseReportCell_BioProbeValues( DataGridViewCellFormattingEventArgs e )
        {
            // The column index alone picks the field. Because the record bytes arrive in e.Value,
            // each helper overwrites that same property with display text.
            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.AirTemp: AStatRepDisplayClass.ParseStatRep_ProbeTemperature( e, 1 ); break;
                case (int)tStatRepColumn.Columns.WaterLevel: AStatRepDisplayClass.ParseStatRep_WaterLevelMeters( e, 3 ); break;
                case (int)tStatRepColumn.Columns.WaterTemp: AStatRepDisplayClass.ParseStatRep_ProbeTemperature( e, 5 ); break;
                default:
                    // Columns this record type does not carry are shown empty on AppWorkspace
                    // grey. The same placeholder is used throughout the file, so a user can tell
                    // "no such field" apart from a parsed zero.
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 47. The column is first mapped to a ValueType_BioProbeV2StatRep
        /// member plus a unit suffix. The static ParseStatRep_BioProbeV2StatRep then decodes the
        /// whole byte array for that member and returns the text, a color and a success flag.
        /// </summary>
        public void ParseReportCell_BioProbeV2StatRep( DataGridViewCellFormattingEventArgs e )
        {
            // Starts empty so that columns without a unit, such as StatRepMemCount and WaterLevel,
            // get no suffix.
            string LUnits = "";
            // Each case that breaks must assign this variable before the try below uses it. C#
            // definite assignment enforces that, which is why the default case returns instead of
            // breaking.
            tStatRepDisplayClass.ValueType_BioProbeV2StatRep LValueType;

            switch (e.ColumnIndex)
            {
                // InputVoltage and the two temperature columns carry units ("V" and "C"),
                // StatRepMemUsage carries "%", and the count and water-level columns carry none.
                case (int)tStatRepColumn.Columns.InputVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.InputVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.StatRepMemUsage;
                        LUnits = "%";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemCount:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.StatRepMemCount;
                        LUnits = "";
                        break;
                    }
                case (int)tStatRepColumn.Columns.AirTemp:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.AirTemp;
                        LUnits = "C";
                        break;
                    }
                case (int)tStatRepColumn.Columns.WaterLevel:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.WaterLevel;
                        LUnits = "";
                        break;
                    }
                case (int)tStatRepColumn.Columns.WaterTemp:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV2StatRep.WaterTemp;
                        LUnits = "C";
                        break;
                    }
                // Return rather than break. Breaking would reach the parse call with LValueType
                // unassigned, which the compiler rejects, and an unmapped column has nothing to
                // decode anyway.
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            // The cast of e.Value to byte[] sits inside this try. A non-array value or a parser
            // exception therefore ends in the grey blank below, not in the red Error that
            // ParseReportCell's own catch would show.
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // The suffix is added only when the parser reports success and F_DisplayUnits is
                // on. For example, a parsed "12.4" in the InputVoltage column becomes "12.4V". A
                // failed parse, or units off, shows LStrValue alone. LDisplayValue is an out
                // argument the signature requires and is not read here.
                if (tStatRepDisplayClass.ParseStatRep_BioProbeV2StatRep( (byte[])e.Value, LValueType,out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                // The color comes from the parser in both the success and the failure case, so
                // highlighting of out-of-range or invalid values is decided entirely by the static
                // parser.
                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                // This fallback matches the unmapped-column placeholder, so a decoding exception
                // looks like an empty cell rather than an error.
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 69. It follows the same map-then-decode flow as the V2 formatter,
        /// adding BatteryVoltage, TagMemUsage and TagMemCount columns. The units follow the same
        /// pattern: volts for the two voltages, "%" for both memory-usage columns, "C" for the
        /// temperatures.
        /// </summary>
        public void ParseReportCell_BioProbeV3StatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_BioProbeV3StatRep LValueType;

            // Nine columns are mapped. Every other column index leaves through the default case
            // before the parser is called.
            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.InputVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.InputVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.BatteryVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.BatteryVoltage;
                        LUnits = "V";
                        break;
                    }
                // TagMemUsage and StatRepMemUsage both append "%", while their paired count
                // columns stay unitless.
                case (int)tStatRepColumn.Columns.TagMemUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.TagMemUsage;
                        LUnits = "%";
                        break;
                    }
                case (int)tStatRepColumn.Columns.TagMemCount:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.TagMemCount;
                        LUnits = "";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.StatRepMemUsage;
                        LUnits = "%";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemCount:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.StatRepMemCount;
                        LUnits = "";
                        break;
                    }
                case (int)tStatRepColumn.Columns.AirTemp:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.AirTemp;
                        LUnits = "C";
                        break;
                    }
                case (int)tStatRepColumn.Columns.WaterLevel:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.WaterLevel;
                        LUnits = "";
                        break;
                    }
                case (int)tStatRepColumn.Columns.WaterTemp:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3StatRep.WaterTemp;
                        LUnits = "C";
                        break;
                    }
                // Returns for the same definite-assignment reason as in the V2 formatter.
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // Units are appended only on a successful parse with F_DisplayUnits on, and the
                // color is applied in either case.
                if (tStatRepDisplayClass.ParseStatRep_BioProbeV3StatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 71. Here the column names and the value kinds differ: Exciter
        /// shows ExciterVoltage, MemoryUsage shows MemoryUsed, TagMemCount shows StoredTagsCount,
        /// Sequence shows AntennaSequence and Temperature shows SystemTemperature.
        /// </summary>
        public void ParseReportCell_BioProbeV3MUXReaderStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep LValueType;

            switch (e.ColumnIndex)
            {
                // ExciterVoltage is the only "V" value in this formatter.
                case (int)tStatRepColumn.Columns.Exciter:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.ExciterVoltage;
                        LUnits = "V";
                        break;
                    }
                    case (int)tStatRepColumn.Columns.MemoryUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.MemoryUsed;
                        LUnits = "%";
                        break;
                    }
                    case (int)tStatRepColumn.Columns.TagMemCount:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.StoredTagsCount;
                        LUnits = "";
                        break;
                    }
                    // AntennaSequence gets no suffix, so the parser's text is shown as is.
                    case (int)tStatRepColumn.Columns.Sequence:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.AntennaSequence;
                        LUnits = "";
                        break;
                    }
                    // The BatteryVoltage column shows the LithiumBattery value kind and gets no
                    // unit suffix, unlike the BatteryVoltage column of the V3 formatter, which
                    // appends "V".
                    case (int)tStatRepColumn.Columns.BatteryVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.LithiumBattery;
                        LUnits = "";
                        break;
                    }
                    case (int)tStatRepColumn.Columns.Temperature:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXReaderStatRep.SystemTemperature;
                        LUnits = "C";
                        break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            // The cast and parse are guarded exactly as in the other value-kind formatters. Any
            // exception gives the grey blank.
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // The static MUX reader parser receives the full record array and decides by value
                // kind which bytes to decode.
                if (tStatRepDisplayClass.ParseStatRep_BioProbeV3MUXReaderStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Handles only two columns. It is reached from the type-61 branch of ParseReportCell when
        /// bytes 1 to 3 are 3, 2, 1 and byte 5 is zero.
        /// </summary>
        public void ParseReportCell_ASR650ReaderStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_ASR650ReaderStatRep LValueType;

            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.InputVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650ReaderStatRep.InputVoltage;
                        LUnits = "V";
                        break;
                    }
                // No LUnits assignment is made here, so ActiveAntennas keeps the empty initial
                // suffix even when units are on.
                case (int)tStatRepColumn.Columns.Sequence:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650ReaderStatRep.ActiveAntennas;
                        break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            // An exception from the cast or the parser gives the grey blank instead of reaching
            // ParseReportCell's red Error.
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // Only InputVoltage can ever carry a suffix in this formatter.
                if (tStatRepDisplayClass.ParseStatRep_ASR650ReaderStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached when a type-61 record starting 3, 2, 1 has byte 5 between 1 and 16. Only
        /// SignalLevel and AntennaVoltage get units. AntennaID, TuningStatus, Caps and
        /// RelativePhase show the parser's text unchanged.
        /// </summary>
        public void ParseReportCell_ASR650AntennaStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_ASR650AntennaStatRep LValueType;

            switch (e.ColumnIndex)
            {
                // Cases without an LUnits assignment rely on its empty initial value.
                case (int)tStatRepColumn.Columns.AntennaID:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.AntennaID;
                        break;
                    }
                case (int)tStatRepColumn.Columns.TuningStatus:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.TuningStatus;
                        break;
                    }
                // The SignalLevelPercent column gets an "mV" suffix here, not "%". The column
                // itself is shared with other record types that show a percentage in it.
                case (int)tStatRepColumn.Columns.SignalLevelPercent:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.SignalLevel;
                        LUnits = "mV";
                        break;
                    }
                case (int)tStatRepColumn.Columns.Capacitors:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.Caps;
                        break;
                    }
                case (int)tStatRepColumn.Columns.Phase:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.RelativePhase;
                        break;
                    }
                // The Exciter column is filled from the AntennaVoltage value kind, with a "V"
                // suffix.
                case (int)tStatRepColumn.Columns.Exciter:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_ASR650AntennaStatRep.AntennaVoltage;
                        LUnits = "V";
                        break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // The parse result and F_DisplayUnits together decide whether "mV" or "V" is
                // appended. Other columns get an empty suffix in either case.
                if (tStatRepDisplayClass.ParseStatRep_ASR650AntennaStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached when a type-61 record has bytes 1 to 3 equal to 3, 4, 1. Only two columns are
        /// shown, both voltages.
        /// </summary>
        public void ParseReportCell_AleisReaderStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_AleisReaderStatRep LValueType;

            switch (e.ColumnIndex)
            {
                // The InputVoltage column is filled from the BatteryVoltage value kind, and the
                // Exciter column from AntennaVoltage. Both append "V" when units are on.
                case (int)tStatRepColumn.Columns.InputVoltage:
                {
                    LValueType = tStatRepDisplayClass.ValueType_AleisReaderStatRep.BatteryVoltage;
                    LUnits = "V";
                    break;
                }
                case (int)tStatRepColumn.Columns.Exciter:
                {
                    LValueType = tStatRepDisplayClass.ValueType_AleisReaderStatRep.AntennaVoltage;
                    LUnits = "V";
                    break;
                }
                default:
                {
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    return;
                }
            }
            // Cast and parser failures become the grey blank, as in the other value-kind
            // formatters.
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                if (tStatRepDisplayClass.ParseStatRep_AleisReaderStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type-61 records whose bytes 1 to 3 are 4, 0, 1. It covers two voltages,
        /// memory usage, report count, and an analog-port value that is shown in the AirTemp
        /// column.
        /// </summary>
        public void ParseReportCell_BioProbeHydraLabT2314StatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep LValueType;

            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.InputVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep.InputVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.BatteryVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep.BatteryVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep.StatRepMemUsage;
                        LUnits = "%";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemCount:
                    {
                        // The StatRepMemCount column maps to the StatRepsCount value kind, shown
                        // without units.
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep.StatRepsCount;
                        LUnits = "";
                        break;
                    }
                // The AirTemp column is populated only when byte 14 of the record equals 1. Any
                // other value blanks the cell before the parser is ever called.
                case (int)tStatRepColumn.Columns.AirTemp:
                    {
                        // This index is read outside the method's try. A record of 14 bytes or
                        // fewer throws here, and when called from ParseReportCell that exception
                        // ends in the red Error cell instead of the grey blank.
                        if ( ((byte[])e.Value)[14] == 1)
                        {
                            // The AnalogPortSensorValue kind is displayed with a "C" suffix in
                            // this column.
                            LValueType = tStatRepDisplayClass.ValueType_BioProbeHydraLabT2314StatRep.AnalogPortSensorValue;
                            LUnits = "C";
                        }
                        else
                        {
                            e.Value = string.Empty;
                            e.CellStyle.BackColor = SystemColors.AppWorkspace;
                            return;
                        }
                            // Reached only from the byte-14-equals-1 branch, because the else
                            // branch has already returned.
                            break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // Decoding is left entirely to the static parser, which is given the value kind
                // chosen above.
                if (tStatRepDisplayClass.ParseStatRep_BioProbeHydraLabT2314StatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type-61 records whose bytes 1 to 3 are 4, 0, 2. Four columns are shown:
        /// input and battery voltage in "V", memory usage in "%", and a unitless report count.
        /// </summary>
        public void ParseReportCell_BioProbePR36XWTStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_BioProbePR36XWTStatRep LValueType;

            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.InputVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbePR36XWTStatRep.InputVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.BatteryVoltage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbePR36XWTStatRep.BatteryVoltage;
                        LUnits = "V";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemUsage:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbePR36XWTStatRep.StatRepMemUsage;
                        LUnits = "%";
                        break;
                    }
                case (int)tStatRepColumn.Columns.StatRepMemCount:
                    {
                        // StatRepMemCount displays the StatRepsCount value kind, as in the
                        // HydraLab formatter.
                        LValueType = tStatRepDisplayClass.ValueType_BioProbePR36XWTStatRep.StatRepsCount;
                        LUnits = "";
                        break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            // Any cast or parser exception blanks the cell in grey.
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                if (tStatRepDisplayClass.ParseStatRep_BioProbePR36XWTStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 72. It maps six columns to antenna value kinds, and the static MUX
        /// antenna parser decodes each one from the whole record.
        /// </summary>
        public void ParseReportCell_BioProbeV3MUXAntennaStatRep( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep LValueType;

            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.AntennaID:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntennaID;
                        LUnits = "";
                        break;
                    }
                    // AntennaCurrent is the only ampere value, with suffix "A".
                    case (int)tStatRepColumn.Columns.AntennaCurrent:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntennaCurrent;
                        LUnits = "A";
                        break;
                    }
                    // The AnalogPort1 column shows the AntennaNoise value kind with a "%" suffix.
                    case (int)tStatRepColumn.Columns.AnalogPort1:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntennaNoise;
                        LUnits = "%";
                        break;
                    }
                    // The Tuned column shows AntennaPresence, and the Capacitors column below
                    // shows AntPresentCapacitorsSetting. Both are unitless.
                    case (int)tStatRepColumn.Columns.Tuned:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntennaPresence;
                        LUnits = "";
                        break;
                    }
                    case (int)tStatRepColumn.Columns.Phase:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntennaRelativePhase;
                        LUnits = "";
                        break;
                    }
                    case (int)tStatRepColumn.Columns.Capacitors:
                    {
                        LValueType = tStatRepDisplayClass.ValueType_BioProbeV3MUXAntennaStatRep.AntPresentCapacitorsSetting;
                        LUnits = "";
                        break;
                    }
                default:
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        return;
                    }
            }
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // The suffix follows the usual rule: a successful parse and F_DisplayUnits
                // together.
                if (tStatRepDisplayClass.ParseStatRep_BioProbeV3MUXAntennaStatRep( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 17. Each column calls an instance helper with a fixed byte offset
        /// into the record, and the helpers set e.Value and the color directly. No try wraps these
        /// calls, so, reached through ParseReportCell, any exception a helper throws becomes the
        /// red Error cell.
        /// </summary>
        public void ParseReportCell_2020( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // Offsets advance by 4 after each DWord field, by 2 after each word field and by 1
                // after each byte field. For example, the DWords at 4 and 8 are followed by
                // TagUsage at 12, the temperature word at 13 is followed by BatteryVoltage at 15,
                // and the word at 19 is followed by the signed word at 21.
                case (int)tStatRepColumn.Columns.OperationMode: AStatRepDisplayClass.ParseStatRep_ReaderMode_2020( e, 2 ); break;
                case (int)tStatRepColumn.Columns.SyncInput: AStatRepDisplayClass.ParseStatRep_SyncInput( e, 3 ); break;
                case (int)tStatRepColumn.Columns.TagCount: AStatRepDisplayClass.ParseStatRep_DWord( e, 4, "" ); break;
                case (int)tStatRepColumn.Columns.TagMemCount: AStatRepDisplayClass.ParseStatRep_DWord( e, 8, "" ); break;
                case (int)tStatRepColumn.Columns.TagMemUsage: AStatRepDisplayClass.ParseStatRep_TagUsage( e, 12 ); break;
                case (int)tStatRepColumn.Columns.Temperature: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 13, "C" ); break;
                // Three single-byte voltages and one current sit at consecutive offsets 15 to 18,
                // each passed its own unit suffix.
                case (int)tStatRepColumn.Columns.BatteryVoltage: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 15, "V" ); break;
                case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 16, "V" ); break;
                case (int)tStatRepColumn.Columns.Exciter: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 17, "V" ); break;
                case (int)tStatRepColumn.Columns.AntennaCurrent: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 18, "A" ); break;
                case (int)tStatRepColumn.Columns.Capacitors: AStatRepDisplayClass.ParseStatRep_Word( e, 19, "" ); break;
                case (int)tStatRepColumn.Columns.Phase: AStatRepDisplayClass.ParseStatRep_SignedWord( e, 21, "" ); break;
                case (int)tStatRepColumn.Columns.SignalLevelPercent: AStatRepDisplayClass.ParseStatRep_Byte( e, 23, "%" ); break;
                // Five alarm bytes sit at consecutive offsets 24 to 28, one per alarm column.
                case (int)tStatRepColumn.Columns.Alarm1: AStatRepDisplayClass.ParseStatRep_Alarm_2020( e, 24 ); break;
                case (int)tStatRepColumn.Columns.Alarm2: AStatRepDisplayClass.ParseStatRep_Alarm_2020( e, 25 ); break;
                case (int)tStatRepColumn.Columns.Alarm3: AStatRepDisplayClass.ParseStatRep_Alarm_2020( e, 26 ); break;
                case (int)tStatRepColumn.Columns.Alarm4: AStatRepDisplayClass.ParseStatRep_Alarm_2020( e, 27 ); break;
                case (int)tStatRepColumn.Columns.Alarm5: AStatRepDisplayClass.ParseStatRep_Alarm_2020( e, 28 ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 41. Its byte offsets are identical to ParseReportCell_2020, and
        /// only the operation-mode and alarm helpers differ, so a layout change has to be made in
        /// both methods.
        /// </summary>
        public void ParseReportCell_FS2020V13( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // Uses the FS2020V13 mode helper at offset 2. The remaining fields up to offset 23
                // use the same helpers as the 2020 layout.
                case (int)tStatRepColumn.Columns.OperationMode: AStatRepDisplayClass.ParseStatRep_ReaderMode_FS2020V13( e, 2 ); break;
                case (int)tStatRepColumn.Columns.SyncInput: AStatRepDisplayClass.ParseStatRep_SyncInput( e, 3 ); break;
                case (int)tStatRepColumn.Columns.TagCount: AStatRepDisplayClass.ParseStatRep_DWord( e, 4, "" ); break;
                case (int)tStatRepColumn.Columns.TagMemCount: AStatRepDisplayClass.ParseStatRep_DWord( e, 8, "" ); break;
                case (int)tStatRepColumn.Columns.TagMemUsage: AStatRepDisplayClass.ParseStatRep_TagUsage( e, 12 ); break;
                case (int)tStatRepColumn.Columns.Temperature: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 13, "C" ); break;
                case (int)tStatRepColumn.Columns.BatteryVoltage: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 15, "V" ); break;
                case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 16, "V" ); break;
                case (int)tStatRepColumn.Columns.Exciter: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 17, "V" ); break;
                case (int)tStatRepColumn.Columns.AntennaCurrent: AStatRepDisplayClass.ParseStatRep_Point1Byte( e, 18, "A" ); break;
                case (int)tStatRepColumn.Columns.Capacitors: AStatRepDisplayClass.ParseStatRep_Word( e, 19, "" ); break;
                case (int)tStatRepColumn.Columns.Phase: AStatRepDisplayClass.ParseStatRep_SignedWord( e, 21, "" ); break;
                case (int)tStatRepColumn.Columns.SignalLevelPercent: AStatRepDisplayClass.ParseStatRep_Byte( e, 23, "%" ); break;
                // The alarm bytes are again at 24 to 28, decoded by the FS2020V13-specific alarm
                // helper.
                case (int)tStatRepColumn.Columns.Alarm1: AStatRepDisplayClass.ParseStatRep_Alarm_FS2020V13( e, 24 ); break;
                case (int)tStatRepColumn.Columns.Alarm2: AStatRepDisplayClass.ParseStatRep_Alarm_FS2020V13( e, 25 ); break;
                case (int)tStatRepColumn.Columns.Alarm3: AStatRepDisplayClass.ParseStatRep_Alarm_FS2020V13( e, 26 ); break;
                case (int)tStatRepColumn.Columns.Alarm4: AStatRepDisplayClass.ParseStatRep_Alarm_FS2020V13( e, 27 ); break;
                case (int)tStatRepColumn.Columns.Alarm5: AStatRepDisplayClass.ParseStatRep_Alarm_FS2020V13( e, 28 ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 19. The fields start at offset 1, with three mode bytes and a
        /// sync-input byte at 1 to 4 before the measurements.
        /// </summary>
        public void ParseReportCell_ACN( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.OperationMode: AStatRepDisplayClass.ParseStatRep_ReaderMode_ACN( e, 1 ); break;
                case (int)tStatRepColumn.Columns.NetworkMode: AStatRepDisplayClass.ParseStatRep_NetworkMode_ACN( e, 2 ); break;
                case (int)tStatRepColumn.Columns.SyncMode: AStatRepDisplayClass.ParseStatRep_SyncMode_ACN( e, 3 ); break;
                case (int)tStatRepColumn.Columns.SyncInput: AStatRepDisplayClass.ParseStatRep_SyncInput( e, 4 ); break;
                // ExciterLevel is a unitless byte, while the Exciter column below shows a voltage
                // word at offset 14.
                case (int)tStatRepColumn.Columns.ExciterLevel: AStatRepDisplayClass.ParseStatRep_Byte( e, 5, "" ); break;
                case (int)tStatRepColumn.Columns.Phase: AStatRepDisplayClass.ParseStatRep_SignedWord( e, 6, "" ); break;
                case (int)tStatRepColumn.Columns.Capacitors: AStatRepDisplayClass.ParseStatRep_Word( e, 8, "" ); break;
                case (int)tStatRepColumn.Columns.TagMemUsage: AStatRepDisplayClass.ParseStatRep_Byte( e, 10, "%" ); break;
                case (int)tStatRepColumn.Columns.StatRepMemUsage: AStatRepDisplayClass.ParseStatRep_Byte( e, 11, "%" ); break;
                // InputVoltage, Exciter and AntennaCurrent are Point1Word fields at 12, 14 and 16,
                // two bytes apart.
                case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 12, "V" ); break;
                case (int)tStatRepColumn.Columns.Exciter: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 14, "V" ); break;
                case (int)tStatRepColumn.Columns.AntennaCurrent: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 16, "A" ); break;
                // SignalLevel at 18 is followed by RefCap at 20, so no column here is given offset
                // 19.
                case (int)tStatRepColumn.Columns.SignalLevelPercent: AStatRepDisplayClass.ParseStatRep_Byte( e, 18, "%" ); break;
                case (int)tStatRepColumn.Columns.RefCap: AStatRepDisplayClass.ParseStatRep_Word( e, 20, "" ); break;
                case (int)tStatRepColumn.Columns.Temperature: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 22, "C" ); break;
                // The ACN alarm helper reads one byte per alarm, at offsets 24 to 28.
                case (int)tStatRepColumn.Columns.Alarm1: AStatRepDisplayClass.ParseStatRep_Alarm_ACN( e, 24 ); break;
                case (int)tStatRepColumn.Columns.Alarm2: AStatRepDisplayClass.ParseStatRep_Alarm_ACN( e, 25 ); break;
                case (int)tStatRepColumn.Columns.Alarm3: AStatRepDisplayClass.ParseStatRep_Alarm_ACN( e, 26 ); break;
                case (int)tStatRepColumn.Columns.Alarm4: AStatRepDisplayClass.ParseStatRep_Alarm_ACN( e, 27 ); break;
                case (int)tStatRepColumn.Columns.Alarm5: AStatRepDisplayClass.ParseStatRep_Alarm_ACN( e, 28 ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 46. Unlike ParseReportCell_ACN, no offsets appear here. The static
        /// ParseStatRep_ACNPacked receives the whole array and an IS1001 value kind, and the column
        /// only chooses the kind and the suffix.
        /// </summary>
        public void ParseReportCell_ACNPacked( DataGridViewCellFormattingEventArgs e )
        {
            string LUnits = "";
            tStatRepDisplayClass.ValueType_IS1001 LValueType;

            switch (e.ColumnIndex)
            {
                // The mode, sync and alarm kinds have no units. Only memory usage, voltages,
                // current, signal level and temperature get suffixes.
                case (int)tStatRepColumn.Columns.OperationMode: LValueType = tStatRepDisplayClass.ValueType_IS1001.OperationMode; break;
                case (int)tStatRepColumn.Columns.NetworkMode: LValueType = tStatRepDisplayClass.ValueType_IS1001.NetworkMode; break;
                case (int)tStatRepColumn.Columns.SyncMode: LValueType = tStatRepDisplayClass.ValueType_IS1001.SyncMode; break;
                    case (int)tStatRepColumn.Columns.SyncInput: LValueType = tStatRepDisplayClass.ValueType_IS1001.SyncInputPresent; break;
                    case (int)tStatRepColumn.Columns.ExciterLevel: LValueType = tStatRepDisplayClass.ValueType_IS1001.ExciterLevel; break;
                    case (int)tStatRepColumn.Columns.Phase: LValueType = tStatRepDisplayClass.ValueType_IS1001.RelativePhase; break;
                    case (int)tStatRepColumn.Columns.Capacitors: LValueType = tStatRepDisplayClass.ValueType_IS1001.Capacitors; break;
                    case (int)tStatRepColumn.Columns.TagMemUsage: LValueType = tStatRepDisplayClass.ValueType_IS1001.TagMemUsage; LUnits = "%"; break;
                    case (int)tStatRepColumn.Columns.StatRepMemUsage: LValueType = tStatRepDisplayClass.ValueType_IS1001.StatRepMemUsage; LUnits = "%"; break;
                    case (int)tStatRepColumn.Columns.InputVoltage: LValueType = tStatRepDisplayClass.ValueType_IS1001.InputVoltage; LUnits = "V"; break;
                    case (int)tStatRepColumn.Columns.Exciter: LValueType = tStatRepDisplayClass.ValueType_IS1001.ExciterVoltage; LUnits = "V"; break;
                case (int)tStatRepColumn.Columns.AntennaCurrent: LValueType = tStatRepDisplayClass.ValueType_IS1001.AntennaCurrent; LUnits = "A"; break;
                case (int)tStatRepColumn.Columns.SignalLevelPercent: LValueType = tStatRepDisplayClass.ValueType_IS1001.SignalLevel; LUnits = "%"; break;
                // The RefCap column is filled from the IS1001 Phase kind, while the Phase column
                // above uses RelativePhase.
                case (int)tStatRepColumn.Columns.RefCap: LValueType = tStatRepDisplayClass.ValueType_IS1001.Phase; break;
                case (int)tStatRepColumn.Columns.Temperature: LValueType = tStatRepDisplayClass.ValueType_IS1001.Temperature; LUnits = "C"; break;
                    case (int)tStatRepColumn.Columns.Alarm1: LValueType = tStatRepDisplayClass.ValueType_IS1001.Alarm1; break;
                    case (int)tStatRepColumn.Columns.Alarm2: LValueType = tStatRepDisplayClass.ValueType_IS1001.Alarm2; break;
                    case (int)tStatRepColumn.Columns.Alarm3: LValueType = tStatRepDisplayClass.ValueType_IS1001.Alarm3; break;
                    case (int)tStatRepColumn.Columns.Alarm4: LValueType = tStatRepDisplayClass.ValueType_IS1001.Alarm4; break;
                    case (int)tStatRepColumn.Columns.Alarm5: LValueType = tStatRepDisplayClass.ValueType_IS1001.Alarm5; break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    // Returns for the same definite-assignment reason as the other value-kind
                    // formatters.
                    return;
            }
            try
            {
                decimal LDisplayValue;
                string LStrValue;
                Color LBackColor;
                // The color is always taken from the parser output, while the suffix depends on
                // success and F_DisplayUnits.
                if (tStatRepDisplayClass.ParseStatRep_ACNPacked( (byte[])e.Value, LValueType, out LDisplayValue, out LStrValue, out LBackColor ) && AStatRepDisplayClass.F_DisplayUnits)
                    e.Value = LStrValue + LUnits;
                else
                    e.Value = LStrValue;

                e.CellStyle.BackColor = LBackColor;
            }
            catch
            {
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 24 when byte 1 is 0. It mixes a fixed label with offset-based
        /// helpers and uses the MTS alarm helper.
        /// </summary>
        public void ParseReportCell_MC( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // The AntennaID column shows the fixed text "MC" on the normal window color
                // instead of decoding any bytes.
                case (int)tStatRepColumn.Columns.AntennaID:
                    e.Value = "MC";
                    e.CellStyle.BackColor = SystemColors.Window;
                break;
                case (int)tStatRepColumn.Columns.OperationMode: AStatRepDisplayClass.ParseStatRep_ReaderMode_MC( e, 2 ); break;
                case (int)tStatRepColumn.Columns.MemoryUsage: AStatRepDisplayClass.ParseStatRep_Byte( e, 3, "%" ); break;
                // Input and battery voltages are Point1Word fields two bytes apart, at 4 and 6,
                // followed by a DWord tag count at 8.
                case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 4, "V" ); break;
                case (int)tStatRepColumn.Columns.BatteryVoltage: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 6, "V" ); break;
                case (int)tStatRepColumn.Columns.TagCount: AStatRepDisplayClass.ParseStatRep_DWord( e, 8, "" ); break;
                case (int)tStatRepColumn.Columns.Temperature: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 12, "C" ); break;
                // Sequence is read at 14 and the alarms start at 26, so no column here uses
                // offsets 15 to 25.
                case (int)tStatRepColumn.Columns.Sequence: AStatRepDisplayClass.ParseStatRep_Sequence( e, 14 ); break;
                case (int)tStatRepColumn.Columns.Alarm1: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 26 ); break;
                case (int)tStatRepColumn.Columns.Alarm2: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 27 ); break;
                case (int)tStatRepColumn.Columns.Alarm3: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 28 ); break;
                case (int)tStatRepColumn.Columns.Alarm4: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 29 ); break;
                case (int)tStatRepColumn.Columns.Alarm5: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 30 ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 24 when byte 1 is 1 to 12. Byte 2 gates most columns: only
        /// AntennaID, Tuned and the five alarms are always shown.
        /// </summary>
        public void ParseReportCell_Node( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // Remember that header pos is 0 for all gen2 data so we start at 1 where the address starts
                case (int)tStatRepColumn.Columns.AntennaID: AStatRepDisplayClass.ParseStatRep_ByteHex( e, 1, "" ); break;
                // The byte shown as Tuned is the same byte 2 that the default branch tests before
                // showing any measurement.
                case (int)tStatRepColumn.Columns.Tuned: AStatRepDisplayClass.ParseStatRep_YesNo( e, 2 ); break;
                // The alarms sit at 19 to 23, directly after the last measurement field,
                // Temperature at 17.
                case (int)tStatRepColumn.Columns.Alarm1: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 19 ); break;
                case (int)tStatRepColumn.Columns.Alarm2: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 20 ); break;
                case (int)tStatRepColumn.Columns.Alarm3: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 21 ); break;
                case (int)tStatRepColumn.Columns.Alarm4: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 22 ); break;
                case (int)tStatRepColumn.Columns.Alarm5: AStatRepDisplayClass.ParseStatRep_Alarm_MTS( e, 23 ); break;
                default: // All but the first 3 are illegal to be displayed when a node reports that it is not tuned successfully
                    // Only the value 1 unlocks the measurement columns. For example, a record with
                    // byte 2 = 0 shows ID, Tuned and alarms, and every other column turns grey.
                    if (((byte[])e.Value)[2] == 1)
                    {
                        // Dispatches again on the same column index. Columns matched neither here
                        // nor in the outer switch end grey.
                        switch (e.ColumnIndex)
                        {
                            case (int)tStatRepColumn.Columns.TuningStatus: AStatRepDisplayClass.ParseStatRep_TuneState_Node( e, 3 ); break;
                            case (int)tStatRepColumn.Columns.DynamicTuning: AStatRepDisplayClass.ParseStatRep_DynTun( e, 4 ); break;
                            case (int)tStatRepColumn.Columns.ExciterLevel: AStatRepDisplayClass.ParseStatRep_Byte( e, 5, "" ); break;
                            // AntennaCurrent, Exciter and InputVoltage are Point1Word fields at 6,
                            // 13 and 15.
                            case (int)tStatRepColumn.Columns.AntennaCurrent: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 6, "A" ); break;
                            case (int)tStatRepColumn.Columns.SignalLevelPercent: AStatRepDisplayClass.ParseStatRep_Byte( e, 8, "%" ); break;
                            case (int)tStatRepColumn.Columns.Capacitors: AStatRepDisplayClass.ParseStatRep_Word( e, 9, "" ); break;
                            // Phase uses the XSignedWord helper here, whereas the 2020 and ACN
                            // layouts use SignedWord.
                            case (int)tStatRepColumn.Columns.Phase: AStatRepDisplayClass.ParseStatRep_XSignedWord( e, 11, "" ); break;
                            case (int)tStatRepColumn.Columns.Exciter: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 13, "V" ); break;
                            case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Point1Word( e, 15, "V" ); break;
                            case (int)tStatRepColumn.Columns.Temperature: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 17, "C" ); break;
                            default:
                                e.Value = string.Empty;
                                e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                break;
                        }
                    }
                    else
                    {
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    }
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 34. The record is ASCII text rather than binary: the whole array,
        /// including its leading type byte, is decoded and split on commas and spaces, and each
        /// column picks a token by index.
        /// </summary>
        public void ParseReportCell_FS1001MShortStatRep( DataGridViewCellFormattingEventArgs e )
        {
            // Split keeps empty tokens, so a comma followed by a space produces an empty entry.
            // For example, "a, b" splits into "a", "", "b", which is three tokens. The expected
            // count of 26 includes such empty entries.
            string[] LValues = System.Text.Encoding.ASCII.GetString((byte[])e.Value).Split(new char[]{',', ' '});

            // Any other token count blanks every column of the record, so a malformed line never
            // shifts fields into the wrong columns.
            if (LValues.Length == 26)
            {
                switch (e.ColumnIndex)
                {
                    case (int)tStatRepColumn.Columns.MemoryUsage:
                        {
                            // Values are copied as text without being parsed, and "%" is appended
                            // to whatever token arrived.
                            e.Value = LValues[4];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.TagMemCount:
                        {
                            // Token 5 is shown raw with no suffix and on the normal window color.
                            e.Value = LValues[5];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.BatteryVoltage:
                        {
                            // Only the exact token "0" counts as Ok. Anything else, including an
                            // empty token, shows Low on pink.
                            if (LValues[3].Equals("0"))
                            { e.Value = "Ok"; e.CellStyle.BackColor = SystemColors.Window; }
                            else
                            { e.Value = "Low"; e.CellStyle.BackColor = Color.Pink; }
                            break;
                        }
                    case (int)tStatRepColumn.Columns.Temperature:
                        {
                            // Token 1 is the temperature text, with "C" appended only when units
                            // are on.
                            e.Value = LValues[1];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "C";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.Exciter:
                        {
                            // The Exciter column (token 2) and columns C01 to C06 (tokens 6 to 11)
                            // go through helpers that take the token string rather than a byte
                            // offset. Those helpers set the value and the color.
                            AStatRepDisplayClass.ParseStatRep_ExVoltage_FS1001M( e, LValues[2] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C01:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[6] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C02:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[7] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C03:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[8] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C04:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[9] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C05:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[10] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C06:
                        {
                            AStatRepDisplayClass.ParseStatRep_AntCurrent_FS1001M( e, LValues[11] );
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C07:
                        {
                            // C07 to C12 show tokens 12 to 17 raw with no suffix. C13 to C18 show
                            // tokens 18 to 23 with "%" when units are on. Tokens 0, 24 and 25 are
                            // not shown in any column.
                            e.Value = LValues[12];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C08:
                        {
                            e.Value = LValues[13];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C09:
                        {
                            e.Value = LValues[14];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C10:
                        {
                            e.Value = LValues[15];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C11:
                        {
                            e.Value = LValues[16];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C12:
                        {
                            e.Value = LValues[17];
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    // The percent columns follow the same pattern: the token is copied, then a
                    // suffix is appended only under F_DisplayUnits.
                    case (int)tStatRepColumn.Columns.C13:
                        {
                            e.Value = LValues[18];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C14:
                        {
                            e.Value = LValues[19];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C15:
                        {
                            e.Value = LValues[20];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C16:
                        {
                            e.Value = LValues[21];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C17:
                        {
                            e.Value = LValues[22];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                    case (int)tStatRepColumn.Columns.C18:
                        {
                            e.Value = LValues[23];
                            if (AStatRepDisplayClass.F_DisplayUnits)
                                e.Value = e.Value.ToString() + "%";
                            e.CellStyle.BackColor = SystemColors.Window;
                            break;
                        }
                        default: // All Unhandled columns
                        // Unhandled columns use the grey blank even when the token count is valid.
                        e.Value = string.Empty;
                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        break;
                }
            }
            else
            {
                // The grey blank is the result of a wrong token count, whatever the column.
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 36. Like the M variant it is ASCII text, but exactly nine tokens
        /// are expected. Here F_DisplayUnits selects the source of the text: with units on the raw
        /// token is shown as received, with units off the token goes through
        /// tUtils.DoGetDecimalStringFromString.
        /// </summary>
        public void ParseReportCell_FS1001AShortStatRep( DataGridViewCellFormattingEventArgs e )
        {
            // The first token starts with the decoded type byte, because the whole array is
            // decoded. That is why token 0 is trimmed before its comparisons below.
            string[] LValues = System.Text.Encoding.ASCII.GetString((byte[])e.Value).Split(new char[]{ ',' , ' '});

            // Exactly one leading character is dropped, and only when the token is longer than one
            // character. For example, a token "Xon" becomes "on", while a one-character token is
            // kept as is.
            if (LValues.Length == 9)
            {
                // Remove the leading $ in the "$Moving State" Field
                if (LValues[0].Length>1)
                    LValues[0] = LValues[0].Substring(1, LValues[0].Length - 1);

                switch (e.ColumnIndex)
                {
                    // Token 7 is compared case-insensitively, so "YES" shows Yes. Anything other
                    // than yes or no shows N/A on pink.
                    case (int)tStatRepColumn.Columns.SyncInput:
                    {
                        if (LValues[7].ToLower().Equals("yes"))
                        { e.Value = "Yes"; e.CellStyle.BackColor = SystemColors.Window; }
                        else if (LValues[7].ToLower().Equals("no"))
                        { e.Value = "No"; e.CellStyle.BackColor = SystemColors.Window; }
                        else
                        { e.Value = "N/A"; e.CellStyle.BackColor = Color.Pink; }
                        break;
                    }
                case (int)tStatRepColumn.Columns.OperationMode:
                    {
                        // After trimming, on is shown as Scan and off as Standby, in any letter
                        // case. Other text shows N/A on pink.
                        if (LValues[0].ToLower().Equals("on"))
                        { e.Value = "Scan"; e.CellStyle.BackColor = SystemColors.Window; }
                        else if (LValues[0].ToLower().Equals("off"))
                        { e.Value = "Standby"; e.CellStyle.BackColor = SystemColors.Window; }
                        else
                        { e.Value = "N/A"; e.CellStyle.BackColor = Color.Pink; }
                        break;
                    }
                case (int)tStatRepColumn.Columns.TagMemCount:
                    {
                        // Token 1 is copied raw in every case, whatever the units flag.
                        e.Value = LValues[1];
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                case (int)tStatRepColumn.Columns.Temperature:
                    {
                        // The same raw-or-converted choice is repeated for temperature (token 2),
                        // exciter (3), current (4), signal level (5) and RefCap (6).
                        if (AStatRepDisplayClass.F_DisplayUnits)
                            e.Value = LValues[2];
                        else
                            e.Value = tUtils.DoGetDecimalStringFromString( LValues[2] );
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                case (int)tStatRepColumn.Columns.Exciter:
                    {
                        if (AStatRepDisplayClass.F_DisplayUnits)
                            e.Value = LValues[3];
                        else
                            e.Value = tUtils.DoGetDecimalStringFromString( LValues[3] );
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                case (int)tStatRepColumn.Columns.AntennaCurrent:
                    {
                        if (AStatRepDisplayClass.F_DisplayUnits)
                            e.Value = LValues[4];
                        else
                            e.Value = tUtils.DoGetDecimalStringFromString( LValues[4] );
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                // RefCap reads token 6 and SignalLevelPercent reads token 5, so the order of the
                // cases does not follow the order of the tokens.
                case (int)tStatRepColumn.Columns.RefCap:
                    {
                        if (AStatRepDisplayClass.F_DisplayUnits)
                            e.Value = LValues[6];
                        else
                            e.Value = tUtils.DoGetDecimalStringFromString( LValues[6] );
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                case (int)tStatRepColumn.Columns.SignalLevelPercent:
                    {
                        if (AStatRepDisplayClass.F_DisplayUnits)
                            e.Value = LValues[5];
                        else
                            e.Value = tUtils.DoGetDecimalStringFromString( LValues[5] );
                        e.CellStyle.BackColor = SystemColors.Window;
                        break;
                    }
                case (int)tStatRepColumn.Columns.BatteryVoltage:
                    {
                        // Battery state is Ok only for "ok" in any letter case. Any other text in
                        // token 8 shows Low on pink.
                        if (LValues[8].ToLower().Equals("ok"))
                        { e.Value = "Ok"; e.CellStyle.BackColor = SystemColors.Window; }
                        else
                        { e.Value = "Low"; e.CellStyle.BackColor = Color.Pink; }
                        break;
                    }
                default: // All Unhandled columns
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
                }
            }
            else
            {
                // A token count other than nine blanks the cell regardless of column.
                e.Value = string.Empty;
                e.CellStyle.BackColor = SystemColors.AppWorkspace;
            }
        }
        /// <summary>
        /// Reached for type byte 65 when byte 1 is 0. The AntennaID column shows the fixed label
        /// "QuBE", input voltage is read at offset 2 and air temperature at offset 4.
        /// </summary>
        public void ParseReportCell_QuBE( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.AntennaID: e.Value = "QuBE"; e.CellStyle.BackColor = SystemColors.Window; break;
                case (int)tStatRepColumn.Columns.InputVoltage: AStatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word( e, 2, "V" ); break;
                case (int)tStatRepColumn.Columns.AirTemp: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 4, "C" ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 65 when byte 1 is 16 to 31. It shows the sensor ID, a water level
        /// at offset 2 with an "m" suffix, and a water temperature at offset 4.
        /// </summary>
        public void ParseReportCell_QuBEWaterSensor( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // After the ID helper runs, the color is forced to the window color, replacing
                // whatever the helper set, so this cell is never highlighted.
                case (int)tStatRepColumn.Columns.AntennaID: AStatRepDisplayClass.ParseStatRep_WaterSensorID( e, 1 ); e.CellStyle.BackColor = SystemColors.Window; break;
                case (int)tStatRepColumn.Columns.WaterLevel: AStatRepDisplayClass.ParseStatRep_Point2SignedWord( e, 2, "m" ); break;
                case (int)tStatRepColumn.Columns.WaterTemp: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 4, "C" ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 65 when byte 1 is 32 to 47. Six turbidity values sit at offsets 2
        /// to 17 in steps of 3, followed by water temperature at offset 20.
        /// </summary>
        public void ParseReportCell_QuBETurbiditySensor( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                // As with the water sensor, the ID cell's color is forced to the window color
                // after the helper runs.
                case (int)tStatRepColumn.Columns.AntennaID: AStatRepDisplayClass.ParseStatRep_TurbiditySensorID( e, 1 ); e.CellStyle.BackColor = SystemColors.Window; break;
                case (int)tStatRepColumn.Columns.Turb1: AStatRepDisplayClass.ParseStatRep_Point2SignedByte3( e, 2, "" ); break;
                    // Only Turb2 uses the Point4 helper. The other five turbidity columns use the
                    // Point2 helper.
                    case (int)tStatRepColumn.Columns.Turb2: AStatRepDisplayClass.ParseStatRep_Point4SignedByte3( e, 5, "" ); break;
                    case (int)tStatRepColumn.Columns.Turb3: AStatRepDisplayClass.ParseStatRep_Point2SignedByte3( e, 8, "" ); break;
                    case (int)tStatRepColumn.Columns.Turb4: AStatRepDisplayClass.ParseStatRep_Point2SignedByte3( e, 11, "" ); break;
                    case (int)tStatRepColumn.Columns.Turb5: AStatRepDisplayClass.ParseStatRep_Point2SignedByte3( e, 14, "" ); break;
                    case (int)tStatRepColumn.Columns.Turb6: AStatRepDisplayClass.ParseStatRep_Point2SignedByte3( e, 17, "" ); break;
                case (int)tStatRepColumn.Columns.WaterTemp: AStatRepDisplayClass.ParseStatRep_Point1SignedWordMax1500( e, 20, "C" ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Reached for type byte 66 whatever byte 1 holds. The AntennaID column shows byte 1 in
        /// hex, and three averaged values follow at offsets 2, 4 and 6.
        /// </summary>
        public void ParseReportCell_QuBENode( DataGridViewCellFormattingEventArgs e )
        {
            switch (e.ColumnIndex)
            {
                case (int)tStatRepColumn.Columns.AntennaID:
                    AStatRepDisplayClass.ParseStatRep_ByteHex( e, 1, "" );
                    break;
                // Both analog ports get "V" and the current gets "A", passed as the suffix
                // argument to the helper.
                case (int)tStatRepColumn.Columns.AnalogPort1: AStatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word( e, 2, "V" ); break;
                case (int)tStatRepColumn.Columns.AnalogPort2: AStatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word( e, 4, "V" ); break;
                case (int)tStatRepColumn.Columns.AntennaCurrent: AStatRepDisplayClass.ParseStatRep_Avg2FromPoint3Word( e, 6, "A" ); break;
                default:
                    e.Value = string.Empty;
                    e.CellStyle.BackColor = SystemColors.AppWorkspace;
                    break;
            }
        }
        /// <summary>
        /// Entry point for the grid's CellFormatting event. Seven fixed columns cast e.Value to a
        /// plain type. All other columns require a byte array of at least two bytes, whose first
        /// byte selects a formatter. The outer catch turns any exception, such as a failed cast,
        /// into "Error" on red.
        /// </summary>
        public void ParseReportCell( DataGridViewCellFormattingEventArgs e )
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case (int)tStatRepColumn.Columns.DestinationTimeDate:
                        // e.Value holds a tick count. For example, 0 ticks gives 1 January of year
                        // 1, formatted with ReaderDateFormat. A value that is not a boxed long
                        // throws InvalidCastException, which the catch below turns into the Error
                        // cell.
                        e.Value = new DateTime( (long)e.Value ).ToString( tRecord.ReaderDateFormat );
                        break;
                    case (int)tStatRepColumn.Columns.DestinationTimeTime:
                        e.Value = new DateTime( (long)e.Value ).ToString( tRecord.ReaderTimeFormat );
                        break;
                    case (int)tStatRepColumn.Columns.DestinationTimeInMs:
                        e.Value = new DateTime( (long)e.Value ).ToString( tRecord.GeneralDateTimeFormat );
                        break;
                    case (int)tStatRepColumn.Columns.ReaderID:
                        // X2 gives two uppercase hex digits: 10 becomes "0A" and 255 becomes "FF".
                        e.Value = ((byte)e.Value).ToString( "X2" );
                        break;
                    case (int)tStatRepColumn.Columns.AntennaID:
                        // A zero AntennaID is shown as an empty cell rather than "00". Non-zero
                        // IDs use the same two-digit hex as ReaderID.
                        e.Value = ((byte)e.Value) == 0 ? "" : ((byte)e.Value).ToString( "X2" );
                        break;
                    case (int)tStatRepColumn.Columns.SenderID:
                        // The integer value is used as an index. A value outside RecordTypeStr's
                        // bounds throws, and the cell shows Error.
                        e.Value = tRecord.RecordTypeStr[(int)e.Value];
                        break;
                    case (int)tStatRepColumn.Columns.Duplicate:
                        e.Value = (bool)e.Value ? "Yes" : "No";
                        break;
                    default:
                        // A null value also fails this test, because is returns false for null,
                        // and gets the grey blank.
                        if (e.Value is byte[] )
                        {
                            var data = (byte[])e.Value;
                            // At least two bytes are required because several branches read
                            // data[1]. A one-byte array is blanked.
                            if (data.Length>1)
                            {
                                // The first byte selects the layout. Types 24, 65 and 61 need
                                // further bytes to choose between formatters. Every other listed
                                // type maps to exactly one formatter.
                                var LType = data[0];
                                switch (LType)
                                {

                                    case 6:
                                        {
                                            ParseReportCell_BioProbeValues( e );
                                        }
                                        break;
                                    case 17:
                                        {
                                            ParseReportCell_2020( e );
                                        }
                                        break;
                                    case 41:
                                        {
                                            ParseReportCell_FS2020V13( e );
                                        }
                                        break;
                                    case 19:
                                        {
                                            ParseReportCell_ACN( e );
                                        }
                                        break;
                                    case 46:
                                        {
                                            ParseReportCell_ACNPacked( e );
                                        }
                                        break;
                                    case 24:
                                        {
                                            // Byte 1 = 0 selects the MC layout and 1 to 12 the
                                            // Node layout. For example, 5 goes to Node and 13 is
                                            // blanked.
                                            if ( data[1]==0)
                                            {
                                                ParseReportCell_MC( e );
                                            }
                                            else if (data[1] <= 12)
                                            {
                                                ParseReportCell_Node( e );
                                            }
                                            else
                                            {
                                                e.Value = string.Empty;
                                                e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                            }
                                        }
                                        break;
                                    case 34:
                                        {
                                            ParseReportCell_FS1001MShortStatRep( e );
                                        }
                                        break;
                                    case 36:
                                        {
                                            ParseReportCell_FS1001AShortStatRep( e );
                                        }
                                        break;
                                    case 47:
                                        {
                                            ParseReportCell_BioProbeV2StatRep( e );
                                        }
                                        break;
                                    case 65:
                                        {
                                            // Byte 1 = 0 gives QuBE, 16 to 31 the water sensor and
                                            // 32 to 47 the turbidity sensor. Values 1 to 15 and
                                            // above 47 are blanked. For example, 20 goes to the
                                            // water sensor and 40 to the turbidity sensor.
                                            if (data[1]==0)
                                            {
                                                ParseReportCell_QuBE( e );
                                            }
                                            else if ((data[1] >= 16) && (data[1] <= 31))
                                            {
                                                ParseReportCell_QuBEWaterSensor( e );
                                            }
                                            else if ((data[1] >= 32) && (data[1] <= 47))
                                            {
                                                ParseReportCell_QuBETurbiditySensor( e );
                                            }
                                            else
                                            {
                                                e.Value = string.Empty;
                                                e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                            }
                                        }
                                        break;
                                    case 66:
                                        {
                                            ParseReportCell_QuBENode( e );
                                        }
                                        break;
                                    case 69:
                                        {
                                            ParseReportCell_BioProbeV3StatRep( e );
                                        }
                                        break;
                                    case 71:
                                        {
                                            ParseReportCell_BioProbeV3MUXReaderStatRep( e );
                                        }
                                        break;
                                    case 72:
                                        {
                                            ParseReportCell_BioProbeV3MUXAntennaStatRep( e );
                                        }
                                        break;
                                    case 61:
                                        {
                                            // A length over 4 makes data[1] to data[4] addressable
                                            // before the nested checks read bytes 1 to 3.
                                            if (data.Length > 4)
                                            {
                                                if ((data[1]==3))
                                                {
                                                    if ((data[2]==2))
                                                    {
                                                        // data[5] is read only after Length > 6 has been
                                                        // confirmed. For example, bytes 61, 3, 2, 1, x, 0
                                                        // plus at least one more byte go to the reader
                                                        // formatter. With data[5] = 7 they go to the antenna
                                                        // formatter, and with 17 the cell is blanked.
                                                        if ((data[3]==1)&&(data.Length>6))
                                                        {
                                                            if (data[5]==0)
                                                            {
                                                                ParseReportCell_ASR650ReaderStatRep( e );
                                                            }
                                                            else if ((data[5]>=1)&&
                                                                (data[5]<=16))
                                                            {
                                                                ParseReportCell_ASR650AntennaStatRep( e );
                                                            }
                                                            else
                                                            {
                                                                e.Value = string.Empty;
                                                                e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            e.Value = string.Empty;
                                                            e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                                        }
                                                    }
                                                    else if (data[2]==4)
                                                    {
                                                        // Under bytes 3, 4, only byte 3 = 1 is formatted.
                                                        // The length check above already covers data[3].
                                                        if (data[3]==1)
                                                        {
                                                            ParseReportCell_AleisReaderStatRep( e );
                                                        }
                                                        else
                                                        {
                                                            e.Value = string.Empty;
                                                            e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        e.Value = string.Empty;
                                                        e.CellStyle.BackColor = SystemColors.AppWorkspace;                                                            
                                                    }
                                                }
                                                else if (data[1]==4)
                                                {
                                                    if ((data[2]==0)&&
                                                        (data[3]==1))
                                                    {
                                                        ParseReportCell_BioProbeHydraLabT2314StatRep( e );
                                                    }
                                                    else if ((data[2]==0)&&
                                                        (data[3]==2))
                                                    {
                                                        ParseReportCell_BioProbePR36XWTStatRep( e );
                                                    }
                                                    else
                                                    {
                                                        e.Value = string.Empty;
                                                        e.CellStyle.BackColor = SystemColors.AppWorkspace;                                                                
                                                    }
                                                }
                                                else
                                                {
                                                    e.Value = string.Empty;
                                                    e.CellStyle.BackColor = SystemColors.AppWorkspace;                                                        
                                                }
                                            }
                                            else
                                            {
                                                e.Value = string.Empty;
                                                e.CellStyle.BackColor = SystemColors.AppWorkspace;                                                    
                                            }
                                        }
                                        break;
                                    default:
                                        // Type bytes not listed above give the grey blank rather
                                        // than Error.
                                        e.Value = string.Empty;
                                        e.CellStyle.BackColor = SystemColors.AppWorkspace;
                                        break;
                                }
                            }
                            else
                            {
                                e.Value = string.Empty;
                                e.CellStyle.BackColor = SystemColors.AppWorkspace;
                            }
                        }
                        else
                        {
                            e.Value = string.Empty;
                            e.CellStyle.BackColor = SystemColors.AppWorkspace;
                        }
                        break;
                }
            }
            catch
            {
                // Red "Error" distinguishes a formatting failure from the grey blank used for
                // fields a record does not have. Formatters with their own try blocks turn their
                // failures into grey blanks before control reaches here.
                e.Value = "Error";
                e.CellStyle.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Builds the export header for one reader. A column is included when the bit for the
        /// reader's Type is set in that column's ColumnVisible mask, and columns stay in enum
        /// order.
        /// </summary>
        public List<string> GetExportReportHeader( DataSet.DataTableReadersRow AReaderRow )
        {
            List<string> LHeader = new List<string>();
            // For example, Type 5 gives flag 0x20, so only columns whose mask has bit 5 set are
            // exported. C# masks a ulong shift count to its low six bits, so Type 64 would select
            // bit 0 again.
            ulong LTypeFlag = 1ul<<AReaderRow.Type;
            // Count is the column count of ColumnVisible and ColumnExportTitle. It must
            // match GetExportReportRow so that headers and values stay aligned.
            for (int LIndex=0;LIndex<(int)tStatRepColumn.Columns.Count;LIndex++)
            {
                // This mask test must stay identical to the one in GetExportReportRow.
                if ((tStatRepColumn.ColumnVisible[LIndex]&LTypeFlag)!=0)
                {
                    LHeader.Add( tStatRepColumn.ColumnExportTitle[LIndex] );
                }
            }
            return LHeader;
        }
        /// <summary>
        /// Formats one record-byte column for export by running the grid formatter on a synthetic
        /// event: the column index from AStatRepColumn, row 0, the record bytes as the value and a
        /// throw-away style. Colors are discarded, so highlighting is lost, while text such as
        /// "Error" or "Low" survives.
        /// </summary>
        public string GetExportReportStrValue( DataSet.DataTableRecordsRow ARecordRow, tStatRepColumn.Columns AStatRepColumn )
        {
            // A null record yields an empty string without the formatter being invoked.
            if (!ARecordRow.IsRecordNull())
            {
                DataGridViewCellStyle LDataGridViewCellStyle = new DataGridViewCellStyle();
                // Desired type string matches what the grid asks for, and the new cell style gives
                // the formatters a non-null CellStyle to write colors into.
                DataGridViewCellFormattingEventArgs LFormattingEventArgs = new DataGridViewCellFormattingEventArgs( (int)AStatRepColumn, 0, ARecordRow.Record, typeof( string ), LDataGridViewCellStyle );
                // ParseReportCell catches its own exceptions, so this call is expected to return
                // normally with either text or "Error".
                ParseReportCell( LFormattingEventArgs );
                // Only string results are returned. If a formatter leaves a value that is not a
                // string, the export field is empty.
                if (LFormattingEventArgs.Value is string)
                {
                    return (string)LFormattingEventArgs.Value;
                }
                return string.Empty;
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds one export row with the same column order and the same mask test as
        /// GetExportReportHeader, so each value lines up under its header.
        /// </summary>
        public List<string> GetExportReportRow( DataSet.DataTableReadersRow AReaderRow, DataSet.DataTableRecordsRow ARecRow )
        {
            List<string> LRow = new List<string>();
            // Computed exactly as in the header method, including the six-bit shift masking.
            ulong LTypeFlag = 1ul<<AReaderRow.Type;
            for (int LIndex=0;LIndex<(int)tStatRepColumn.Columns.Count;LIndex++)
            {
                if ((tStatRepColumn.ColumnVisible[LIndex]&LTypeFlag)!=0)
                {
                    string LValueStr = string.Empty;
                    switch (LIndex)
                    {
                        // The fixed columns read typed fields of the records row directly rather
                        // than the record bytes. ReaderTime supplies all three time formats, and a
                        // zero AntennaID is exported as "00", not left blank as in the grid.
                        case (int)tStatRepColumn.Columns.DestinationTimeDate:
                            LValueStr = new DateTime( ARecRow.ReaderTime ).ToString( tRecord.ReaderDateFormat );
                            break;
                        case (int)tStatRepColumn.Columns.DestinationTimeTime:
                            LValueStr = new DateTime( ARecRow.ReaderTime ).ToString( tRecord.ReaderTimeFormat );
                            break;
                        case (int)tStatRepColumn.Columns.DestinationTimeInMs:
                            LValueStr = new DateTime( ARecRow.ReaderTime ).ToString( tRecord.GeneralDateTimeFormat );
                            break;
                        case (int)tStatRepColumn.Columns.ReaderID:
                            // The same two-digit hex format as the grid column.
                            LValueStr = ARecRow.ReaderID.ToString( "X2" );
                            break;
                        case (int)tStatRepColumn.Columns.AntennaID:
                            LValueStr = ARecRow.AntennaID.ToString( "X2" );
                            break;
                        case (int)tStatRepColumn.Columns.SenderID:
                            LValueStr = "Not Implemented";
                            break;
                        case (int)tStatRepColumn.Columns.Duplicate:
                            // Same Yes/No text as the grid's Duplicate column.
                            LValueStr = ARecRow.Duplicate ? "Yes" : "No";
                            break;
                        default:
                            // All other columns go through GetExportReportStrValue, which routes
                            // by the record's type byte exactly as the grid does. A column a
                            // record lacks therefore exports as an empty string.
                            LValueStr = GetExportReportStrValue( ARecRow, (tStatRepColumn.Columns)LIndex );
                            break;
                    }
                    // A value is added for every visible column, even an empty one, so the row
                    // length always equals the header length.
                    LRow.Add( LValueStr );
                }
            }
            return LRow;
        }
    }
}
