/*
 * A message plus a list of matching rows. Neither class has DataContract, so every public property
 * serializes under its own name.
 */
using System.Collections.Generic;

namespace RalteVio.Entities.ServiceEntities
{
    public class CheckPANCardNoList
    {
        public string DisplayMessage { get; set; }
        public List<CheckPANCardNo> Details { get; set; }
    }
    public class CheckPANCardNo
    {
        public string RetailerId { get; set; }
        public string FirmName { get; set; }
        public string TerritoryCode { get; set; }
        public string SIO { get; set; }
    }
}
