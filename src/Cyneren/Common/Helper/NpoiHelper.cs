/*
 * Wraps NPOI to load and save Excel workbooks and to create sheets, rows and typed cells.
 * ReadWorkbook tries the .xlsx reader first and falls back to the .xls reader on the same stream.
 * Loading and saving log any exception and return null or false instead of throwing. The create
 * helpers pass calls through to NPOI and return null when given a null parent, so a chain of calls
 * returns null instead of throwing when the workbook is missing.
 */
using Common.Helper.Extention;
using Common.Helper.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.IO;
using System.Security.Cryptography;

namespace Common.Helper
{
    public static class NpoiHelper
    {
        public static IWorkbook ReadWorkbook(string path)
        {
            IWorkbook workbook = null;
            FileStream fs = null;
            // fs is disposed in the finally clause on every path, including when a reader throws.
            try
            {
                // FileShare.ReadWrite lets the file be opened while another process still holds it
                // open for writing.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // A file that is not a valid .xlsx package makes XSSFWorkbook throw; that error is
                // swallowed so the .xls reader can try next.
                try { workbook = new XSSFWorkbook(fs, false); }
                catch { workbook = null; }
                if (workbook != null) return workbook;
                // Rewinds the stream, since the failed .xlsx attempt may already have read part of
                // it.
                fs.Position = 0;
                // If the .xls reader also fails, the outer catch logs the error and returns null.
                workbook = new HSSFWorkbook(fs);
                return workbook;
            }
            catch (Exception e) {Logger.Error(e); return null; }
            finally { if (fs != null) { fs.Dispose(); } }
        }

        public static bool SaveWorkbook(IWorkbook wb, string path)
        {
            try
            {
                // A null workbook returns false without creating or truncating any file.
                if (wb == null) return false;
                // FileMode.Create overwrites any existing file at path.
                using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    wb.Write(fileStream);
                }
                return true;
            }
            catch (Exception e) { Logger.Error(e); return false; }
        }

        #region 创建工作表 创建行 创建单元格
        /// <summary>
        /// 创建工作表
        /// </summary>
        public static ISheet CreateSheet(IWorkbook wb, string sheetName)
        {
            if (wb == null) return null;
            return wb.CreateSheet(sheetName);
        }

        /// <summary>
        /// 创建工作表中的行
        /// </summary>
        public static IRow CreateSheet(ISheet ws, int rowIndex)
        {
            // This CreateSheet overload takes a sheet and an index and returns a new row, or null
            // when the sheet is null.
            if (ws == null) return null;
            return ws.CreateRow(rowIndex);
        }

        /// <summary>
        /// 创建row中的cell
        /// </summary>
        public static ICell CreateCell(IRow row, int cellIndex, string value)
        {
            if (row == null) return null;
            // Each CreateCell overload creates the cell at cellIndex and sets its value through
            // the SetCellValue overload for the parameter's type.
            var cell = row.CreateCell(cellIndex);
            cell.SetCellValue(value);
            return cell;
        }
        /// <summary>
        /// 创建row中的cell
        /// </summary>
        public static ICell CreateCell(IRow row, int cellIndex, bool value)
        {
            if (row == null) return null;
            var cell = row.CreateCell(cellIndex);
            cell.SetCellValue(value);
            return cell;
        }

        /// <summary>
        /// 创建row中的cell
        /// </summary>
        public static ICell CreateCell(IRow row, int cellIndex, DateTime value)
        {
            if (row == null) return null;
            var cell = row.CreateCell(cellIndex);
            // The date is stored as a number, so the cell shows a number unless a date format
            // style is applied.
            cell.SetCellValue(value);
            return cell;
        }

        /// <summary>
        /// 创建row中的cell
        /// </summary>
        public static ICell CreateCell(IRow row, int cellIndex, double value)
        {
            if (row == null) return null;
            var cell = row.CreateCell(cellIndex);
            cell.SetCellValue(value);
            return cell;
        }

        /// <summary>
        /// 创建row中的cell
        /// </summary>
        public static ICell CreateCell(IRow row, int cellIndex, IRichTextString value)
        {
            if (row == null) return null;
            var cell = row.CreateCell(cellIndex);
            cell.SetCellValue(value);
            return cell;
        }
        #endregion
    }
}
