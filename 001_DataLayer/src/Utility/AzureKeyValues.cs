/*
 * Holds application-wide settings in static members and provides HTTP and path helpers.
 * AzureKeyValues exposes two strings and one pre-created instance of each settings class, so a
 * value assigned anywhere is shared across the process. HttpClientHelper downloads a URL to a
 * file, uploads a local file as a multipart form, and fetches a key vault value through a gateway
 * whose base URL and key come from appSettings. The download and upload calls both set TLS 1.2,
 * allow five minutes and report HTTP failures through their returned text, while the key vault
 * call returns an empty string. The helpers neither read nor write AzureKeyValues.
 */
namespace DataLayer.Utility
{
    using System;
    using System.Net.Http;
    using System.Text;
    using System.IO;
    using System.Configuration;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    /// <summary>
    /// Every member is static, so a value set here is seen by all callers and threads of the
    /// application until it is changed.
    /// </summary>
    public class AzureKeyValues
    {
        /// <summary>
        /// Both string settings start as null until code assigns them, whereas the section objects
        /// below start as empty instances whose properties can be set directly without a null
        /// check.
        /// </summary>
        public static string Connectionstring { get; set; }
        public static string SMSOTP { get; set; }
        public static SIOApi SIOApi = new SIOApi();
        public static JMSApi JMSApi = new JMSApi();
        public static JMSRedemtionApi JMSRedemtionApi = new JMSRedemtionApi();
        public static NetworkSettings NetworkSettings = new NetworkSettings();
        public static QCApiInternal QCApiInternal = new QCApiInternal();
        public static JMSUserDetails JMSUserDetails = new JMSUserDetails();
        public static WhatsAppAPI WhatsAppAPI = new WhatsAppAPI();
        public static SendGridEmailSettings SendGridEmailSettings = new SendGridEmailSettings();
        public static CPuserEmailCred CPuserEmailCred = new CPuserEmailCred();
    }
    public class IAGCommonKey
    {
        public string clientName { get; set; }
        public string key { get; set; }
    }
    public class SIOApi
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string URL { get; set; }
    }
    public class JMSApi
    {
        public string URL { get; set; }
        public string Key { get; set; }
    }
    /// <summary>
    /// Adds nothing to JMSApi, so the redemption endpoint is configured with the same URL and Key
    /// pair.
    /// </summary>
    public class JMSRedemtionApi : JMSApi
    {
    }
    public class NetworkSettings
    {
        public string Baseurl { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string x_api_key { get; set; }
    }
    public class QCApiInternal
    {
        public string ClientName { get; set; }
        public string key { get; set; }
        public string URL { get; set; }
    }
    public class JMSUserDetails
    {
        public string JMSUser { get; set; }
        public string JMSPassword { get; set; }
        public string JMSLogin_ID { get; set; }
    }
    public class WhatsAppAPI
    {
        public string URL { get; set; }
        public string WhatsAppHeaderauthKey { get; set; }
        public string WhatsAppHeadermethodName { get; set; }
        public string WhatsAppHeadersharedWith { get; set; }
    }
    public class SendGridEmailSettings
    {
        public string x_api_key { get; set; }
        public string SendGridApiKey { get; set; }
    }
    public class CPuserEmailCred
    {
        public string CPUserEmail { get; set; }
        public string CPPassword { get; set; }
    }
    /// <summary>
    /// Holds no state; each call builds and configures its own HttpClient, so headers and timeouts
    /// set in one call do not carry over to another.
    /// </summary>
    public class HttpClientHelper
    {
        /// <summary>
        /// GETs url and writes the whole body to savePath/filename. On success it returns the
        /// written path; otherwise it returns text starting "Failed to download file.", which
        /// callers must tell apart from a path.
        /// </summary>
        public static async Task<string> DownloadFileAsync(string url, string savePath, string filename)
        {
            // Sets TLS 1.2 as the only protocol for the whole process, replacing any earlier
            // setting, before the client opens a connection.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMinutes(5);
                // The header name and value both come from appSettings entries, the same pair that
                // UploadFileAsync sends.
                client.DefaultRequestHeaders.Add(ConfigurationManager.AppSettings["IAG_API_ClientName"], ConfigurationManager.AppSettings["IAG_API_Key"]);
                // Network errors and the five-minute timeout raise exceptions from here, since
                // only the read and write below are caught.
                HttpResponseMessage response = await client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    // A write or read failure here is returned as a failure message instead of
                    // the combined path.
                    try
                    {
                        byte[] fileBytes = await response.Content.ReadAsByteArrayAsync();
                        // Example: savePath "D:\files" and filename "a.pdf" give "D:\files\a.pdf".
                        // If filename is itself a rooted path, Path.Combine returns it unchanged
                        // and drops savePath.
                        savePath = System.IO.Path.Combine(savePath, filename);
                        File.WriteAllBytes(savePath, fileBytes);
                    }
                    catch (System.Exception ex)
                    {
                        return $"Failed to download file. Error: {ex.Message}";
                    }

                    return savePath;
                }
                else
                {
                    return $"Failed to download file. Status code: {response.StatusCode}";
                }
            }
        }

        /// <summary>
        /// Posts the file at filePath as a multipart form and returns a success or failure message,
        /// chosen only by the response status code.
        /// </summary>
        public static async Task<string> UploadFileAsync(string url, string filePath)
        {
            using (var client = new HttpClient())
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                client.Timeout = TimeSpan.FromMinutes(5);
                using (var content = new MultipartFormDataContent())
                {
                    client.DefaultRequestHeaders.Add(ConfigurationManager.AppSettings["IAG_API_ClientName"], ConfigurationManager.AppSettings["IAG_API_Key"]);

                    // Read the file to be uploaded
                    using (var form = new MultipartFormDataContent())
                    {
                        // The whole file is read into memory; a missing or unreadable file throws
                        // here instead of producing a failure message.
                        byte[] filebytes = File.ReadAllBytes(filePath);
                        var filecontent = new ByteArrayContent(filebytes);
                        filecontent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                        // The part is named "file" and carries only the file name, so the
                        // directory of filePath is not sent.
                        form.Add(filecontent, "file", Path.GetFileName(filePath));

                        // Send the form data
                        var responseMessage = await client.PostAsync(url, form);
                        var response = await responseMessage.Content.ReadAsStringAsync();

                        if (responseMessage.IsSuccessStatusCode)
                        {
                            return "File uploaded successfully.";
                        }
                        else
                        {
                            return $"Failed to upload file. Status code: {responseMessage.StatusCode}";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Serializes the request to JSON, posts it to the gateway's key value endpoint, and
        /// returns the response body, or an empty string for a non-success status.
        /// </summary>
        public static async Task<string> GetKeyVaultValue(AzureKeyVaultRequest request)
        {
            string appurl = string.Empty;
            string iagurl = ConfigurationManager.AppSettings["IAG_API_BaseUrl"];
            string result = string.Empty;
            var client = new HttpClient();
            // Authenticates with an x-api-key header instead of the client name and key pair that
            // the file helpers use.
            client.DefaultRequestHeaders.Add("x-api-key", ConfigurationManager.AppSettings["AzureIagXapiKey"]);
            var json = JsonConvert.SerializeObject(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            // The base URL is joined by plain concatenation, so the setting must end with a slash.
            // .Result waits for the post to finish and wraps any network failure in an
            // AggregateException.
            var response = client.PostAsync(iagurl + "api/AzureKeyVault/keyvalue", content).Result;
            if (response.IsSuccessStatusCode)
            {
                result = await response.Content.ReadAsStringAsync();
            }
            return result;
        }

        /// <summary>
        /// Joins the parts with slashes and upper-cases the environment; for example, ("dev",
        /// "Assets", "Input") gives "Assets/DEV/Input". A null env throws NullReferenceException.
        /// </summary>
        public static string SetFolderPath(string env, string assetname, string foldertype)
        {
            return assetname + "/" + env.ToUpper() + "/" + foldertype;
        }
    }

    /// <summary>
    /// Body of the GetKeyVaultValue post; all five properties, ClientSecret included, are
    /// serialized under their property names.
    /// </summary>
    public class AzureKeyVaultRequest
    {
        public string Url { get; set; }
        public string KeyName { get; set; }
        public string TenantId { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
