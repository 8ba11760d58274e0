/*
 * Holds one image entry with a name, an ImageUrl string and a nullable IsActive flag, so callers
 * must treat null separately from false.
 */
using System;

namespace DataLayer
{
    public class VW_SplashImages
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ImageUrl { get; set; }
    }
}
