/*
 * Drives Excel through late-bound COM calls made with InvokeMember. The state is a chain of four
 * COM references: the application, its workbook collection, the current workbook and that
 * workbook's sheet collection. NewOpen or Open must run first; they start Excel on demand through
 * CreateInstance and fill the workbook and sheet fields that AddSheet, SetValue, SetValues,
 * DeleteSheetsExcept and the save methods use. Any failure while opening quits Excel and releases
 * everything through Close before the exception is rethrown. Close must also be called when work
 * is done, so the Excel process and its references are freed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using LoggingUnitUtility.Resource;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// Excel のファイルを作成するクラス
    /// </summary>
    public class ExcelFile
    {
        /// <summary>
        /// 保存形式ごとの xlFileFormat の値
        /// </summary>
        private enum XlFileFormatEnum
        {

            /// <summary>
            /// These are the numeric format codes passed to Workbook.SaveAs; SaveAs picks one from
            /// the target file's extension.
            /// </summary>
            xlExcel8 = 56,
            xlOpenXMLWorkbook = 51,
            xlOpenXMLWorkbookMacroEnabled = 52,
        }

        /// <summary>
        /// Each field holds a COM reference that Close releases and sets back to null. A non-null
        /// _books is what tells NewOpen and Open that Excel is already running.
        /// </summary>
        private object _excelApp = null;
        private object _books = null;
        private object _book = null;
        private object _sheets = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExcelFile()
        {
        }

        /// <summary>
        /// Rejects null, empty or blank names and names longer than 31 characters. It also rejects
        /// any name that holds a listed character in its ASCII or full-width form, so "Q1/2" fails
        /// because of the slash.
        /// </summary>
        public static bool UsableForSheetName(string name)
        {
            char[] invalidChars = new char[] { ':', '\\', '?', '[', ']', '/', '*', '：', '￥', '？', '［', '］', '／', '＊' };
            if (String.IsNullOrWhiteSpace(name))
            {
                return false;
            }
            if (name.Length > 31)
            {
                return false;
            }
            foreach (var invalidChar in invalidChars)
            {
                if(name.IndexOf(invalidChar) >= 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Excel アプリケーションを作成する。<br />
        /// Excel アプリケーションが未作成の場合に使用する。
        /// </summary>
        public void CreateInstance()
        {
            try
            {
                // Any failure to start the automation instance is reported as ExcelNotInstalled,
                // whatever its actual cause.
                _excelApp = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
            }
            catch
            {
                throw new ExcelFileException(ExcelFileException.ErrorKindEnum.ExcelNotInstalled);
            }

            try
            {
                object[] parameters;

                // DisplayAlerts is set to false so Excel raises no prompts, for example when
                // SaveAs overwrites an existing file or a sheet is deleted.
                parameters = new object[] { false };
                _excelApp.GetType().InvokeMember("DisplayAlerts",
                        BindingFlags.SetProperty,
                        null,
                        _excelApp,
                        parameters);
                _books = _excelApp.GetType().InvokeMember(
                    "Workbooks",
                    BindingFlags.GetProperty,
                    null,
                    _excelApp,
                    null);
            }
            catch
            {
                // A failure after Excel has started would leave a hidden process running. Close
                // quits it and releases the references before the exception is passed on.
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// ワークブックを新規に作成する。
        /// </summary>
        public void NewOpen()
        {
            try
            {
                // Excel is started only on first use; after Close the fields are null again, so
                // the next open starts a fresh instance.
                if (_books == null)
                {
                    this.CreateInstance();
                }
                // Workbooks.Add creates a blank workbook, and its sheet collection is kept in
                // _sheets for the sheet methods.
                _book = _books.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    _books,
                    null);
                _sheets = _book.GetType().InvokeMember(
                    "Sheets",
                    BindingFlags.GetProperty,
                    null,
                    _book,
                    null);
            }
            catch
            {
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Excel ファイルを読み込む。<br />
        /// </summary>
        /// <param name="filePath">Excel ファイルのファイルパス。</param>
        public void Open(String filePath)
        {
            try
            {
                if (_books == null)
                {
                    this.CreateInstance();
                }
                // The path goes in the first argument and the remaining fourteen are Type.Missing,
                // so Excel uses its own defaults for them.
                object[] parameters = new object[15];
                parameters[0] = filePath;
                for (int i = 1; i < parameters.Length; ++i)
                {
                    parameters[i] = Type.Missing;
                }
                _book = _books.GetType().InvokeMember(
                    "Open",
                    BindingFlags.InvokeMethod,
                    null,
                    _books,
                    parameters);
                _sheets = _book.GetType().InvokeMember(
                    "Sheets",
                    BindingFlags.GetProperty,
                    null,
                    _book,
                    null);
            }
            catch
            {
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Excel ファイルを閉じる。
        /// </summary>
        public void Close()
        {
            // Quit needs the live application reference, so it runs before the releases.
            // References are then released child first, from sheets to application.
            if (_excelApp != null)
            {
                _excelApp.GetType().InvokeMember(
                    "Quit",
                    BindingFlags.InvokeMethod,
                    null,
                    _excelApp,
                    null);
            }
            ReleaseAll(_sheets);
            ReleaseAll(_book);
            ReleaseAll(_books);
            ReleaseAll(_excelApp);
            _sheets = null;
            _book = null;
            _books = null;
            _excelApp = null;
        }

        public void Save()
        {
            // With no workbook open, Save and SaveAs return without doing anything.
            if (_book == null)
            {
                return;
            }
            _book.GetType().InvokeMember(
                    "Save",
                    BindingFlags.InvokeMethod,
                    null,
                    _book,
                    null);
        }

        /// <summary>
        /// Excel ファイルを別名で保存する。
        /// </summary>
        public void SaveAs(String filePath)
        {
            if (_book == null)
            {
                return;
            }
            // The extension is lower-cased before matching, so Report.XLSX is saved with format
            // 51. Any other extension leaves the format null, and SaveAs receives it as null.
            String ext = Path.GetExtension(filePath).ToLower();
            int? fileFormat = null;
            switch(ext)
            {
                case ".xls":
                    fileFormat = (int)XlFileFormatEnum.xlExcel8;
                    break;
                case ".xlsx":
                    fileFormat = (int)XlFileFormatEnum.xlOpenXMLWorkbook;
                    break;
                case ".xlsm":
                    fileFormat = (int)XlFileFormatEnum.xlOpenXMLWorkbookMacroEnabled;
                    break;
            }
            object[] parameters = new object[] { filePath, fileFormat };
            _book.GetType().InvokeMember(
                    "SaveAs",
                    BindingFlags.InvokeMethod,
                    null,
                    _book,
                    parameters);
        }

        /// <summary>
        /// シートを作成する。
        /// すでにシートが存在する場合は何もしない。
        /// </summary>
        /// <param name="sheetName">新規シート名。</param>
        public void AddSheet(String sheetName)
        {
            object sheet = null;
            object afterSheet = null;
            try
            {
                // GetSheet returns null rather than throwing when the name is absent, and that
                // null is what leads into the add branch.
                sheet = this.GetSheet(sheetName);
                if (sheet == null)
                {
                    int sheetCount = this.GetSheetCount();
                    object[] parameters;
                    // Sheets.Item with the count fetches the last sheet, because the collection is
                    // 1-based. Add receives it as its After argument with Before missing, so the
                    // new sheet is placed at the end and then renamed.
                    parameters = new object[] { sheetCount };
                    afterSheet = _sheets.GetType().InvokeMember(
                        "Item",
                        BindingFlags.GetProperty,
                        null,
                        _sheets,
                        parameters);
                    parameters = new object[] { Type.Missing, afterSheet };
                    sheet = _sheets.GetType().InvokeMember(
                        "Add",
                        BindingFlags.InvokeMethod,
                        null,
                        _sheets,
                        parameters);
                    parameters = new object[] { sheetName };
                    sheet.GetType().InvokeMember(
                        "Name",
                        BindingFlags.SetProperty,
                        null,
                        sheet,
                        parameters);
                }
            }
            finally
            {
                // Both the last-sheet reference and the new or found sheet are released, even when
                // a call throws.
                ReleaseAll(afterSheet);
                ReleaseAll(sheet);
            }
        }

        /// <summary>
        /// 指定のシート以外のシートを削除する。
        /// </summary>
        /// <param name="sheetName"></param>
        public void DeleteSheetsExcept(String sheetName)
        {
            object sheet = null;
            object name = null;
            try
            {
                int sheetCount = this.GetSheetCount();
                // Walks from the last index down to 1, so deleting a sheet does not shift indexes
                // still to be visited. The name comparison ignores case, so "Data" keeps a sheet
                // named "DATA".
                for (int i = sheetCount; i >= 1; i--)
                {
                    // References from the previous pass are released before they are overwritten;
                    // the finally block releases those from the last pass.
                    ReleaseAll(name);
                    ReleaseAll(sheet);
                    object[] parameters;
                    parameters = new object[] { i };
                    sheet = _sheets.GetType().InvokeMember(
                        "Item",
                        BindingFlags.GetProperty,
                        null,
                        _sheets,
                        parameters);
                    name = sheet.GetType().InvokeMember(
                        "Name",
                        BindingFlags.GetProperty,
                        null,
                        sheet,
                        null);
                    if (String.Compare(name.ToString(), sheetName, true) != 0)
                    {
                        sheet.GetType().InvokeMember(
                             "Delete",
                             BindingFlags.InvokeMethod,
                             null,
                             sheet,
                             null);
                    }
                }
            }
            finally
            {
                ReleaseAll(name);
                ReleaseAll(sheet);
            }
        }

        /// <summary>
        /// シート数を取得する。
        /// </summary>
        /// <returns>シート数。</returns>
        public int GetSheetCount()
        {
            object obj = null;
            int count = 0;
            // With no workbook open the count is 0. The boxed Count value goes through ReleaseAll,
            // which does nothing for non-COM values.
            if (_sheets == null)
            {
                return 0;
            }

            try
            {
                obj = _sheets.GetType().InvokeMember(
                            "Count",
                            BindingFlags.GetProperty,
                            null,
                            _sheets,
                            null);
                count = (int)obj;
            }
            finally
            {
                ReleaseAll(obj);
            }
            return count;
        }

        /// <summary>
        /// 範囲にセル値を設定する。
        /// </summary>
        /// <param name="sheetName">シート名。</param>
        /// <param name="rangeName">範囲名。</param>
        /// <param name="val">値。</param>
        public void SetValue(String sheetName, String rangeName, object val)
        {
            object sheet = null;
            object range = null;
            try
            {
                // A missing sheet or an unusable range name ends the call quietly with nothing
                // written. rangeName is any address Range accepts, such as "B2".
                sheet = this.GetSheet(sheetName);
                if (sheet == null)
                {
                    return;
                }
                range = this.GetRange(sheet, rangeName);
                if (range == null)
                {
                    return;
                }
                object[] parameters;
                parameters = new object[] { val };
                range.GetType().InvokeMember(
                    "Value",
                    BindingFlags.SetProperty,
                    null,
                    range,
                    parameters);
            }
            finally
            {
                ReleaseAll(range);
                ReleaseAll(sheet);
            }
        }

        /// <summary>
        /// 範囲にセル値の配列を設定する。
        /// </summary>
        /// <param name="sheetName">シート名。</param>
        /// <param name="row">行番号。</param>
        /// <param name="col">列番号。</param>
        /// <param name="values">二次元配列の値。</param>
        public void SetValues(String sheetName, int row, int col, object[,] values)
        {
            object sheet = null;
            object range = null;
            object cellStart = null;
            object cellEnd = null;
            // The target range is sized from the array, so row 2, column 3 with a 4 by 5 array
            // spans cells (2,3) to (5,7). The whole array is written in one Value assignment.
            int rows = values.GetLength(0);
            int cols = values.GetLength(1);
            try
            {
                sheet = this.GetSheet(sheetName);
                if (sheet == null)
                {
                    return;
                }

                cellStart = this.GetCell(sheet, row, col);
                cellEnd = this.GetCell(sheet, row + rows - 1, col + cols - 1);
                range = this.GetRange(sheet, cellStart, cellEnd);
                if (range == null)
                {
                    return;
                }
                object[] parameters;
                parameters = new object[] { values };
                range.GetType().InvokeMember(
                    "Value",
                    BindingFlags.SetProperty,
                    null,
                    range,
                    parameters);
            }
            finally
            {
                ReleaseAll(cellEnd);
                ReleaseAll(cellStart);
                ReleaseAll(range);
                ReleaseAll(sheet);
            }
        }

        /// <summary>
        /// シートを取得する。
        /// </summary>
        /// <param name="sheetName">シート名。</param>
        /// <returns>シートオブジェクト。シートがない場合は null。</returns>
        private object GetSheet(String sheetName)
        {
            // This and the Range and Cell helpers below swallow every exception and return null,
            // so callers test for null instead of catching. The caller must release the returned
            // object.
            object sheet = null;
            if (_sheets == null)
            {
                return null;
            }
            try
            {
                object[] parameters;
                parameters = new object[] { sheetName };
                sheet = _sheets.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    _sheets,
                    parameters);
            }
            catch
            {

            }
            return sheet;
        }

        private object GetRange(object sheet, String rangeName)
        {
            object range = null;
            try
            {
                object[] parameters;
                parameters = new object[] { rangeName, Type.Missing };
                range = sheet.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    sheet,
                    parameters);
            }
            catch
            {

            }
            return range;
        }

        private object GetRange(object sheet, object cellStart, object cellEnd)
        {
            object range = null;
            try
            {
                object[] parameters;
                parameters = new object[] { cellStart, cellEnd };
                range = sheet.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    sheet,
                    parameters);
            }
            catch
            {

            }
            return range;
        }

        private object GetCell(object sheet, int row, int col)
        {
            object cell = null;
            object cells = null;
            try
            {
                // Cells is needed only to reach one cell, so it is released in finally while the
                // cell itself is returned to the caller.
                cells = sheet.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    sheet,
                    null);
                object[] parameters;
                parameters = new object[] { row, col };
                cell = cells.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    cells,
                    parameters);

            }
            catch
            {

            }
            finally
            {
                ReleaseAll(cells);
            }
            return cell;
        }

        /// <summary>
        /// オブジェクトの参照カウントを減らす。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static int Release(object obj)
        {
            // Only COM objects are released; null and ordinary .NET values give 0, which also ends
            // the loop in ReleaseAll.
            int count = 0;
            if (obj != null && Marshal.IsComObject(obj))
            {
                count = Marshal.ReleaseComObject(obj);
            }
            return count;
        }

        /// <summary>
        /// オブジェクトの参照カウントがゼロになるまで減らす。
        /// </summary>
        /// <param name="obj"></param>
        private static void ReleaseAll(object obj)
        {
            try
            {
                // i starts at 1 only to enter the loop. Release is then called repeatedly until it
                // reports a count of 0, so every reference held by the runtime wrapper is dropped.
                for (int i = 1; i > 0; i = Release(obj))
                {

                }
            }
            finally
            {
                obj = null;
            }
        }
    }
}
