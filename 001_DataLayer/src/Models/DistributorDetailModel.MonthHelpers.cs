/*
 * Two private helpers for month-based sales data. The first builds upper-case three-letter English
 * month abbreviations from January through the current month. The second folds a list of per-month
 * revenue entries into one row holding the year and one property per month, matching each entry
 * against those same abbreviations.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using RalteVio.Entities.ServiceEntities;
using System.Data.Entity;

namespace DataLayer.Models
{
    public partial class DistributorDetailModel
    {
        #region GeneralOrnament

        /// <summary>
        /// Builds an array whose length is the current month number, so a call in April yields JAN,
        /// FEB, MAR, APR.
        /// </summary>
        private string[] GetMonthTillDate()
        {
            DateTime time = DateTime.Now;
            int month = time.Month;
            string[] monthstr = new string[month];
            for (int i = 1; i <= month; i++)
            {
                time = DateTime.Now;
                time = new DateTime(time.Year, i, 1);
                // Invariant culture keeps the names English whatever the server's locale, so they
                // match the literals in getMonthWiseSale.
                string monthname = time.ToString("MMM", CultureInfo.InvariantCulture);
                monthstr[i - 1] = monthname.Substring(0, 3).ToUpper();
            }
            return monthstr;
        }

        private RalteVio.Entities.ServiceEntities.Dist_MonthWiseSplit getMonthWiseSale(List<RalteVio.Entities.ServiceEntities.DistOnlyMonthSplit> MonthWise, int _year)
        {
            RalteVio.Entities.ServiceEntities.Dist_MonthWiseSplit item = new RalteVio.Entities.ServiceEntities.Dist_MonthWiseSplit();
            // The year is stored as text on the row.
            item.Year = Convert.ToString(_year);
            foreach (RalteVio.Entities.ServiceEntities.DistOnlyMonthSplit item1 in MonthWise)
            {
                // Month text is upper-cased before comparing, so "Jan" and "jan" both match.
                // Entries with any other name are skipped, and a repeated month keeps the later
                // entry's revenue.
                if (item1.Month.ToUpper() == "JAN")
                    item.Jan = item1.Revenue;
                else if (item1.Month.ToUpper() == "FEB")
                    item.Feb = item1.Revenue;
                else if (item1.Month.ToUpper() == "MAR")
                    item.Mar = item1.Revenue;
                else if (item1.Month.ToUpper() == "APR")
                    item.Apr = item1.Revenue;
                else if (item1.Month.ToUpper() == "MAY")
                    item.May = item1.Revenue;
                else if (item1.Month.ToUpper() == "JUN")
                    item.Jun = item1.Revenue;
                else if (item1.Month.ToUpper() == "JUL")
                    item.Jul = item1.Revenue;
                else if (item1.Month.ToUpper() == "AUG")
                    item.Aug = item1.Revenue;
                else if (item1.Month.ToUpper() == "SEP")
                    item.Sep = item1.Revenue;
                else if (item1.Month.ToUpper() == "OCT")
                    item.Oct = item1.Revenue;
                else if (item1.Month.ToUpper() == "NOV")
                    item.Nov = item1.Revenue;
                else if (item1.Month.ToUpper() == "DEC")
                    item.Dec = item1.Revenue;
            }
            // Months missing from the input keep their property's default value.
            return item;
        }
        #endregion
    }
}
