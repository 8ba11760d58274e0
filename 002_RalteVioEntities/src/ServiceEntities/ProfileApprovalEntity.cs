/*
 * Groups profile changes awaiting approval into two lists, new-profile approvals and call-center
 * changes, both built from the same detail type. Each detail row describes one field change for
 * one retailer, with the field name and its old and new values. It also carries the retailer's
 * name, owner, mobile, address and state, plus who made the change and whether a document was
 * rejected and why.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ProfileApprovalEntity
    {
        [DataMember]
        public List<ProfieApprovalDetailEntity> NewProfileApproval { get; set; }

        [DataMember]
        public List<ProfieApprovalDetailEntity> CallCenterChanges { get; set; }
    }

    
    [DataContract]
    public class ProfieApprovalDetailEntity
    {
        [DataMember]
        public string Type { get; set; }
         
        /// <summary>
        /// A long here, while ProfileSettingEntity uses int for User_Id, so moving a value between
        /// the two needs an explicit cast.
        /// </summary>
        [DataMember]
        public long User_Id { get; set; }

        [DataMember]
        public string Retailer_Id { get; set; }

        /// <summary>
        /// Date travels as text; nothing here parses or validates its format.
        /// </summary>
        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public string Field_name { get; set; }

        [DataMember]
        public string Old_Value { get; set; }

        [DataMember]
        public string New_Value { get; set; }

        [DataMember]
        public string Retailer_add1 { get; set; }

        [DataMember]
        public string Retailer_add2 { get; set; }

        [DataMember]
        public string Retailer_name { get; set; }

        [DataMember]
        public string Retailer_name_type { get; set; }

        [DataMember]
        public string Retailer_owner_name { get; set; }

        [DataMember]
        public string Retailer_Mobile { get; set; }

        [DataMember]
        public string Retailer_state { get; set; }

        [DataMember]
        public decimal CR_IDKey { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

         /// <summary>
         /// Non-nullable, so a row deserialized without this member reads as false.
         /// </summary>
         [DataMember]
        public bool IsDocumentRejected { get; set; }

         [DataMember]
         public string DocumentRejectionReason { get; set; }
    }
}
