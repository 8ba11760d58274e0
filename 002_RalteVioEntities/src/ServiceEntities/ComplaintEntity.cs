/*
 * Data contracts for retailer complaints and the replies to them. ComplaintEntity is one complaint
 * row; CompliantEntityList sorts such rows into Pending and Closed lists, and ComplaintsEntity
 * holds two of these lists, one for RetailerComplaints and one for MyComplaints, plus a total
 * record count. ComplaintDetailListEntity pairs one complaint with its list of
 * ComplaintDetailEntity responses, and ComlaintMailEntity carries a message addressed by retailer
 * id and user id. Dates are plain strings, and no class creates its lists, so a list that is never
 * assigned stays null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ComplaintEntity
    {
        [DataMember]
        public  string ComplaintId { get; set; }

        [DataMember]
        public  string ComplaintLoggedByRole { get; set; }

        [DataMember]
        public long User_Id { get; set; }

        [DataMember]
        public  string RetailerId { get; set; }

        [DataMember]
        public  string RetailerOwnerName { get; set; }

        [DataMember]
        public  string RetailerName { get; set; }

        [DataMember]
        public  string RetailerAddress1 { get; set; }

        [DataMember]
        public  string RetailerAddress2 { get; set; }

        [DataMember]
        public  string RetailerMobileNo { get; set; }

        [DataMember]
        public  string Complaintpriority { get; set; }

        [DataMember]
        public string ComplaintCategory { get; set; }
        [DataMember]
        public string ComplaintSubCategory { get; set; }
        [DataMember]
        public  string ComplaintStatus { get; set; }

        /// <summary>
        /// Kept as a string, so no date format is enforced here and the producer's text is passed
        /// on unchanged.
        /// </summary>
        [DataMember]
        public  string ComplaintDate { get; set; }

        [DataMember]
        public  string ComplaintDesc { get; set; }

        /// <summary>
        /// An int that reads 0 when never set, so a zero turnaround and a missing one look the
        /// same.
        /// </summary>
        [DataMember]
        public  int ComplaintTAT { get; set; }

    }


    [DataContract]
    public class CompliantEntityList
    {
        [DataMember]
        public List<ComplaintEntity> Pending { get; set; }
        [DataMember]
        public List<ComplaintEntity> Closed { get; set; }

    }
    [DataContract]
    public class ComplaintsEntity
    {
        [DataMember]
        public CompliantEntityList RetailerComplaints { get; set; }
        [DataMember]
        public CompliantEntityList MyComplaints { get; set; }

        [DataMember]
        public int TotalRecordCount { get; set; }
    }

    [DataContract]
    public class ComplaintDetailListEntity
    {
        [DataMember]
        public  string ComplaintID { get; set; }

        [DataMember]
        public  string Bar { get; set; }

        [DataMember]
        public  int ComplaintTAT { get; set; }

        [DataMember]
        public  string RetailerId { get; set; }

        [DataMember]
        public  string ComplaintDate { get; set; }

        [DataMember]
        public  string ComplaintDays { get; set; }

        /// <summary>
        /// No Name is given on the DataMember, so the serialized element uses this property's
        /// spelling and renaming it changes the contract callers see.
        /// </summary>
        [DataMember]
        public List<ComplaintDetailEntity> ComplaintResponseDetials { get; set; }

    }

    [DataContract]
    public class ComplaintDetailEntity
    {
        [DataMember]
        public  string ComplaintResponseDT { get; set; }

        [DataMember]
        public string ComplaintResponseDtls { get; set; }

        [DataMember]
        public  string ComplaintResponseBy { get; set; }

    }
    [DataContract]
    public class ComlaintMailEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public long UserID { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
