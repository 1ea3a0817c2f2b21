/*
 * Builds ESC/POS byte streams for a receipt printer and sends each document to the printer in one
 * batch. Every formatting method appends command bytes from the ESCPOS Commands class to the
 * shared _data buffer. Print hands the whole buffer to Commands.Print, addressed by a printer path
 * or by an ip:port string, and then clears it. PrintTicket lays out a sales receipt and
 * PrintManageDocument lays out a free-form document. Both start with store details read from the
 * cash settings and end with CloseAndCut and Print. Nothing reaches the printer until Print runs,
 * so commands take effect in the order they were buffered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Model;
using ESCPOS;
using ESCPOS.Utils;
using System.Windows.Documents;
using StandardHelper.Models;
using Common.Helper;
using Common.Helper.Extention;

namespace Common.Printers
{
    public class Printer
    {
        /// <summary>
        /// Holds the pending command and text bytes. Every public method appends to it, and only
        /// InitPrinter and Print (after sending) empty it.
        /// </summary>
        List<byte> _data;
        string _ip;
        int _port;
        /// <summary>
        /// When this is set and not empty, Print sends to it instead of the ip:port pair.
        /// </summary>
        string _printerPath;

        /// <summary>
        /// Network printer: Print builds its target from this ip and port, because _printerPath
        /// stays null.
        /// </summary>
        public Printer(string ip,int port)
        {
            _ip = ip;
            _port = port;
            _data = new List<byte>();
        }

        /// <summary>
        /// Printer addressed by path: this path takes precedence over the unset ip and port.
        /// </summary>
        public Printer(string printerPath)
        {
            _printerPath = printerPath;           
            _data = new List<byte>();
        }

        public void Print()
        {
            // Host h with port 9100 gives "h:9100". A non-empty path is used exactly as given.
            var path = _printerPath.IsNullOrEmpty()? string.Format($"{_ip}:{_port}"): _printerPath;

            Commands.Print(_data.ToArray(), path);
            // Clearing the buffer after sending makes the next document start empty. If
            // Commands.Print throws, the bytes stay buffered.
            _data.Clear();
        }

        public void InitPrinter()
        {
              // Discards anything already buffered, then resets the printer and selects font A,
              // normal size and left alignment.
              _data.Clear();


             _data.AddRange(Commands.InitializePrinter);
            SelectCharacterFont(Font.FontA);
            SelectCharSize(CharSizeWidth.SIZE1X, CharSizeHeight.SIZE1X);
            SelectJustification(Justification.LEFT);

        }

        public  void WriteLine(string line)
        {
            // Null or empty text adds nothing, not even a newline, so blank lines need LineFeed.
            if (line.IsNullOrEmpty())
                return;
            
            
            _data.AddRange(line.ToBytes());
            // Each line is terminated with its own newline byte so the printer advances after the
            // text.
            _data.AddRange("\n".ToBytes());
        }

        public  void OpenDrawer()
        {
            _data.AddRange(Commands.OpenDrawer);
        }

        public  void SelectUnderlineMode(UnderlineMode underlineMode)
        {
            _data.AddRange(Commands.SelectUnderlineMode(underlineMode));
        }

        public  void SelectLineSpacing(LineSpacing lineSpacing)
        {
            _data.AddRange(Commands.SelectLineSpacing(lineSpacing));
        }

        public  void DoubleStrike(OnOff @switch)
        {
            _data.AddRange(Commands.DoubleStrike(@switch));
        }

        public  void SelectCharacterFont(Font font)
        {
            _data.AddRange(Commands.SelectCharacterFont(font));
        }

        public  void SelectInternationalCharacterSet(CharSet charSet)
        {
            _data.AddRange(Commands.SelectInternationalCharacterSet(charSet));
        }

        public  void SelectPrintDirection(Direction direction)
        {
            _data.AddRange(Commands.SelectPrintDirection(direction));
        }

        public  void Turn90Degrees(ClockwiseDirection clockwiseDirection)
        {
            _data.AddRange(Commands.Turn90Degrees(clockwiseDirection));
        }

        public  void SelectCharSize(CharSizeWidth charSizeWidth, CharSizeHeight charSizeHeight)
        {
            _data.AddRange(Commands.SelectCharSize(charSizeWidth, charSizeHeight));
        }

        public  void SelectHRIPosition(HRIPosition hriPosition)
        {
            _data.AddRange( Commands.SelectHRIPosition(hriPosition));
        }

        public  void SelectCharSizeWidth(CharSizeWidth charSize)
        {
            _data.AddRange(Commands.SelectCharSizeWidth(charSize));
        }

        public  void UpsideDown(OnOff @switch)
        {
            _data.AddRange(Commands.UpsideDown(@switch));
        }

        public  void SelectCodeTable(CodeTable codeTable)
        {
            _data.AddRange(Commands.SelectCodeTable(codeTable));
        }

        public  void SelectJustification(Justification justification)
        {
            _data.AddRange(Commands.SelectJustification(justification));
        }

        public  void PaperCut()
        {
             _data.AddRange(Commands.PaperCut);
        }

        public  void EmphasisOn()
        {
     _data.AddRange(Commands.EmphasisON);
        }

        public  void EmphasisOff()
        {
         _data.AddRange(Commands.EmphasisOFF);
        }

        public  void FullPaperCut()
        {
           _data.AddRange(Commands.FullPaperCut);
        }

        public  void PrintMode(PrintMode printMode)
        {
          _data.AddRange(Commands.SelectPrintMode(printMode));
        }

        /// <summary>
        /// Defaults to a height of 162 dots and bar width SIZE3, the same height that
        /// PrintManageDocument passes for EAN13.
        /// </summary>
        public  void PrintBarCode(BarCodeType barCodeType, string barCode, int heightInDots = 162, BarcodeWidth barcodeWidth = BarcodeWidth.SIZE3)
        {
            _data.AddRange(Commands.PrintBarCode(barCodeType, barCode, heightInDots, barcodeWidth));
        }

        public  void PrintQRCode(string content, QRCodeModel qrCodemodel = QRCodeModel.M12, QRCodeCorrection qrodeCorrection = QRCodeCorrection.M07, QRCodeSize qrCodeSize = QRCodeSize.SIZE4)
        {
            _data.AddRange( Commands.PrintQRCode(content, qrCodemodel, qrodeCorrection, qrCodeSize));
        }

        /// <summary>
        /// Feeds five lines before cutting, then does a partial cut unless fullCut is true.
        /// </summary>
        public void CloseAndCut(bool fullCut = false)
        {
           
            LineFeed();
            LineFeed();
            LineFeed();
            LineFeed();
            LineFeed();

            if (fullCut)
                FullPaperCut();
                else
                PaperCut();
        }

         

       /// <summary>
       /// Appends a complete receipt to the buffer and sends it. It returns the document id built
       /// from the cash settings, or null if any step throws, after logging the exception through
       /// Error.
       /// </summary>
       public string PrintTicket(SellRow[] sellRow, Payments payments, CustomerModel customer,bool forInvoice,bool internalCopy,string ticketForBarcodes,string header)
        {
           

            try
            {
              
                SelectJustification(Justification.CENTER);
                DoubleStrike(OnOff.ON);
                // The store name is printed in double strike, and the address and fiscal lines
                // below it are printed normally.
                WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreName));
                DoubleStrike(OnOff.OFF);
                WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreAddress));
                WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StorePostalCode) + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string> (StandardHelper.Enum.CashSetting.StoreCity));
                WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreProvince) + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreZone)+"("+ GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreNation)+")");
                WriteLine(NerpLabels._Labels.Labels.VatNumber+" "+ GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreVatNumber));
                // The phone line is printed only when a phone number is configured.
                if (!GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreTel).IsNullOrEmpty())
                    WriteLine(NerpLabels._Labels.Labels.Tel+" " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreTel));
                LineFeed();

                WriteLine(header);
                LineFeed();



                SelectJustification(Justification.LEFT);

                // The columns are 30 + 6 + 12 = 48 characters wide. Total and payment labels are
                // padded to 36 characters so that their amounts line up under the price column.
                int descrWidth = 30;
                int vatWidth = 6;
                int paymentWidth = 12;
                int paymentPadWidth = descrWidth + vatWidth;

                WriteLine("DESCRIZIONE".PadRight(descrWidth, ' ') + "IVA".PadLeft(vatWidth, ' ') + "PREZZO".PadLeft(paymentWidth, ' '));

                double sumVat = 0;


                foreach (var row in sellRow)
                {
                    string description = $"{row.Quantity} x {row.Description}";
                    // "2 x Pizza" (9 characters) is padded to 30, while a description longer than
                    // 30 characters is cut to 30 so the columns don't shift.
                    if (description.Length > descrWidth)
                    {
                        description = description.Substring(0, descrWidth);
                    }
                    else
                    {
                        description = description.PadRight(descrWidth, ' ');
                    }

                    var price = row.Price;
                    string priceVal = $"{ price.ToString("0.00")}".PadLeft(paymentWidth, ' ');


                    var vat = row.Vat;
                    // P0 prints the rate as a whole percentage, for example 0.22 as 22 percent,
                    // right-aligned in 6 characters.
                    string vatVal = $"{ vat.ToString("P0")}".PadLeft(vatWidth, ' ');

                    WriteLine(description + vatVal + priceVal);


                    // A nullable Discount compares false when it is null, so only a positive
                    // discount gets its own SCONTO line with a blank VAT column.
                    if (row.Discount > 0)
                    {
                        var discount = row.Discount.Value;
                        var arrValue = $"{ discount.ToString("0.00")}".PadLeft(paymentWidth, ' ');
                        description = "SCONTO".PadRight(descrWidth, ' ');

                        vatVal = $"".PadLeft(vatWidth, ' ');

                        WriteLine(description + vatVal + arrValue);
                    }

                    // Adds VAT on the discounted price. Price 10, discount 2 and rate 0.22 add (10
                    // − 2) × 0.22 = 1.76. A null discount counts as 0.
                    sumVat = sumVat + (row.Price - (row.Discount.HasValue ? row.Discount.Value : 0)) * row.Vat;
                }


                // The sign of Arr picks the label and the sign is flipped for printing. Arr 1.50
                // prints SCONTO -1.50, and Arr -2 prints MAGGIORAZIONE 2.00. Zero prints nothing.
                if (payments.Arr > 0)
                {
                    WriteLine("SCONTO".PadRight(paymentPadWidth, ' ') + $"{-payments.Arr:0.00}".PadLeft(paymentWidth, ' '));

                }
                else if (payments.Arr < 0)
                {
                    WriteLine("MAGGIORAZIONE".PadRight(paymentPadWidth, ' ') + $"{-payments.Arr:0.00}".PadLeft(paymentWidth, ' '));

                }

                // The grand total is printed in double height and emphasis, and normal size is
                // restored afterwards for the lines that follow.
                SelectCharSize(CharSizeWidth.SIZE1X, CharSizeHeight.SIZE2X);

                EmphasisOn();

                WriteLine("TOTALE COMPLESSIVO".PadRight(paymentPadWidth, ' ') + $"{payments.Total:0.00}".PadLeft(paymentWidth, ' '));

                EmphasisOff();

                SelectCharSize(CharSizeWidth.SIZE1X, CharSizeHeight.SIZE1X);

                // The summed VAT is rounded to 2 decimals only for display, after the whole loop
                // has run.
                WriteLine("DI CUI IVA".PadRight(paymentPadWidth, ' ') + $"{Math.Round(sumVat,2):0.00}".PadLeft(paymentWidth, ' '));

                if (payments.TotalCash > 0 )
                {
                    WriteLine("Pagamento contante".PadRight(paymentPadWidth, ' ') + $"{payments.TotalCash:0.00}".PadLeft(paymentWidth, ' '));
                    
                    // Cash 20.00 against a total of 17.35 gives change of 2.65. Change is printed
                    // only when it is positive.
                    double rest = Math.Round(payments.TotalCash-payments.Total, 2);
                    if (rest > 0)
                        WriteLine("Resto".PadRight(paymentPadWidth, ' ') + $"{rest:0.00}".PadLeft(paymentWidth, ' '));

                   
                }

                if (payments.TotalCard > 0)
                {
                    WriteLine("Pagamento elettronico".PadRight(paymentPadWidth, ' ') + $"{payments.TotalCard:0.00}".PadLeft(paymentWidth, ' '));
                }

                if (payments.TotalTicket > 0)
                {
                    WriteLine("Pagamento buoni pasto".PadRight(paymentPadWidth, ' ') + $"{payments.TotalTicket:0.00}".PadLeft(paymentWidth, ' '));
                }

                SelectJustification(Justification.CENTER);
                LineFeed();
                WriteLine(DateTime.Now.ToString("G"));

                string newBarCode = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.CashID).ToString();
                var vatDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.VatDocumentId);
                // Reads the last used fiscal number and adds one. Nothing in this method stores
                // the new value.
                var newFiscalDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.LastUsedFiscalDocumentId) + 1;
                var newVirtualDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.LastUsedVirtualDocumentId);

                // Last fiscal 41, virtual 7 and cash ID 3 give the id "0042_0007_3" and the
                // printed line "DOCUMENTO N. 0007-0042".
                string documentUUid = $"{newFiscalDocId.ToString("0000")}_{newVirtualDocId.ToString("0000")}_{newBarCode}";
               
                WriteLine("DOCUMENTO N. " + newVirtualDocId.ToString("0000") + "-" + newFiscalDocId.ToString("0000"));
 
                WriteLine($"{vatDocId}");
      

                // The customer block is printed only when a customer is given with a name. Each
                // field passes through CleanInputPosRev before printing.
                if (customer is not null && !customer.Customer.IsNullOrEmpties())
                {
                    LineFeed();
                    WriteLine("--- Dati Cliente ---");
                    WriteLine(Common.Helper.PosRevHelper.CleanInputPosRev(customer.Customer));
                    if (!customer.Address.IsNullOrEmpties())
                        WriteLine(Common.Helper.PosRevHelper.CleanInputPosRev(customer.Address));
                    // Postal code, city and province print as "code city(prov)". Without a
                    // province the line is "code city", and if the code or the city is missing no
                    // address line is printed.
                    if (!customer.PostalCode.IsNullOrEmpties() && !customer.City.IsNullOrEmpties()&& !customer.Province.IsNullOrEmpties())
                        WriteLine(Common.Helper.PosRevHelper.CleanInputPosRev(customer.PostalCode) + " " + Common.Helper.PosRevHelper.CleanInputPosRev(customer.City) + "(" + Common.Helper.PosRevHelper.CleanInputPosRev(customer.Province) + ")");
                    else if (!customer.PostalCode.IsNullOrEmpties() && !customer.City.IsNullOrEmpties())
                        WriteLine(Common.Helper.PosRevHelper.CleanInputPosRev(customer.PostalCode) + " " + Common.Helper.PosRevHelper.CleanInputPosRev(customer.City));
                    
                    if (!customer.VatNumber.IsNullOrEmpties())
                        WriteLine("P.IVA: " +Common.Helper.PosRevHelper.CleanInputPosRev(customer.VatNumber));
                }

                if (forInvoice)
                {
                    LineFeed();
                    WriteLine("--- SEGUE FATTURA ---");
                }

               
                // Each electronic payment entry is printed as one text line, exactly as stored.
                if (payments.PosPayment.Any())
                {
                    LineFeed();
                    WriteLine("--- Pagamento Elettronico ---");
                    foreach (var row in payments.PosPayment)
                        WriteLine(row);
                }

                if (internalCopy)
                {
                    LineFeed();
                    WriteLine("--- COPIA CASSIERE ---");
                }

                // This uses the default partial cut. The whole receipt goes to the printer only
                // when Print runs.
                CloseAndCut();
 
                Print();

                return documentUUid;
            }
            catch (Exception x)
            {
                x.Error();
                return null;
            }
                
            
        }

        /// <summary>
        /// Adds one empty line, which is how blank lines are made because WriteLine skips empty
        /// text.
        /// </summary>
        public  void LineFeed()
        {
            _data.AddRange(Commands.LF);
        }


        /// <summary>
        /// Prints caller-supplied rows under the store header. It returns the document id when
        /// isTicket is true and an empty string otherwise.
        /// </summary>
        public string PrintManageDocument(string[] rows,  string barcode,string header,bool internalCopy,bool isTicket)
        {
            string newDocumentUuid = "";

            // For an internal copy, a first call with internalCopy false prints and sends a plain
            // copy before this one is built. This call then adds the cashier marker, and its own
            // id replaces the one from the first call when isTicket is true.
            if (internalCopy)
                newDocumentUuid = PrintManageDocument(rows, barcode, header, false,isTicket);

            SelectJustification(Justification.CENTER);
            DoubleStrike(OnOff.ON);
            WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreName));
            DoubleStrike(OnOff.OFF);
            WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreAddress));
            WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StorePostalCode) + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreCity));
            WriteLine(GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreProvince) + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreZone) + "(" + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreNation) + ")");
            WriteLine(NerpLabels._Labels.Labels.VatNumber + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreVatNumber));
            if (!GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreTel).IsNullOrEmpty())
                WriteLine(NerpLabels._Labels.Labels.Tel + " " + GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.StoreTel));
            LineFeed();


            // With no header, both the header line and its trailing feed are left out.
            if (!string.IsNullOrEmpty(header))
            {
                WriteLine(header);
                LineFeed();
            }

            SelectJustification(Justification.LEFT);

            foreach(var row in rows)
            {
                // Trailing and leading @ markers set alignment per row: "@Totale@" is centered,
                // "Totale@" is right-aligned and anything else is left-aligned. Every @ is then
                // stripped before printing.
                if (row.StartsWith("@") && row.EndsWith("@"))
                {
                    SelectJustification(Justification.CENTER);
                }
                else if (row.EndsWith("@"))
                {
                    SelectJustification(Justification.RIGHT);
                }
                else
                {
                    SelectJustification(Justification.LEFT);
                }



                var printRow = row.Replace("@", "");

                WriteLine(printRow);
                
            }

            LineFeed();
            WriteLine(DateTime.Now.ToString("G"));

            string newBarCode = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.CashID).ToString();
            var vatDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<string>(StandardHelper.Enum.CashSetting.VatDocumentId);
           

            // Only ticket documents get a fiscal and virtual number, built the same way as in
            // PrintTicket.
            if (isTicket)
            {
                var newFiscalDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.LastUsedFiscalDocumentId) + 1;
                var newVirtualDocId = GlobalProperties.GlobalPropertyCash.Instance().GetSetting<int>(StandardHelper.Enum.CashSetting.LastUsedVirtualDocumentId);

                newDocumentUuid = $"{newFiscalDocId.ToString("0000")}_{newVirtualDocId.ToString("0000")}_{newBarCode}";

                WriteLine("DOCUMENTO N. " + newVirtualDocId.ToString("0000") + "-" + newFiscalDocId.ToString("0000"));
            }

            WriteLine($"{vatDocId}");

            // An EAN13 barcode 162 dots tall is printed only when a barcode string is supplied.
            if (!barcode.IsNullOrEmpties())
            {
                PrintBarCode(BarCodeType.EAN13, barcode, 162);
            }

            if (internalCopy)
            {
                LineFeed();

                WriteLine("@--- COPIA CASSIERE ---@");
            }

            CloseAndCut();

            Print();

            return newDocumentUuid;
        }

    }
}
