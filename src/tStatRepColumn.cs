/*
 * Holds fixed lookup tables for the columns of a status report, keyed by the nested Columns enum.
 * ColumnVisible and ColumnExportTitle both have 65 entries, in the same order as the enum, so a
 * column's enum value indexes straight into either array. Columns.Count equals that length, so the
 * enum and both arrays must be extended together to stay aligned.
 */
using System;

namespace BioLogViewer
  {
  public class tStatRepColumn
    {
    /// <summary>
    /// One ulong bitmask per column, read by position. Each of the first seven entries is 65535,
    /// which sets all of the low 16 bits. For example, Columns.Temperature is 21, so its mask is
    /// ColumnVisible[21] = 3167.
    /// </summary>
    public static ulong[] ColumnVisible = new ulong[] { 65535, 65535, 65535, 65535, 65535, 65535, 65535, 2050, 4098, 2, 1, 1, 1109, 1111, 70, 2058, 3100, 2053, 43040, 43041, 44126, 3167, 47591, 7519, 3287, 3, 6215, 1041, 6215, 5207, 2176, 128, 6146, 71, 71, 71, 71, 71, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 10400, 2208, 2208, 128, 128, 128, 128, 128, 128 };
    /// <summary>
    /// Header text for each column, by the same enum position; index 21 is "Reader Temperature
    /// (C)". The labels are matched by position, not by name, so RefCap gets "Phase" and Phase gets
    /// "Relative Phase".
    /// </summary>
    public static string[] ColumnExportTitle = new string[] {
      "Reader Date",
      "Reader Time",
      "Import Date/Time",
      "Reader ID",
      "Antenna ID",
      "Record Type",
      "Duplicate",
      "Connected",
      "Tuning State",
      "Dynamic Tuning",
      "Network Mode",
      "Sync. Mode",
      "Sync. Input",
      "Scan Mode",
      "Detection Counter",
      "Memory Used (%)",
      "Tags In Memory",
      "Tag Memory Used (%)",
      "Status Reports In Memory",
      "Status Report Memory Used (%)",
      "Battery Voltage",
      "Reader Temperature (C)",
      "Input Voltage (V)",
      "Exciter Voltage (V)",
      "Antenna Current (A)",
      "VE Level",
      "Caps",
      "Phase",
      "Relative Phase",
      "Signal Level (%)",
      "Noise Level (V)",
      "Noise Peak (V)",
      "Active Sequence",
      "Alarm 1",
      "Alarm 2",
      "Alarm 3",
      "Alarm 4",
      "Alarm 5",
      "Antenna 1 Current (A)",
      "Antenna 2 Current (A)",
      "Antenna 3 Current (A)",
      "Antenna 4 Current (A)",
      "Antenna 5 Current (A)",
      "Antenna 6 Current (A)",
      "Antenna 1 Relative Phase",
      "Antenna 2 Relative Phase",
      "Antenna 3 Relative Phase",
      "Antenna 4 Relative Phase",
      "Antenna 5 Relative Phase",
      "Antenna 6 Relative Phase",
      "Antenna 1 Noise Level (%)",
      "Antenna 2 Noise Level (%)",
      "Antenna 3 Noise Level (%)",
      "Antenna 4 Noise Level (%)",
      "Antenna 5 Noise Level (%)",
      "Antenna 6 Noise Level (%)",
      "Air Temperature (C)",
      "Water Level",
      "Water Temperature (C)",
      "Turb. Mean",
      "Turb. Median",
      "Turb. Variance",
      "Turb. Min",
      "Turb. Max",
      "Turb. BES" };
    /// <summary>
    /// Column indices numbered 0 to 64 in declaration order. Inserting or reordering a member
    /// shifts every later index into both arrays.
    /// </summary>
    public enum Columns
      {
      DestinationTimeDate,
      DestinationTimeTime,
      DestinationTimeInMs,
      ReaderID,
      AntennaID,
      SenderID,
      Duplicate,
      Tuned,
      TuningStatus,
      DynamicTuning,
      NetworkMode,
      SyncMode,
      SyncInput,
      OperationMode,
      TagCount,
      MemoryUsage,
      TagMemCount,
      TagMemUsage,
      StatRepMemCount,
      StatRepMemUsage,
      BatteryVoltage,
      Temperature,
      InputVoltage,
      Exciter,
      AntennaCurrent,
      ExciterLevel,
      Capacitors,
      RefCap,
      Phase,
      SignalLevelPercent,
      AnalogPort1,
      AnalogPort2,
      Sequence,
      Alarm1,
      Alarm2,
      Alarm3,
      Alarm4,
      Alarm5,
      /// <summary>
      /// C01–C18 run in three groups of six: by title position they are antenna current, then
      /// relative phase, then noise level for antennas 1–6.
      /// </summary>
      C01,
      C02,
      C03,
      C04,
      C05,
      C06,
      C07,
      C08,
      C09,
      C10,
      C11,
      C12,
      C13,
      C14,
      C15,
      C16,
      C17,
      C18,
      AirTemp,
      WaterLevel,
      WaterTemp,
      Turb1,
      Turb2,
      Turb3,
      Turb4,
      Turb5,
      Turb6,
      /// <summary>
      /// Not a column but the number of columns (65), used as the length sentinel.
      /// </summary>
      Count,
      };
    } // End of class
  } // End of namespace
