/*
 * Reads the barcode and quantity out of one row of a device import file, choosing the field layout
 * by DeviceImportType. It also formats header and item rows for export in pipe-separated layouts.
 * Both parsers log any exception and return an empty barcode or a zero quantity instead of
 * throwing. The remaining methods derive SHA-256 hex keys from the motherboard serial number read
 * through WMI. GetKey hashes the hash of that serial together with the caller's string.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using Common.Helper.Extention;
using Common.Model;
using Common.Enum;

namespace Common.Helper
{
    public static class DeviceHelper
    {
        public static string GetBarcode(string row, Common.Enum.DeviceImportType type)
        {
            try
            {
                string barcode = "";
               
                // Rows for which IsNullOrEmpties is true return "" without logging.
                if (row.IsNullOrEmpties())
                {
                    return "";
                }

                    switch (type)
                    {
                        case Common.Enum.DeviceImportType.Nerp:
                        case Common.Enum.DeviceImportType.SepSyrebex:
                        case Common.Enum.DeviceImportType.SepFazzoletto:

                        // Pipe-separated layouts: the barcode is the first field.
                        barcode = row.Split('|')[0];

                        break;
                        case Common.Enum.DeviceImportType.Ferd:
                        // Rows starting with "i" in either case are fixed-width, with the barcode
                        // in the 13 characters from index 23. Other rows are comma-separated and
                        // take the first field. A fixed-width row shorter than 36 characters
                        // throws and ends in the catch, returning "".
                        if (row.ToLower().StartsWith("i"))
                        {
                            barcode = row.Substring(23, 13);
                        }
                        else
                        {
                            barcode = row.Split(',')?[0] ?? "";
                        }
                        break;

                    case Common.Enum.DeviceImportType.Qiwo:
                        barcode = row.Left(13).Right(6);
                        break;

                    case Common.Enum.DeviceImportType.Mobo:
                        barcode = row.Substring(5, 13);
                        break;

                    default:
                        barcode = row.Left(13);
                        break;

                }

                // Barcodes beginning with five zeros are reduced with Right(8). This check runs
                // before Trim, so a barcode with leading spaces is not reduced.
                if (barcode.StartsWith("00000")) barcode = barcode.Right(8);
                return barcode.Trim();
            }
            catch (Exception er)
            {
                Logger.Error(er, 1000, "GetBarcode");
                return "";
            }
   


        }


        /// <summary>
        /// Rows for which IsNullOrEmpties is true give 0. Several layouts fall back to 1 when the
        /// field is present but is not an integer.
        /// </summary>
        public static int GetQuantity(string row, Common.Enum.DeviceImportType type)
        {
            try
            {
                var quantity = 1;
                if (row.IsNullOrEmpties()) return 0;
                switch (type)
                {
                    case Common.Enum.DeviceImportType.Mobo:
                        quantity = row.Substring(20).Trim().ToInt();
                        break;
                    case Common.Enum.DeviceImportType.Nerp:
                    case Common.Enum.DeviceImportType.SepSyrebex:
                    case Common.Enum.DeviceImportType.SepFazzoletto:
                       
                        // A row without a pipe has no index 1, so the lookup throws and the method
                        // returns 0 through the catch. A second field that ToIntOrNull rejects
                        // gives 1.
                        var q = row.Split('|');
                        quantity = q?[1].ToIntOrNull() ?? 1;
                        
                        break;

                    case Common.Enum.DeviceImportType.Ferd:
                        // Fixed-width rows hold the quantity in the 6 characters from index 36.
                        // int.Parse throws on anything non-numeric, which ends as 0.
                        if (row.ToLower().StartsWith("i"))
                        {
                            quantity = int.Parse(row.Substring(36, 6));
                        }
                        else
                        {
                            var q2 = row.Split(',');
                            quantity = q2?[1].ToIntOrNull() ?? 1;
                        }
                        break;
                    case Common.Enum.DeviceImportType.Qiwo:
                        
                        quantity = row.Substring(14).Trim().ToIntOrNull() ?? 1;
                        break;
                    default:
                        quantity = row.Substring(20).Trim().ToInt();
                        break;

                }
                return quantity;
            }
            catch (Exception er)
            {
                Logger.Error(er, 1000, "GetQuantity");
                return 0;
            }
            
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits joined by colons, e.g. {0x0A, 0x1B}
        /// becomes "0A:1B".
        /// </summary>
        private static string AddressBytesToString(byte[] addressBytes)
        {
            return String.Join(":", addressBytes.Select(b => b.ToString("X2")).ToArray());

        }

        private static string GetActivationKey()
        {
            return GetHashString(GetSerialMother());
        }

        public static string GetSerialMother()
        {
            // A single space marks that nothing was read. If the query returns several boards, the
            // last serial wins. Any exception, including a missing SerialNumber, resets the value
            // to the marker, and the method then returns "Errore". A serial that is itself a
            // single space is reported the same way.
            String serialMother = " ";
            try
            {
                ManagementObjectSearcher moSearcher =
                    new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_BaseBoard");
                foreach (ManagementObject wmi_HD in moSearcher.Get())
                {
                    serialMother = wmi_HD["SerialNumber"].ToString();
                }
            }
            catch (Exception)
            {
                serialMother = " ";
            }

            if (serialMother != " ")
                return serialMother;
            return "Errore";
        }


        /// <summary>
        /// SHA-256 over the UTF-8 bytes of the input, giving 32 bytes; a null input throws.
        /// </summary>
        public static byte[] GetHash(string inputString)
        {
            using (HashAlgorithm algorithm = SHA256.Create())
                return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
        }


        /// <summary>
        /// Lowercase hex of the hash, always 64 characters.
        /// </summary>
        public static string GetHashString(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in GetHash(inputString))
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// Combines this machine's serial hash with s and hashes again. The same s therefore gives
        /// the same key on one board and, in general, a different key on another. When the serial
        /// cannot be read, the key is derived from "Errore".
        /// </summary>
        public static string GetKey(string s)
        {
            return GetHashString(GetActivationKey() + s);
        }

        /// <summary>
        /// Only SepSyrebex has a header; every other type gives null.
        /// </summary>
        public static string GetHeaderExport(Common.Enum.DeviceImportType type)
        {
            string ret = null;
            switch (type)
            {
                case Common.Enum.DeviceImportType.SepSyrebex:
                    ret = "Barcode|Descrizione|Stock|Prezzo|Note";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns null for a null item, an empty barcode or an unlisted type. Numbers use the
        /// format 0.00 with the current culture's decimal separator. SepSyrebex rows are
        /// Barcode|Description|Quantity|Price|. and Nerp or SepFazzoletto rows put Price in both
        /// the third and fourth fields, e.g. "123|Pen|1.50|1.50".
        /// </summary>
        public static string GetExportRow(Common.Enum.DeviceImportType type, ItemForExportDeviceModel item)
        {
            switch (type)
            {
                case Common.Enum.DeviceImportType.SepSyrebex:

                    return item != null && !string.IsNullOrEmpty(item.Barcode)
                        ? $"{item.Barcode}|{item.Description}|{item.Quantity:0.00}|{item.Price:0.00}|."
                        : null;
                case Common.Enum.DeviceImportType.Nerp:
                case Common.Enum.DeviceImportType.SepFazzoletto:

                    return item != null && !string.IsNullOrEmpty(item.Barcode)
                        ? $"{item.Barcode}|{item.Description}|{item.Price:0.00}|{item.Price:0.00}"
                        : null;
                default:

                    return null;

            }

            
           
        }
        
    }

}
