/*
 * Data contract for one chemical pesticide entry with its display color and a percentage that may
 * be null.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CPBusinessEntity
    {
        [DataMember]
        public string ChemicalPesticide { get; set; }
        [DataMember]
        public string CPColor { get; set; }
        [DataMember]
        public double? ChemicalPercentage { get; set; }
    }
  
}
