using System;
namespace ALTENIX.BL
{
	class ConertToXlsx
	{
		public void convert(string file)
		{
			// A hidden Excel instance opens the old file; the converted copy is written beside it.
			var xlApp = new Microsoft.Office.Interop.Excel.Application();

			xlApp.Visible = false;

			Microsoft.Office.Interop.Excel.Workbook wb = xlApp.Workbooks.Open(file);

			// Because the file opened has xls extension Excel will invoke the right converter for this
			// type of file so all we need to do is save it
			wb.SaveAs(file + ".xlsx", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

			// Close the workbook, no saving changes are needed
			wb.Close(false, Type.Missing, Type.Missing);

			// The trailing "xls" of the path is removed, so book.xls becomes "book." beside
			// book.xls.xlsx.
			string rpl = file.EndsWith("xls", StringComparison.Ordinal) ? file.Substring(0, file.Length - 3) : file;
			System.IO.File.Move(file, rpl);
		}
	}
}
