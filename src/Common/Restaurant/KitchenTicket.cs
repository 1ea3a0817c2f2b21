/*
 * Plain data for a kitchen order ticket. A KitchenTicket holds table, hall, covers, operator, a
 * notice and its time, plus a list of KitchenTicketLine items that each carry course, quantity,
 * description, note and variations.
 */
using System;
using System.Collections.Generic;

namespace Common.Restaurant
{
    public class KitchenTicketLine
    {



        public int CourseNumber { get; set; }

        public double Quantity { get; set; }

        public string Description { get; set; }

        public string Note { get; set; }

        public string[] Variations { get; set; } = Array.Empty<string>();


    }


    public class KitchenTicket
    {
        /// <summary>
        /// Defaults to the moment the ticket object is created.
        /// </summary>
        public DateTime Moment { get; set; } = DateTime.Now;

        public string TableName { get; set; }

        public string HallName { get; set; }

        public int Covers { get; set; }

        public string Operator { get; set; }

        public string Notice { get; set; }



        public List<KitchenTicketLine> Lines { get; set; } = new List<KitchenTicketLine>();



    }

}
