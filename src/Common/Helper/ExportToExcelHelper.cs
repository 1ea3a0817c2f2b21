/*
 * Writes collections of objects to an .xlsx workbook with NPOI, choosing columns by reflection
 * over public properties. writeHeader and writeRow walk a type's properties in the same order and
 * under the same depth limit, so labels and values share columns as long as both get the same
 * selection list and level. A simple property becomes one column when its name is a key in the
 * selection; class and array properties are expanded into their own properties until level reaches
 * 0, and an array spreads its elements over extra rows below. ListDescriptorTrue and GetProp build
 * such a selection list, pairing each property name with a label from the message dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Common.Helper.Extention;
using System.Windows.Forms;
using System.IO;
using Common.Model;
using Common.Model.Internal;
using Common.MessageDictionary;
using Common.Model.Descriptors;

namespace Common.Helper
{
    public class ExportToExcelHelper
    {
        /// <summary>
        /// No SkipExportAttribute means included; with one, the property is included only when
        /// includeParams is given and listed in IncludedType, so IncludedType {1, 2} includes it
        /// for 2 and excludes it for null. The attribute is matched by exact type, so subclasses of
        /// it are not recognized.
        /// </summary>
        public static bool IncludeProperty(PropertyInfo property, int? includeParams)
        {
            var att = property.GetCustomAttributes(true).Where(v => v.GetType() == typeof(SkipExportAttribute)).FirstOrDefault() as SkipExportAttribute;
            if (att == null || (includeParams != null && att.IncludedType.Contains((int)includeParams)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The recursive call goes through ListDescriptorTrue without includeParams, so inside
        /// nested types every property carrying SkipExportAttribute is left out whatever the top
        /// level received.
        /// </summary>
        public static void GetProp(PropertyInfo property, List<KeyString> propertyList, int level, int? includeParams)
        {
            var messageDictionaryManager = MessageDictonaryManager.Instance();
            // string is a class, so it has to be tested here before the IsClass branch, which
            // would otherwise open its properties as a nested type.
            if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string) || property.PropertyType == typeof(DateTime) || property.PropertyType == typeof(TimeSpan))
            {
                if (IncludeProperty(property, includeParams))
                    propertyList.Add(new KeyString(property.Name, messageDictionaryManager.GetProperty(property.Name)));
            }
            else if (property.PropertyType.IsEnum)
            {
                if (IncludeProperty(property, includeParams))
                    propertyList.Add(new KeyString(property.Name, messageDictionaryManager.GetProperty(property.Name)));
            }
            else if (property.PropertyType.IsArray)
            {
                // At level 0 nested types add nothing, which also ends recursion for types that
                // refer to themselves.
                if (level <= 0)
                {
                    return;
                }
                if (IncludeProperty(property, includeParams))
                {
                    Type t = property.PropertyType.GetElementType();
                    ListDescriptorTrue(propertyList, t, level - 1);
                }
            }
            else if (property.PropertyType.IsClass)
            {
                if (level <= 0)
                {
                    return;
                }
                if (IncludeProperty(property, includeParams))
                {
                    ListDescriptorTrue(propertyList, property.PropertyType, level - 1);
                }
            }
            else
            {
                // Reached for value types that are neither primitive nor enum, such as decimal,
                // Guid or Nullable types, which get one column.
                if (IncludeProperty(property, includeParams))
                    propertyList.Add(new KeyString(property.Name, messageDictionaryManager.GetProperty(property.Name)));
            }
        }
        public static void ListDescriptorTrue(List<KeyString> propertyList, Type t, int level, int? includeParams = null)
        {
            var prop = t.GetProperties();
            if (prop.Length == 0)
                return;
            foreach (var property in prop)
            {
                GetProp(property, propertyList, level, includeParams);
            }
        }
        /// <summary>
        /// Writes one cell at column countCell and returns the next free column so calls can be
        /// chained; a null style leaves the default.
        /// </summary>
        public static int writeCell(IRow row, string cellValue, int countCell, ICellStyle boldStyle)
        {
            ICell cell = row.CreateCell(countCell, CellType.String);
            cell.SetCellValue(cellValue);
            if (boldStyle != null)
                cell.CellStyle = boldStyle;
            countCell++;
            return countCell;
        }
        public static int writeCell(IRow row, double cellValue, int countCell, ICellStyle boldStyle)
        {
            ICell cell = row.CreateCell(countCell, CellType.Numeric);
            cell.SetCellValue(cellValue);
            if (boldStyle != null)
                cell.CellStyle = boldStyle;
            countCell++;
            return countCell;
        }
        public static int writeCellHeader(IRow row, string header, int countCell, ICellStyle boldStyle)
        {
            return writeCell(row, header, countCell, boldStyle);
        }

        /// <summary>
        /// Returns the column after the last label written. A simple property gets a cell only if
        /// its name is a key in listPropertySelected, labelled with that entry's Value. Matching is
        /// by name alone, so a nested Id matches the same entry as a top-level Id and gets a column
        /// of its own. Nested types are entered while level is above 0 and only when the property
        /// has no SkipExportAttribute at all, regardless of IncludedType.
        /// </summary>
        public static int writeHeader(Type t, ICellStyle boldStyle, IRow row, IEnumerable<KeyString> listPropertySelected, int level, int startColumn)
        {
            var prop = t.GetProperties();

            int countCell = startColumn;
            foreach (var prop2 in prop)
            {
                if (prop2.PropertyType.IsPrimitive || prop2.PropertyType == typeof(string) || prop2.PropertyType == typeof(DateTime) || prop2.PropertyType == typeof(TimeSpan))
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == prop2.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        countCell = writeCellHeader(row, propExcelValue.Value, countCell, boldStyle);
                    }
                }
                else if (prop2.PropertyType.IsEnum)
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == prop2.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        countCell = writeCellHeader(row, propExcelValue.Value, countCell, boldStyle);
                    }
                }
                else if (prop2.PropertyType.IsArray)
                {
                    if (level > 0)
                    {
                        var attribute = prop2.GetCustomAttributes(true).Where(v => v.GetType() == typeof(SkipExportAttribute)).FirstOrDefault();
                        if (attribute == null)
                        {
                            // An array contributes its element type's columns once; its element
                            // count only affects rows in writeRow.
                            countCell = writeHeader(prop2.PropertyType.GetElementType(), boldStyle, row, listPropertySelected, level - 1, countCell);
                        }
                    }
                }
                else if (prop2.PropertyType.IsClass)
                {
                    if (level > 0)
                    {
                        var attribute = prop2.GetCustomAttributes(true).Where(v => v.GetType() == typeof(SkipExportAttribute)).FirstOrDefault();
                        if (attribute == null)
                        {
                            countCell = writeHeader(prop2.PropertyType, boldStyle, row, listPropertySelected, level - 1, countCell);
                        }
                    }
                }
                else
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == prop2.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        countCell = writeCellHeader(row, propExcelValue.Value, countCell, boldStyle);
                    }
                }
            }
            return countCell;
        }

        /// <summary>
        /// Writes one model across row from column start and reports through startAfter the column
        /// after its last cell. The return value starts at startRow and grows to startRow + i for
        /// the highest element index i in any array held directly by this model, so with startRow 1
        /// it is the number of rows the model occupies: an array of 3 elements makes it return 3,
        /// which callers add to their row index.
        /// </summary>
        public static int writeRow<T>(T model, ISheet sheet, IRow row, IEnumerable<KeyString> listPropertySelected, int start, int startRow, int level, out int startAfter)
        {
            int rowCount = startRow;
            int countCell = start;
            var prop = model.GetType().GetProperties();
            foreach (var property in prop)
            {
                if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string) || property.PropertyType == typeof(DateTime) || property.PropertyType == typeof(TimeSpan))
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == property.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        string value = property.GetValue(model)?.ToString() ?? "";
                        // decimal is not primitive and never reaches this branch, so only double
                        // and float become numeric cells; int, long, bool and DateTime are written
                        // as ToString text.
                        if (new Type[] { typeof(double), typeof(decimal), typeof(float), typeof(float) }.Contains(property.PropertyType))
                            writeCell(row, Convert.ToDouble(property.GetValue(model)), countCell, null);
                        else
                            writeCell(row, value, countCell, null);
                        countCell++;
                    }
                }
                else if (property.PropertyType.IsEnum)
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == property.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        // The enum value's text goes through the message dictionary to get the
                        // shown label; a null value is passed as an empty string.
                        string value = MessageDictonaryManager.Instance().GetNameFromEnumValue("GetValue", property.GetValue(model)?.ToString() ?? "");
                        writeCell(row, value, countCell, null);
                        countCell++;
                    }
                }
                else if (property.PropertyType.IsArray)
                {
                    if (level > 0)
                    {
                        var attribute = property.GetCustomAttributes(true).Where(v => v.GetType() == typeof(SkipExportAttribute)).FirstOrDefault();
                        if (attribute == null)
                        {
                            // The cast needs an element type derived from Models, otherwise it
                            // throws and the whole export ends in the caller's catch.
                            Models[] values = (Models[])property.GetValue(model);
                            // Without elements the columns stay in place, left blank.
                            bool noValues = values == null || values.Length == 0;
                            // The placeholder comes from the element type's parameterless
                            // constructor; its default values fill the columns so the width
                            // matches the header, and the loop below blanks them.
                            if (noValues)
                                values = new[] { (Models)Activator.CreateInstance(property.PropertyType.GetElementType()) };
                            // Every element starts at column countCell2, so elements stack
                            // vertically: element 0 shares the model's row and element i goes i
                            // rows below, reusing a row an earlier model already created. The row
                            // counts returned by these nested calls are not used, so only arrays
                            // held directly by this model extend rowCount.
                            int countCell2 = countCell;
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (i == 0)
                                {
                                    writeRow(values[i], sheet, row, listPropertySelected, countCell2, rowCount, level - 1, out countCell);
                                }
                                else
                                {
                                    writeRow(values[i], sheet, sheet.GetRow(row.RowNum + i) ?? sheet.CreateRow(row.RowNum + i), listPropertySelected, countCell2, rowCount, level - 1, out countCell);
                                    rowCount = Math.Max(rowCount, startRow + i);
                                }
                            }
                            for (int c = countCell2; noValues && c < countCell; c++)
                                row.GetCell(c).SetBlank();
                        }
                    }
                }
                else if (property.PropertyType.IsClass)
                {
                    if (level > 0)
                    {
                        var attribute = property.GetCustomAttributes(true).Where(v => v.GetType() == typeof(SkipExportAttribute)).FirstOrDefault();
                        if (attribute == null)
                        {
                            // Without the object its columns stay in place, left blank.
                            var value = property.GetValue(model);
                            int firstCell = countCell;
                            // A null object is replaced by a new instance of the declared type so
                            // its columns keep their places, then those cells are blanked; that
                            // type needs a parameterless constructor.
                            writeRow(value ?? Activator.CreateInstance(property.PropertyType), sheet, row, listPropertySelected, countCell, rowCount, level - 1, out countCell);
                            for (int c = firstCell; value == null && c < countCell; c++)
                                row.GetCell(c).SetBlank();
                        }
                    }
                }
                else
                {
                    KeyString propExcelValue = listPropertySelected.Where(k => k.Key == property.Name).FirstOrDefault();
                    if (propExcelValue != null)
                    {
                        writeCell(row, property.GetValue(model)?.ToString() ?? "", countCell, null);
                        countCell++;
                    }
                }
            }
            startAfter = countCell;
            return rowCount;
        }


        #region export to excel

        /// <summary>
        /// Writes each item of arrayRow as one or more rows under a bold header row and returns
        /// true once the file is saved. An empty fileName opens a save dialog pre-filled with the
        /// sheet name; cancelling returns false and creates no file. Any exception, such as an
        /// unwritable path, is logged and turns into false.
        /// </summary>
        public static bool ExportToExcel<T>(List<KeyString> listPropertySelected, string NameSheet, IEnumerable<T> arrayRow, string fileName = "")
        {
            try
            {
                var dialogResult = DialogResult.OK;
                if (fileName == null || fileName == "")
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "xlsx files (*.xlsx)|*.xlsx; |All files (*.*)|*.*";
                        saveFileDialog.RestoreDirectory = false;
                        saveFileDialog.FileName = NameSheet;
                        dialogResult = saveFileDialog.ShowDialog();
                        fileName = saveFileDialog.FileName;
                    }
                }

                if (dialogResult == DialogResult.OK)
                {
                    IWorkbook workbook = new XSSFWorkbook();

                    ISheet sheet = workbook.CreateSheet(NameSheet);
                    // The same level must go to writeHeader and writeRow, here allowing two nested
                    // layers below T, or labels and values fall out of line.
                    int level = 2;
                    IRow headerRow = sheet.CreateRow(0);
                    // Define a cell style and font
                    IFont boldFont = workbook.CreateFont();
                    boldFont.IsBold = true;
                    boldFont.FontHeightInPoints = 12; // Larger font size
                    ICellStyle boldStyle = workbook.CreateCellStyle();
                    boldStyle.SetFont(boldFont);

                    writeHeader(typeof(T), boldStyle, headerRow, listPropertySelected, level, 0);

                    IRow row;
                    // Create data rows and cells

                    // write the row
                    int rowIndex = 1;
                    int start = 0;
                    for (int i = 0; i < arrayRow.Count(); i++)
                    {
                        // rowIndex advances by the rows each item used: one for an item without
                        // multi-element arrays, three for an item whose array holds 3 elements.
                        row = sheet.CreateRow(rowIndex);
                        rowIndex += writeRow(arrayRow.ElementAt(i), sheet, row, listPropertySelected, start, 1, level, out var after);
                    }

                    // Sizes columns 0 through listPropertySelected.Count, one more than the number
                    // of selected keys.
                    for (int columnIndex = 0; columnIndex <= listPropertySelected.Count; columnIndex++)
                    {
                        sheet.AutoSizeColumn(columnIndex);
                    }

                    // Save the workbook to a file
                    using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        // FileMode.Create replaces an existing file; since the workbook is built
                        // in memory first, an exception before this point leaves no file behind.
                        workbook.Write(stream, false);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "ExportToExcel");
                return false;
            }
        }

        /// <summary>
        /// Lays out one header object above its lines: row 0 holds labels for H, row 1 the header's
        /// values, row 2 labels for L, and lines start at row 3. Returning nothing, it gives the
        /// caller no way to tell a cancelled dialog from a logged exception.
        /// </summary>
        public static void ExportToExcel<H, L>(IEnumerable<KeyString> listPropertyHeaderSelected, IEnumerable<KeyString> listPropertyLinesSelected, string nameSheet, H header, IEnumerable<L> arrayRow, string fileName = "")
        {
            try
            {
                var dialogResult = DialogResult.OK;
                if (fileName == null || fileName == "")
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "xlsx files (*.xlsx)|*.xlsx; |All files (*.*)|*.*";
                        saveFileDialog.RestoreDirectory = false;
                        saveFileDialog.FileName = fileName;
                        dialogResult = saveFileDialog.ShowDialog();
                        fileName = saveFileDialog.FileName;
                    }
                }

                if (dialogResult == DialogResult.OK)
                {
                    IWorkbook workbook = new XSSFWorkbook();

                    ISheet sheet = workbook.CreateSheet(nameSheet);
                    int level = 2;
                    IRow headerRow = sheet.CreateRow(0);
                    // Define a cell style and font
                    IFont boldFont = workbook.CreateFont();
                    boldFont.IsBold = true;
                    boldFont.FontHeightInPoints = 12; // Larger font size
                    ICellStyle boldStyle = workbook.CreateCellStyle();
                    boldStyle.SetFont(boldFont);

                    writeHeader(typeof(H), boldStyle, headerRow, listPropertyHeaderSelected, level, 0);
                    IRow headerHeaderRow = sheet.CreateRow(1);
                    // The header object's own row count is discarded, so the line labels always go
                    // to row 2.
                    writeRow(header, sheet, headerHeaderRow, listPropertyHeaderSelected, 0, 1, level, out var _);

                    IRow headerLineRow = sheet.CreateRow(2);
                    boldFont.IsBold = true;
                    writeHeader(typeof(L), boldStyle, headerLineRow, listPropertyLinesSelected, level, 0);

                    IRow row;
                    // Create data rows and cells
                    // write the row
                    int rowIndex = 3;
                    int start = 0;
                    for (int i = 0; i < arrayRow.Count(); i++)
                    {
                        row = sheet.CreateRow(rowIndex);
                        rowIndex += writeRow(arrayRow.ElementAt(i), sheet, row, listPropertyLinesSelected, start, 1, level, out var _);
                    }

                    // Header and lines share the same columns, so sizing covers up to the larger
                    // of the two selection counts.
                    for (int columnIndex = 0; columnIndex <= Enumerable.Max(new[] { listPropertyHeaderSelected.Count(), listPropertyLinesSelected.Count() }); columnIndex++)
                    {
                        sheet.AutoSizeColumn(columnIndex);
                    }

                    // Save the workbook to a file
                    using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        workbook.Write(stream, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "ExportToExcel");
            }
        }

        /// <summary>
        /// Reads sheets, headers and lines in step by index: table i goes to the sheet named by
        /// sheets at i, with the selection and rows found at i in the other two. The dialog is
        /// always shown, fileName only pre-filling it. Unlike the other exports, an exception is
        /// logged and then rethrown to the caller.
        /// </summary>
        public static void ExportToExcelMultiTable(IEnumerable<string> sheets, IEnumerable<IEnumerable<KeyString>> headers, IEnumerable<IEnumerable<Models>> lines, string fileName = "")
        {
            try
            {
                var dialogResult = DialogResult.OK;
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "xlsx files (*.xlsx)|*.xlsx; |All files (*.*)|*.*";
                    saveFileDialog.RestoreDirectory = false;
                    saveFileDialog.FileName = fileName;
                    dialogResult = saveFileDialog.ShowDialog();
                    fileName = saveFileDialog.FileName;
                }

                if (dialogResult == DialogResult.OK)
                {
                    // Maps each sheet name to its next free row, so a repeated name appends its
                    // table below the earlier one on the same sheet. Example: a first table of two
                    // one-row items on sheet A fills rows 0 to 2, so the next table for A puts its
                    // header at row 3.
                    var sheetValues = new Dictionary<string, int>();
                    IWorkbook workbook = new XSSFWorkbook();
                    for (int i = 0; i < headers.Count(); i++)
                    {
                        var nameSheet = sheets.ElementAt(i);
                        int rowIndex = 0;
                        ISheet sheet;
                        if (sheetValues.TryGetValue(nameSheet, out rowIndex))
                        {
                            sheet = workbook.GetSheet(nameSheet);
                        }
                        else
                        {
                            sheet = workbook.CreateSheet(nameSheet);
                            sheetValues.Add(nameSheet, rowIndex);
                        }
                        int level = 2;
                        IEnumerable<KeyString> listPropertySelected = headers.ElementAt(i);
                        int start = 0;
                        var arrayRow = lines.ElementAt(i);
                        IRow headerRow = sheet.CreateRow(rowIndex);
                        // Define a cell style and font
                        IFont boldFont = workbook.CreateFont();
                        boldFont.IsBold = true;
                        boldFont.FontHeightInPoints = 12; // Larger font size
                        ICellStyle boldStyle = workbook.CreateCellStyle();
                        boldStyle.SetFont(boldFont);

                        // Header columns come from the runtime type of the first line; an empty
                        // table still leaves an empty header row that rowIndex steps past.
                        if (arrayRow.Any())
                            writeHeader(arrayRow.FirstOrDefault().GetType(), boldStyle, headerRow, listPropertySelected, level, 0);

                        rowIndex++;
                        IRow row;
                        // Create data rows and cells
                        // write the row
                        for (int idx = 0; idx < arrayRow.Count(); idx++)
                        {
                            row = sheet.CreateRow(rowIndex);
                            rowIndex += writeRow(arrayRow.ElementAt(idx), sheet, row, listPropertySelected, start, 1, level, out var _);
                        }
                        sheetValues[nameSheet] = rowIndex;
                    }

                    // Sizing runs once per entry of sheets, so a sheet named twice is sized once
                    // for each of its tables, using that table's key count.
                    for (int i = 0; i < sheets.Count(); i++)
                    {
                        var currentSheet = workbook.GetSheet(sheets.ElementAt(i));
                        for (int columnIndex = 0; columnIndex <= headers.ElementAt(i).Count(); columnIndex++)
                        {
                            currentSheet.AutoSizeColumn(columnIndex);
                        }
                    }

                    // Save the workbook to a file
                    using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        workbook.Write(stream, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, 1000, "ExportToExcelMultiTable");
                throw ex;
            }
        }
        #endregion
    }
}
