/*
 * Request carrying a retailer's messaging and payment contact details: WhatsApp flag and number,
 * request type, Google Pay flag and number, and firm and personal UPI types and ids.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerWhatsUpEntiry
    {
       
        /// <summary>
        /// Each DataMember Name matches its property, so renaming a property keeps the wire name
        /// unchanged.
        /// </summary>
        [DataMember(Name = "RetailerID")]
        public string RetailerID { get; set; }

       
        [DataMember(Name = "IsWhatsApp")]
        public Boolean IsWhatsApp { get; set; }


         [DataMember(Name = "mobileNo")]
        public string mobileNo { get; set; }

        [DataMember(Name = "RequestType")]
        public int RequestType { get; set; }


        /// <summary>
        /// IsGPay and both UPI type members are nullable ints, not bools, whereas IsWhatsApp is a
        /// plain bool.
        /// </summary>
        [DataMember(Name = "IsGPay")]
        public int? IsGPay { get; set; }


        [DataMember(Name = "GooglePayNo")]
        public string GooglePayNo { get; set; }


        [DataMember(Name = "UPI_TYPE_firm")]
        public int?  UPI_TYPE_firm { get; set; }



        [DataMember(Name = "UPI_TYPE_Personal")]
        public int? UPI_TYPE_Personal { get; set; }

        [DataMember(Name = "UPI_ID_firm")]
        public string UPI_ID_firm { get; set; }

        [DataMember(Name = "UPI_ID_personal")]
        public string UPI_ID_personal { get; set; }






    }
}
