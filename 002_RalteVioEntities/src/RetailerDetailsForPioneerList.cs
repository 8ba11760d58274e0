/*
 * Wraps a list of RetailerDetailsForPioneer records with a response message and a response code.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;

namespace RalteVio.Entities
{
    public class RetailerDetailsForPioneerList
    {
        public List<RetailerDetailsForPioneer> data { get; set; }       
        public string respMsg { get; set; }        
        public string respCd { get; set; }
    }
}
