/*
 * Writes a PIFF-style interrogation text file from detection records, optionally zipping it. The
 * public method checks each record, finds the earliest and latest reader times and builds a name
 * from the two-digit year and the day of year. It then asks the FPTAGIS dialog for a site ID and
 * letter, and loops a save dialog until the user keeps the generated name. Header, record and tail
 * lines are written in that order; on failure ErrorString and DetailedErrorString are set and
 * false is returned, and on success InterrogationFilePath holds the written file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;


namespace BioLogViewer
{
	class tInterrogationClass
	{
		/// <summary>
		/// Set together on each failure to a short message and a longer explanation or exception
		/// text; left as they were on success.
		/// </summary>
		public string ErrorString;
		public string DetailedErrorString;
		/// <summary>
		/// Set only on success, to the zip path when archiving was chosen and otherwise to the text
		/// file path.
		/// </summary>
		public string InterrogationFilePath;

		/// <summary>
		/// Buffers for the three file sections, cleared and refilled on each call.
		/// </summary>
		private List< string > IntHeaderStrings;
		private List< string > IntRecordsStrings;
		private List< string > IntTailStrings;

		public tInterrogationClass()
		{
			ErrorString = string.Empty;
			DetailedErrorString = string.Empty;
			InterrogationFilePath = string.Empty;
			IntHeaderStrings = new List< string >();
			IntRecordsStrings = new List< string >();
			IntTailStrings = new List< string >();
		}

		public bool DoManualCreateFile( List< DataSet.DataTableRecordsRow > ARecordsList, string ApplicationName, DataSetSites.DataTableSitesRow ASiteRow )
		{
			try
			{
				// These start at opposite extremes so the first record sets both; with an empty
				// list Min stays DateTime.MaxValue and the name comes from year 9999, day 365,
				// giving 99365.
				DateTime Min = DateTime.MaxValue;
				DateTime Max = DateTime.MinValue;

				// Any record with a null record string, reader time or reader ID stops the whole
				// run before any dialog opens or any file is created.
				foreach( DataSet.DataTableRecordsRow Row in ARecordsList )
				{
					if( Row.IsRecordNull() )
					{
						ErrorString = "Interrogation file error: unable to read record.";
						DetailedErrorString = "Provided list of records contains errors." + "\r\n" + "Interrogation file was not created.";
						return false;
					}
					if( Row.IsReaderTimeNull() )
					{
						ErrorString = "Interrogation file error: detection date/time error.";
						DetailedErrorString = "Provided list of records contains erroneous date/time stamps." + "\r\n" + "Interrogation file was not created.";
						return false;
					}
					if( Row.IsReaderIDNull() )
					{
						ErrorString = "Interrogation file error: incorrect or missing reader ID.";
						DetailedErrorString = "One or more records has no proper reader ID for interrogation file." + "\r\n" + "Interrogation file was not created.";
						return false;
					}

					// ReaderTime holds a tick count, which is converted to a DateTime for each
					// comparison.
					if( new DateTime( Row.ReaderTime ).CompareTo( Min ) < 0 )
						Min = new DateTime( Row.ReaderTime );
					if( new DateTime( Row.ReaderTime ).CompareTo( Max ) > 0 )
						Max = new DateTime( Row.ReaderTime );
				}

				int Day = CultureInfo.InvariantCulture.Calendar.GetDayOfYear( Min );

				int Year = Min.Year;
				// Reduces the year to its last two digits, e.g. 2024 becomes 24 and 2000 becomes 0.
				while( Year >= 100 )
					Year -= 100;

				string Year2 = Year.ToString( "D2" );
				string JulDay = Day.ToString( "D3" );
				// For example, a first detection on 1 February 2024 gives day 32, so YearDay is
				// 24032.
				string YearDay = Year2 + JulDay;

				FPTAGIS Form = new FPTAGIS( YearDay + "." + "00", ASiteRow.SiteID.ToUpper() );
				if( Form.ShowDialog() != DialogResult.OK )
					return false;

				// The site ID from the dialog becomes the prefix, and the extension is 00 followed
				// by the chosen letter; the zip name uses an underscore in place of the dot.
				YearDay = Form.APTAGISSiteID + Year2 + JulDay;
				string letter = "00" + Form.APTAGISLetter.ToString();
				string folder = string.Empty;
				string fileName = YearDay + "." + letter;
				string zipName = YearDay + "_" + letter + ".zip";

				// Repeats until the user keeps exactly the proposed name and extension; cancelling
				// returns false with no error text and no file written. With archiving chosen, the
				// dialog proposes the zip name and extension instead.
				while( true )
				{
					string file = letter;
					string name = YearDay;
					if( Form.F_ZipArchive )
					{
						file = Path.GetExtension( zipName ).Replace( ".", "" );
						name = Path.GetFileNameWithoutExtension( zipName );
					}

					string filter = file + " files (*." + file + ")|*." + file + "|All files (*.*)|*.*";
					SaveFileDialog Save = new SaveFileDialog
					{
						InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.CommonDocuments ),
						Filter = filter,
						FilterIndex = 1,
						RestoreDirectory = true,
						CheckFileExists = false,
						AddExtension = true,
						OverwritePrompt = true,
						Title = "Select PTAGIS File Location",
						FileName = name,
						DefaultExt = file,
						SupportMultiDottedExtensions = true,
						ValidateNames = true,
						CheckPathExists = true,
						CreatePrompt = false
					};

					if( Save.ShowDialog() != DialogResult.OK )
						return false;

					if( Path.GetFileNameWithoutExtension( Save.FileName ).Equals( name ) && Path.GetExtension( Save.FileName ).Equals( "." + file ) )
					{
						folder = Path.GetDirectoryName( Save.FileName );
						break;
					}

					MessageBox.Show( "Please, do not change file name." + "\r\n" + "PTAGIS file name is generated to match the first tag date/time stamp and cannot be changed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}

				DirectoryInfo OutputFolder = new DirectoryInfo( folder );
				if( !OutputFolder.Exists )
					OutputFolder.Create();

				// The text file is always written here first, even when a zip is wanted, because
				// the archive is built from it.
				string textFilePath = folder + Path.DirectorySeparatorChar + fileName;
				string zipFilePath = folder + Path.DirectorySeparatorChar + zipName;
				// Open and close stamps come from the earliest and latest detection, not from the
				// current time, with English month names whatever the culture.
				string StrOpen = Min.ToString( "dd MMMM yyyy", CultureInfo.InvariantCulture ) + " AT " + Min.ToString( "HH:mm", CultureInfo.InvariantCulture );
				string StrClose = Max.ToString( "dd MMMM yyyy", CultureInfo.InvariantCulture ) + " AT " + Max.ToString( "HH:mm", CultureInfo.InvariantCulture );

				IntHeaderStrings.Clear();
				IntHeaderStrings.Add( "    FILE TYPE                      : INTERROGATION" );
				IntHeaderStrings.Add( "    FILE TITLE                     : " + fileName );
				IntHeaderStrings.Add( "    FILE CREATED                   : " + StrOpen.ToUpper() );
				IntHeaderStrings.Add( "    PROGRAM VERSION                : PIFF compatible; " + ApplicationName );
				// WriteAllLines creates or overwrites the file, and the later appends build on it,
				// so the header has to come first.
				File.WriteAllLines( textFilePath, IntHeaderStrings );

				IntRecordsStrings.Clear();
				for( int RecIdx = 0; RecIdx < ARecordsList.Count; RecIdx++ )
				{
					DataSet.DataTableRecordsRow DataRow = ARecordsList[ RecIdx ];
					// The tag string is derived from RecordStr starting at offset 0.
					string tagHexStr = tRecord.DoHexTagIDFromULong( tReaderRecordParsingClass.DoTagIDFromStrAtPos( DataRow.RecordStr, 0 ) );
					// Each record line: date and time with '/' and ':' whatever the culture, hex tag
					// ID, then reader and antenna IDs as two-digit hex.
					string DataStr = "| 01 " + new DateTime( DataRow.ReaderTime ).ToString( "MM/dd/yy HH:mm:ss", CultureInfo.InvariantCulture ) + " " + tagHexStr + " " + DataRow.ReaderID.ToString( "X2" ) + " " + DataRow.AntennaID.ToString( "X2" );
					IntRecordsStrings.Add( DataStr );
				}
				File.AppendAllLines( textFilePath, IntRecordsStrings );

				IntTailStrings.Clear();
				IntTailStrings.Add( "" );
				IntTailStrings.Add( "    FILE CLOSED                    : " + StrClose.ToUpper() );
				File.AppendAllLines( textFilePath, IntTailStrings );

				if( Form.F_ZipArchive )
				{
					ZipStorer ZipArchive = null;
					try
					{
						ZipArchive = ZipStorer.Create( zipFilePath, "Generated by " + ApplicationName );
						ZipArchive.EncodeUTF8 = true;
						ZipArchive.AddFile( ZipStorer.Compression.Deflate, textFilePath, Path.GetFileName( textFilePath ), "" );
						ZipArchive.Close();
						ZipArchive = null;
						InterrogationFilePath = zipFilePath;
						// The plain text file is removed only after the archive is closed, which
						// leaves just the zip.
						File.Delete( textFilePath );
					} catch( Exception EX )
					{
						// An archive left open by the failure is closed and its partial file removed.
						if( ZipArchive != null )
						{
							ZipArchive.Close();
							File.Delete( zipFilePath );
						}
						ErrorString = "Error while creating Zip file.";
						DetailedErrorString = EX.Message;
						return false;
					}
				} else
				{
					InterrogationFilePath = textFilePath;
				}
				return true;
			} catch( Exception EX )
			{
				ErrorString = "General exception while interrogation file creation.";
				DetailedErrorString = EX.Message;
				return false;
			}
		}
	}
}
