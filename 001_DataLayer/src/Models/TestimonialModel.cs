/*
 * Saves an uploaded testimonial image from a multipart request stream under the application's
 * Testimonials folder, using a random file name. It then records the retailer, channel, image URL
 * and text through a stored procedure. Upload returns a ClientResponse whose Response is the
 * relative image URL, and turns any exception into a failure response. StreamToByte is a
 * standalone helper that copies a whole stream into a byte array.
 */
using System.Linq;
using System.Web;
using System.IO;
using System.Web.Hosting;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;

namespace DataLayer.Models
{
    public class TestimonialModel
    {
        public ClientResponse<string> Upload(string RetailerID, string Channel, string TestimonialDetails, Stream stream)
        {
            ClientResponse<string> clsCR = new ClientResponse<string>();
            MultipartParser parser = new MultipartParser(stream);
            string path = string.Empty;
            string ImageUrl = string.Empty;
            try
            {
                // When the parser reports no success, no file is written and ImageUrl stays empty,
                // but the testimonial is still saved with an empty URL.
                if (parser.Success)
                {
                    string filename = parser.Filename;
                    string contentType = parser.ContentType;
                    byte[] Contents = parser.FileContents;

                    string extention = Path.GetExtension(filename);
                    // The extension is checked by looking up the MIME type of a dummy name: ".png"
                    // gives "image.png" and then "image/png". A missing or non-image extension
                    // throws, so nothing is written or saved and the caller gets a failure
                    // response.
                    if (!MimeMapping.GetMimeMapping("image" + extention).StartsWith("image/", System.StringComparison.OrdinalIgnoreCase))
                        throw new InvalidDataException("Unsupported image type");

                    path = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Testimonials/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    ImageUrl = "/Testimonials/";
                    // A GUID in "N" format is 32 hex digits without hyphens, so each upload gets
                    // its own stored name and the original file name is not kept.
                    string FileName = System.Guid.NewGuid().ToString("N");
                    path = path + FileName + extention;
                    ImageUrl = ImageUrl + FileName + extention;

                    FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter w = new BinaryWriter(fs);
                    w.Write(Contents);
                    w.Close();
                }

                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {
                    care_mobile.USP_SaveTest(RetailerID, Channel,
                        ImageUrl, TestimonialDetails);
                }
                clsCR.IsStatus = true;
                clsCR.Response = ImageUrl;
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Success";
                return clsCR;

            }
            catch
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                clsCR.ResponseMessage = ResponseCode.Failure.ToString();
                clsCR.Response = null;
                return clsCR;
            }

        }

        public static byte[] StreamToByte(Stream stream)
        {
            int read;
            // Copies in 16 KB chunks until Read returns 0; for example, a 40,000-byte stream takes
            // reads of 16384, 16384 and 7232 bytes.
            byte[] buffer = new byte[16384];
            using (var memoryStream = new MemoryStream())
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, read);
                }
                return memoryStream.ToArray();
            }
        }

    }
}
