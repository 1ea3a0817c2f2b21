/*
 * Builds a SQLite database holding an item catalog and returns it as gzip-compressed bytes. Build
 * creates the database in a uniquely named temporary file and adds the Info, Items and Barcodes
 * tables. It inserts every item and its barcodes in one transaction, then adds indexes, writes
 * summary rows to Info and vacuums the file. The file is then read back and compressed in memory,
 * and a finally block deletes it whether or not building succeeded. The small helpers run plain
 * SQL, bind named parameters by position, and turn null values into DBNull.
 */
using Common.Helper.Extention;
using Common.Model;
using System;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Common.Helper
{
    public static class ItemCatalogFile
    {
        /// <summary>
        /// Stored as the SchemaVersion row of the Info table.
        /// </summary>
        public const int SchemaVersion = 1;

        /// <summary>
        /// barcodeCount counts only barcode rows actually inserted. A null items array still yields
        /// a valid catalog with empty Items and Barcodes tables and an ItemCount of 0.
        /// </summary>
        public static byte[] Build(ItemCatalogModel[] items, out int barcodeCount)
        {
            barcodeCount = 0;
            items = items ?? Array.Empty<ItemCatalogModel>();
            // A fresh Guid per call gives each build its own temp file, so concurrent builds do
            // not collide.
            var path = Path.Combine(Path.GetTempPath(), "CynerenCatalogo_" + Guid.NewGuid().ToString("N") + ".db");
            // The finally clause deletes the temp file on success or failure; a failed delete is
            // logged rather than thrown.
            try
            {
                // Pooling=False means disposing the connection closes the file so it can be read
                // and deleted. Journal Mode=Off and Synchronous=Off skip SQLite's crash-recovery
                // writes for this temporary file.
                using (var cn = new SQLiteConnection("Data Source=" + path + ";Version=3;Pooling=False;Journal Mode=Off;Synchronous=Off"))
                {
                    cn.Open();
                    // The Search columns hold lower-cased copies of ItemCode and Description.
                    // Barcodes is keyed on the barcode text, so each barcode maps to exactly one
                    // item.
                    execute(cn, "CREATE TABLE Info (Key TEXT PRIMARY KEY, Value TEXT NOT NULL);" +
                                "CREATE TABLE Items (ID INTEGER PRIMARY KEY, ItemCode TEXT, ItemCodeSearch TEXT, Description TEXT, DescriptionSearch TEXT, " +
                                "PxC INTEGER NOT NULL, UM INTEGER NOT NULL, VatValue REAL NOT NULL, VatCode TEXT, Department TEXT, CategoryItem TEXT," +
                                " Price REAL, PriceGroup TEXT, PricePromo REAL, Stock REAL, WarehouseName TEXT, LastBuyDateTicks INTEGER NOT NULL, LastBuyQuantity REAL);" +
                                "CREATE TABLE Barcodes (Barcode TEXT PRIMARY KEY, ItemID INTEGER NOT NULL, Multiplier INTEGER NOT NULL) WITHOUT ROWID;");
                    // All item and barcode inserts share one transaction, so SQLite commits once
                    // instead of once per insert.
                    using (var tr = cn.BeginTransaction())
                    using (var cmd = cn.CreateCommand())
                    using (var bcmd = cn.CreateCommand())
                    {
                        cmd.Transaction = tr;
                        cmd.CommandText = "INSERT INTO Items VALUES (@ID,@ItemCode,@ItemCodeSearch,@Description,@DescriptionSearch,@PxC,@UM,@VatValue,@VatCode,@Department,@CategoryItem,@Price,@PriceGroup,@PricePromo,@Stock,@WarehouseName,@LastBuyDateTicks,@LastBuyQuantity)";
                        // addParameters returns the parameters in the order named, and the item[n]
                        // assignments below use those indexes.
                        var item = addParameters(cmd, "ID", "ItemCode", "ItemCodeSearch", "Description", "DescriptionSearch", "PxC", "UM", "VatValue", "VatCode", "Department", "CategoryItem", "Price", "PriceGroup", "PricePromo", "Stock", "WarehouseName", "LastBuyDateTicks", "LastBuyQuantity");
                        bcmd.Transaction = tr;
                        // INSERT OR IGNORE skips a barcode already stored for an earlier item.
                        // ExecuteNonQuery then returns 0, so the duplicate does not add to
                        // barcodeCount.
                        bcmd.CommandText = "INSERT OR IGNORE INTO Barcodes VALUES (@Barcode,@ItemID,@Multiplier)";
                        var barcode = addParameters(bcmd, "Barcode", "ItemID", "Multiplier");
                        foreach (var i in items)
                        {
                            // The same parameter objects are reused for every row, and only their
                            // values change. A null ItemCode stores NULL in ItemCode but an empty
                            // string in ItemCodeSearch.
                            item[0].Value = i.ID; item[1].Value = value(i.ItemCode); item[2].Value = (i.ItemCode ?? string.Empty).ToLowerInvariant();
                            item[3].Value = value(i.Description); item[4].Value = (i.Description ?? string.Empty).ToLowerInvariant();
                            item[5].Value = i.PxC; item[6].Value = i.UM; item[7].Value = i.VatValue; item[8].Value = value(i.VatCode);
                            item[9].Value = value(i.Department); item[10].Value = value(i.CategoryItem); item[11].Value = value(i.Price);
                            item[12].Value = value(i.PriceGroup); item[13].Value = value(i.PricePromo); item[14].Value = value(i.Stock);
                            // A missing LastBuyDate is stored as 0 ticks because the column is NOT
                            // NULL.
                            item[15].Value = value(i.WarehouseName); item[16].Value = i.LastBuyDate?.Ticks ?? 0L; item[17].Value = value(i.LastBuyQuantity);
                            cmd.ExecuteNonQuery();
                            foreach (var b in i.Barcodes ?? Array.Empty<ItemCatalogBarcodeModel>())
                            {
                                // Null or empty barcodes are neither inserted nor counted.
                                if (string.IsNullOrEmpty(b.Barcode)) continue;
                                barcode[0].Value = b.Barcode; barcode[1].Value = i.ID; barcode[2].Value = b.Multiplier;
                                barcodeCount += bcmd.ExecuteNonQuery();
                            }
                        }
                        tr.Commit();
                    }
                    // The indexes are created after the bulk insert, so each is built once over
                    // the loaded rows rather than updated on every insert.
                    execute(cn, "CREATE INDEX IX_Items_ItemCodeSearch ON Items(ItemCodeSearch);CREATE INDEX IX_Barcodes_ItemID ON Barcodes(ItemID);");
                    using (var cmd = cn.CreateCommand())
                    {
                        // Every Info value is stored as text; BuiltAtTicks comes from local time,
                        // not UTC.
                        cmd.CommandText = "INSERT INTO Info VALUES ('SchemaVersion', @v), ('BuiltAtTicks', @t), ('ItemCount', @i), ('BarcodeCount', @b)";
                        cmd.Parameters.AddWithValue("@v", SchemaVersion.ToString()); cmd.Parameters.AddWithValue("@t", DateTime.Now.Ticks.ToString());
                        cmd.Parameters.AddWithValue("@i", items.Length.ToString()); cmd.Parameters.AddWithValue("@b", barcodeCount.ToString());
                        cmd.ExecuteNonQuery();
                    }
                    // VACUUM rewrites the database compactly before its bytes are read.
                    execute(cn, "VACUUM;");
                }
                // The file is read only after the using block has closed the connection.
                var raw = File.ReadAllBytes(path);
                using (var ms = new MemoryStream())
                {
                    // leaveOpen is true, so disposing the GZipStream flushes the compressed data
                    // without closing ms, which is then copied out.
                    using (var gz = new GZipStream(ms, CompressionLevel.Optimal, true)) gz.Write(raw, 0, raw.Length);
                    return ms.ToArray();
                }
            }
            finally { try { if (File.Exists(path)) File.Delete(path); } catch (Exception e) { Logger.Error(e); } }
        }

        static void execute(SQLiteConnection cn, string sql) { using (var cmd = cn.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); } }
        /// <summary>
        /// Creates one parameter per name with an @ prefix, adds it to the command, and returns all
        /// of them in the given order for positional assignment.
        /// </summary>
        static SQLiteParameter[] addParameters(SQLiteCommand cmd, params string[] names) { var a = new SQLiteParameter[names.Length]; for (int i = 0; i < names.Length; i++) { a[i] = new SQLiteParameter("@" + names[i]); cmd.Parameters.Add(a[i]); } return a; }
        /// <summary>
        /// Maps null to DBNull.Value, which the provider writes as SQL NULL.
        /// </summary>
        static object value(object o) => o ?? DBNull.Value;
    }
}
