/*
 * Holds point balances for each programme. PointDetailProperty bundles four sections, and CP and
 * SEED share the same fields for earned, redeemed, POS and available points, plus an optional
 * expiry amount and text balances.
 */
using System;
namespace RalteVio.Entities.ServiceEntities
{
    public class PointDetailProperty
    {
        /// <summary>
        /// Creates all four sections up front, so a newly constructed instance has no null cp,
        /// seed, roots or lanvolix until one is overwritten through its setter.
        /// </summary>
        public PointDetailProperty()
        {
            cp = new CP();
            seed = new SEED();
            roots = new ROOTS();
            lanvolix = new LanvolixPointsDetails();
        }
        public CP cp { get; set; }

        public SEED seed { get; set; }

        public ROOTS roots { get; set; }

        public LanvolixPointsDetails lanvolix { get; set; }
    }
    public class CP
    {
        public decimal earnPoints { get; set; }
        public decimal redeemedPoints { get; set; }
        public decimal POS { get; set; }
        public decimal availableBalance { get; set; }

        public String apiBalance { get; set; }

        /// <summary>
        /// Nullable, unlike the other point amounts, so a missing expiry can be sent as null while
        /// the decimal amounts default to 0.
        /// </summary>
        public decimal? expiryPoints { get; set; }

        public string expiryDate { get; set; }

        public String BalanceTillDate { get; set; }

    }
    public class SEED
    {

        public decimal earnPoints { get; set; }
        public decimal redeemedPoints { get; set; }
        public decimal POS { get; set; }
        public decimal availableBalance { get; set; }

        public String apiBalance { get; set; }

        public decimal? expiryPoints { get; set; }

        public string expiryDate { get; set; }

        public String BalanceTillDate { get; set; }

    }
}
