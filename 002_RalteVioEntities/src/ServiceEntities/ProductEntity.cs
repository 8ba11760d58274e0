/*
 * Carries one product record across the service boundary as a data contract; every member is a
 * string except the status flag.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ProductEntity
    {
        [DataMember]
        public string prod_id { get; set; }
        [DataMember]
        public string prod_name { get; set; }
        [DataMember]
        public string Prod_company { get; set; }
        [DataMember]
        public string C_ID { get; set; }
        [DataMember]
        public string UOM { get; set; }
        /// <summary>
        /// Nullable, so a product with no recorded status serializes as nil instead of false.
        /// </summary>
        [DataMember]
        public Nullable<bool> prod_status { get; set; }
    }
}
