/*
 * Stores an uploaded stream as a file under the application's ProfileImage folder, in a subfolder
 * named by id, and returns the file's virtual URL in a ClientResponse. UploadFile resolves the
 * target path, checks that it stays inside that subfolder, creates the folder when needed and
 * copies the stream. Any exception becomes a Failed response.
 */
using RalteVio.Entities;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Web;
using System.Web.Hosting;
using System.IO;

namespace DataLayer.Models
{
    public class FileUploadModel
    {


        public ClientResponse<string> UploadFile(string id, string fileName, Stream stream)
        {
            ClientResponse<string> _objResp = new ClientResponse<string>();
            try
            {
                string imageRoot = EnsureTrailingSeparator(Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "ProfileImage/"))); // MapPath needs an HttpContext, which Mono gives no WCF operation
                string userFolder = EnsureTrailingSeparator(Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "ProfileImage/" + id + "/")));
                string serverFilePath = Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "ProfileImage/" + id + "/" + fileName));
                // Paths are made absolute first so ".." segments resolve before comparing. An id
                // that climbs out of ProfileImage fails the first test, a fileName like "../x"
                // fails the second, and an empty fileName resolves to the folder itself and fails
                // the length test; each throws into the catch below.
                if (!userFolder.StartsWith(imageRoot, StringComparison.OrdinalIgnoreCase)
                    || !serverFilePath.StartsWith(userFolder, StringComparison.OrdinalIgnoreCase)
                    || serverFilePath.Length == userFolder.Length)
                {
                    throw new UnauthorizedAccessException("Invalid file path.");
                }
                // For a virtual root of "/app/" this gives "/app/ProfileImage/{id}/{fileName}".
                string fileURL = Path.Combine(HostingEnvironment.ApplicationVirtualPath.TrimEnd('/') + "/ProfileImage/" + id + "/" + fileName);
                // Both branches copy the same way; the first only creates the missing folder
                // first. FileMode.Create overwrites a file of the same name.
                if (!Directory.Exists(Path.GetDirectoryName(serverFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(serverFilePath));
                    int bytesWritten = 0;
                    using (var fromStream = new FileStream(serverFilePath, FileMode.Create))
                    {
                        int bytesRead = 0;
                        var bytes = new byte[8192];
                        // Copies in 8192-byte blocks until Read returns 0, then closes the
                        // caller's stream as well.
                        while ((bytesRead = stream.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            fromStream.Write(bytes, 0, bytesRead);
                            bytesWritten += bytesRead;
                        }
                        fromStream.Close();
                        stream.Close();
                        fromStream.Dispose();
                    }
                }
                else
                {
                    int bytesWritten = 0;
                    using (var fromStream = new FileStream(serverFilePath, FileMode.Create))
                    {
                        int bytesRead = 0;
                        var bytes = new byte[8192];
                        while ((bytesRead = stream.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            fromStream.Write(bytes, 0, bytesRead);
                            bytesWritten += bytesRead;
                        }
                        fromStream.Close();
                        stream.Close();
                        fromStream.Dispose();
                    }
                }
                _objResp.IsStatus = true;
                _objResp.Response = fileURL;
                _objResp.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                _objResp.ResponseMessage = "Success";
            }
            catch (System.Exception Ex)
            {
                _objResp.IsStatus = false;
                _objResp.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failed;
                // Only the enum name is returned; the exception detail is dropped.
                _objResp.ResponseMessage = ResponseCode.Failed.ToString();
                _objResp.Response = null;
            }
            return _objResp;
        }

        /// <summary>
        /// Appends the platform separator when absent, so a sibling folder such as ProfileImage2
        /// does not match the ProfileImage prefix.
        /// </summary>
        private static string EnsureTrailingSeparator(string path)
        {
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }
    }
}
