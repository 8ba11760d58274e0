/*
 * Data contract that reads a splash image's link from the mobile key and its date from
 * upload_date.
 */
using System.Runtime.Serialization;

namespace DataLayer.Models
{
    [DataContract]
    public class GetSplashImages
    {
        /// <summary>
        /// Lacks DataMember, so serialization never fills it.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        [DataMember(Name = "mobile")]
        public string ImageUrl
        {
            get;
            set;
        }

        [DataMember(Name = "upload_date")]
        public string CreatedOn
        {
            get;
            set;
        }
    }
}
