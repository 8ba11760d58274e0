/*
 * Holds the partner identifier of an earlier transaction for a reversal request.
 */
using System;

namespace DataLayer.Models
{
    public class OldTxnId
    {
        public String OldPartnerUId { get; set; }
    }
}
