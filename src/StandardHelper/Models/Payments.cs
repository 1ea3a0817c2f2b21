/*
 * Serializable payment totals, split by cash, card and ticket, with a list of POS payment strings.
 */
using System;
using System.Collections.Generic;

namespace StandardHelper.Models
{
    [Serializable]
    public class Payments
    {
        public double Total { get; set; }
        public double Arr { get; set; }
        public double TotalCash { get; set; }
        public double TotalCard { get; set; }
        public double TotalTicket { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is not null on a new instance.
        /// </summary>
        public List<string> PosPayment { get; set; } = new List<string>();
    }
}
