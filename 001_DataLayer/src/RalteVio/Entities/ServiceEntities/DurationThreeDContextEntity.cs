/*
 * Holds one contest round's id, name, start and end dates, plus an optional count of period days.
 */
using System;

namespace RalteVio.Entities.ServiceEntities
{
  public class DurationThreeDContextEntity
    {
        public int Round_ID { get; set; }
        public string Round_Name { get; set; } 
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public int? EWallet_ContestPeriodDays { get; set; }
    }
}
