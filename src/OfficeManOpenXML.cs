using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BioLogViewer
{
    /// <summary>
    /// Writes data tables to an .xlsx workbook with the Open XML SDK, with no Excel needed.
    /// </summary>
    static class OfficeManOpenXML
    {
        /// <summary>
        /// One worksheet per table, named after the table: the column captions on the row after
        /// AFirstRow empty rows (0 puts them on the first row), then the table's rows as text.
        /// AResult tells what happened; false when the file could not be written.
        /// </summary>
        public static bool WriteSpreadsheetWorkbook(System.Data.DataSet ADataSet, string AFilePath, int AFirstRow, out string AResult)
        {
            try
            {
                using (SpreadsheetDocument ADocument = SpreadsheetDocument.Create(AFilePath, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart AWorkbookPart = ADocument.AddWorkbookPart();
                    AWorkbookPart.Workbook = new Workbook();
                    Sheets ASheets = AWorkbookPart.Workbook.AppendChild(new Sheets());
                    uint ASheetId = 1;
                    foreach (System.Data.DataTable ATable in ADataSet.Tables)
                    {
                        SheetData ASheetData = new SheetData();
                        WorksheetPart AWorksheetPart = AWorkbookPart.AddNewPart<WorksheetPart>();
                        AWorksheetPart.Worksheet = new Worksheet(ASheetData);
                        ASheets.Append(new Sheet { Id = AWorkbookPart.GetIdOfPart(AWorksheetPart), SheetId = ASheetId++, Name = ATable.TableName });

                        uint ARowIndex = (uint)AFirstRow + 1;
                        ASheetData.Append(DoTextRow(ARowIndex++, ATable.Columns.Cast<System.Data.DataColumn>().Select(x => x.Caption)));
                        foreach (System.Data.DataRow ADataRow in ATable.Rows)
                        {
                            ASheetData.Append(DoTextRow(ARowIndex++, ADataRow.ItemArray.Select(x => x.ToString())));
                        }
                    }
                    AWorkbookPart.Workbook.Save();
                }
                AResult = "Workbook written: " + AFilePath;
                return true;
            }
            catch (Exception E)
            {
                AResult = "Workbook not written: " + E.Message;
                return false;
            }
        }

        private static Row DoTextRow(uint ARowIndex, IEnumerable<string> AValues)
        {
            Row ARow = new Row { RowIndex = ARowIndex };
            foreach (string AValue in AValues)
            {
                ARow.Append(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(AValue) { Space = SpaceProcessingModeValues.Preserve }) });
            }
            return ARow;
        }
    }
}
