/*
 * Application lifecycle handlers for the web service. Application start, every new session and
 * every incoming request call InitalizeKeyValuts. That method forces TLS 1.2 and fills the static
 * AzureKeyValues holder with a connection string and several JSON settings objects read from Azure
 * Key Vault. The vault key names, the vault URL and the client credentials all come from
 * appSettings. The remaining lifecycle handlers are empty.
 */
using System;
using System.Configuration;
using System.Net;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

using DataLayer.Utility;
using Newtonsoft.Json;

namespace TelteRex
{
    public class Global : System.Web.HttpApplication
    {


        protected void Application_Start(object sender, EventArgs e)
        {
            InitalizeKeyValuts();
            // log4net is configured from XML only after the key-vault fetch in the previous line
            // has completed.
            log4net.Config.XmlConfigurator.Configure();
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            InitalizeKeyValuts();
        }
      

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Because this runs on every request, AzureKeyValues is reassigned per request, and
            // each request waits for the vault calls to finish before it is served.
            InitalizeKeyValuts();
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {


        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {


        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        private void InitalizeKeyValuts() {

            // Set before the vault calls so that the outgoing requests below use TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string result = string.Empty;
            // .Result blocks until each asynchronous vault fetch completes, so the fetches run one
            // after another in the order written.
            AzureKeyValues.Connectionstring = HttpClientHelper.GetKeyVaultValue(GetAzureKeyVaultRequest(ConfigurationManager.AppSettings["ROOTSMobileDB"])).Result;
            result = HttpClientHelper.GetKeyVaultValue(GetAzureKeyVaultRequest(ConfigurationManager.AppSettings["NetworkSettings"])).Result;
            // The secret text must be JSON matching NetworkSettings; Json.NET throws on malformed
            // JSON, and the same holds for the other settings objects below.
            AzureKeyValues.NetworkSettings= JsonConvert.DeserializeObject<NetworkSettings>(result);
            result = HttpClientHelper.GetKeyVaultValue(GetAzureKeyVaultRequest(ConfigurationManager.AppSettings["QCApiInternal"])).Result;
            AzureKeyValues.QCApiInternal = JsonConvert.DeserializeObject<QCApiInternal>(result);
            result = HttpClientHelper.GetKeyVaultValue(GetAzureKeyVaultRequest(ConfigurationManager.AppSettings["SIOApi"])).Result;
            AzureKeyValues.SIOApi = JsonConvert.DeserializeObject<SIOApi>(result);
            result = HttpClientHelper.GetKeyVaultValue(GetAzureKeyVaultRequest(ConfigurationManager.AppSettings["WhatsAppAPI"])).Result;
            AzureKeyValues.WhatsAppAPI = JsonConvert.DeserializeObject<WhatsAppAPI>(result);
            AzureKeyValues.CPuserEmailCred.CPUserEmail = "cp.user@mail.example";
            AzureKeyValues.CPuserEmailCred.CPPassword = "<CP_PASSWORD>";
        }

        /// <summary>
        /// Builds a request for one named secret; the tenant, client id, client secret and vault
        /// URL are read again from appSettings on every call.
        /// </summary>
        private AzureKeyVaultRequest GetAzureKeyVaultRequest(string keyName)
        {
            string tenantId = System.Configuration.ConfigurationManager.AppSettings["TenantId"];
            string clientId = System.Configuration.ConfigurationManager.AppSettings["ClientId"];
            string clientSecret = System.Configuration.ConfigurationManager.AppSettings["ClientSecret"];
            AzureKeyVaultRequest azureKeyVaultRequest = new AzureKeyVaultRequest()
            {
                Url = System.Configuration.ConfigurationManager.AppSettings["AzureKeyVaultUrl"],
                KeyName = keyName,
                TenantId = tenantId,
                ClientId = clientId,
                ClientSecret = clientSecret
            };
            return azureKeyVaultRequest;
        }
    }
}
