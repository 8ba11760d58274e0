/*
 * Runs the USP_Check_Retailer_Master_Mobile stored procedure through the context. The method wraps
 * both string arguments as ObjectParameters and executes them on the underlying ObjectContext.
 * Each returned row becomes a USP_Check_Retailer_Master_Mobile_Result.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace DataLayer
{
    public partial class RC_MobileEntities : DbContext
    {
        public virtual ObjectResult<USP_Check_Retailer_Master_Mobile_Result> USP_Check_Retailer_Master_Mobile(string mobile, string assetCode)
        {
            // A null argument still produces a parameter typed as string. The procedure then
            // receives a database null and the parameter is never left out.
            var mobileParameter = mobile != null ?
                new ObjectParameter("Mobile", mobile) :
                new ObjectParameter("Mobile", typeof(string));
    
            var assetCodeParameter = assetCode != null ?
                new ObjectParameter("AssetCode", assetCode) :
                new ObjectParameter("AssetCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Check_Retailer_Master_Mobile_Result>("USP_Check_Retailer_Master_Mobile", mobileParameter, assetCodeParameter);
        }
    }
}
