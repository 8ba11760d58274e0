/*
 * Holds a postal address as plain strings: zip code, city, region and three extra address lines,
 * none validated here.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class PostalAddress
    {
        public string ZipCode { get; set; }


        public string City { get; set; }


        public string Region { get; set; }


        public string AdditionalAddress1 { get; set; }

   
        public string AdditionalAddress2 { get; set; }

   
        public string ExtraAddress1 { get; set; }
    }
}
