// Stand-in for Microsoft Excel's interop types, which no package registry here serves. It holds
// only the members that OfficeMan calls, so that OfficeMan compiles; Excel itself is a host
// program and is not rebuilt, so starting it fails and OfficeMan reports that Office is missing.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
    }

    public interface Workbooks
    {
        _Workbook Add(object Template);
    }

    public interface _Workbook
    {
        object ActiveSheet { get; }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        RangeSelector Range { get; }
    }

    /// <summary>
    /// Excel's Range[Cell1, Cell2] indexed property.
    /// </summary>
    public interface RangeSelector
    {
        Range this[object Cell1, object Cell2] { get; }
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        object Value2 { get; set; }
        Range EntireColumn { get; }
        object AutoFit();
    }
}
