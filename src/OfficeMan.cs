/*
 * Copies a jagged array of row values into a new visible Excel workbook, with optional column
 * names in row 1. The rows are measured first. A COM Excel application is then created, the values
 * are flattened into a rectangular string array and written in one range assignment starting at
 * A2, and the columns are auto-fitted.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;


namespace BioLogViewer
{
	class OfficeMan
	{
		public void DoOpenInExcel( object[][] DataArray, string[] ColumnNames )
		{
			int RowsCount = 0;
			int ColumnsCount = 0;
			try
			{
				RowsCount = DataArray.Length;
				ColumnsCount = 0;
				// The column count is the longest row, so shorter rows are padded with empty
				// strings below; a null array or null row throws here and the catch returns
				// without any message.
				foreach( Array Array in DataArray )
				{
					if( Array.Length > ColumnsCount )
						ColumnsCount = Array.Length;
				}
				if( RowsCount <= 0 || ColumnsCount <= 0 )
					return;
			} catch
			{
				return;
			}

			try
			{
				Microsoft.Office.Interop.Excel.Application excelApp = ( Microsoft.Office.Interop.Excel.Application )Activator.CreateInstance( Marshal.GetTypeFromCLSID( new Guid( "00024500-0000-0000-C000-000000000046" ) ) );
				excelApp.Visible = true;

				_Workbook workbook = excelApp.Workbooks.Add( System.Reflection.Missing.Value );
				var worksheet = ( _Worksheet )workbook.ActiveSheet;
				string[,] tmpData = new string[ RowsCount, ColumnsCount ];
				for( int i = 0; i < RowsCount; i++ )
				{
					for( int j = 0; j < ColumnsCount; j++ )
					{
						tmpData[ i, j ] = ( j < DataArray[ i ].Length && DataArray[ i ][ j ] != null ) ? DataArray[ i ][ j ].ToString() : string.Empty;
					}
				}

				int tmpMaxColumns = ColumnsCount;
				if( tmpMaxColumns > 26 )
					tmpMaxColumns = 26;
				// 65 is 'A', so 3 columns and 10 rows give the end cell C11; the count is capped
				// at 26 so the letter stays within A to Z.
				char tmpColumn = Convert.ToChar( 65 + tmpMaxColumns - 1 );
				string tmpCellName = tmpColumn.ToString() + ( RowsCount + 1 ).ToString();
				if( ColumnNames.Length > 0 )
					for( int i = 0; i < ColumnNames.Length; i++ )
						worksheet.Cells[ 1, i + 1 ] = ColumnNames[ i ];
				worksheet.Range[ "A2", tmpCellName ].Value2 = tmpData;
				worksheet.Range[ "A1", tmpCellName ].EntireColumn.AutoFit();
				excelApp.Visible = true;
				excelApp.UserControl = true;
			} catch
			{
				MessageBox.Show( "Unable to start Microsoft Office on this computer.", "Microsoft Office", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
	}
}
