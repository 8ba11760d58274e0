/*
 * Replaces the request formatter of each webHttp operation with a wrapper. The standard formatter
 * first fills every parameter. The wrapper then overwrites the parameters named in the URI
 * template's query with values it splits from the raw request query and unescapes one by one. The
 * template is read once, when the wrapper is built for its operation; replies pass through
 * unchanged. RawQueryWebHttpElement lets configuration create the behavior.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace TelteRex.Utilities
{
    /// <summary>
    /// Hosting glue: webHttp that binds the UriTemplate query variables from the raw query string.
    /// Mono's UriTemplate.Match unescapes the whole query before it splits it at &amp; and =, so a value
    /// holding an escaped &amp; or = was cut short; here each value is unescaped after the split, as on
    /// .NET Framework. Web.config names it for every endpoint (behavior extension "rawQueryWebHttp").
    /// </summary>
    public class RawQueryWebHttpBehavior : WebHttpBehavior
    {
        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            // The base formatter still binds the body and the path, so the wrapper only has to
            // correct query values. The converter is the one webHttp itself uses for the
            // operation, so types convert as they would without the wrapper.
            return new RawQueryFormatter(base.GetRequestDispatchFormatter(operationDescription, endpoint), operationDescription, GetQueryStringConverter(operationDescription));
        }

        class RawQueryFormatter : IDispatchMessageFormatter
        {
            readonly IDispatchMessageFormatter inner;
            readonly QueryStringConverter converter;
            /// <summary>
            /// Request parts of the operation, read by index in step with the parameters array
            /// given to DeserializeRequest.
            /// </summary>
            readonly MessagePartDescriptionCollection parts;
            /// <summary>Query name to template variable, upper case as UriTemplate names it.</summary>
            readonly Dictionary<string, string> variables = new Dictionary<string, string>();

            public RawQueryFormatter(IDispatchMessageFormatter inner, OperationDescription operation, QueryStringConverter converter)
            {
                this.inner = inner;
                this.converter = converter;
                parts = operation.Messages[0].Body.Parts;
                WebGetAttribute get = operation.Behaviors.Find<WebGetAttribute>();
                WebInvokeAttribute invoke = operation.Behaviors.Find<WebInvokeAttribute>();
                string template = get != null ? get.UriTemplate : invoke != null ? invoke.UriTemplate : null;
                // With no template, or no '?' in it, the map stays empty, and DeserializeRequest
                // keeps the inner formatter's values.
                int query = template == null ? -1 : template.IndexOf('?');
                if (query < 0)
                    return;
                foreach (string parameter in template.Substring(query + 1).Split('&'))
                {
                    string[] pair = parameter.Split('=');
                    // Only name={var} pairs count; a literal pair such as a=b, or a bare name, is
                    // skipped. Example: RetailerID={RetailerID} maps RetailerID to RETAILERID. The
                    // key keeps the template's case and the dictionary compares ordinally, so a
                    // request that writes retailerid is not rebound here.
                    if (pair.Length == 2 && pair[1].StartsWith("{") && pair[1].EndsWith("}"))
                        variables[pair[0]] = pair[1].Substring(1, pair[1].Length - 2).ToUpperInvariant();
                }
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                // Runs first so that body and path parameters are filled; query values found below
                // replace its results.
                inner.DeserializeRequest(message, parameters);
                Uri to = message.Headers.To;
                // Uri.Query starts with '?', so a length under 2 means there is no query.
                if (variables.Count == 0 || to == null || to.Query.Length < 2)
                    return;
                var values = new NameValueCollection();
                foreach (string parameter in to.Query.Substring(1).Split('&'))
                {
                    int equals = parameter.IndexOf('=');
                    string variable;
                    // The name is unescaped before the lookup, and the value only after the split
                    // at the first '='. For example, ?RetailerID=A%26B%3DC gives A&B=C. A pair
                    // with no '=' or with an empty name is ignored.
                    if (equals > 0 && variables.TryGetValue(Uri.UnescapeDataString(parameter.Substring(0, equals)), out variable))
                        values.Add(variable, Uri.UnescapeDataString(parameter.Substring(equals + 1)));
                }
                for (int i = 0; i < parameters.Length; i++)
                {
                    string value = values[parts[i].Name.ToUpperInvariant()];
                    // A parameter that is absent from the query keeps what the inner formatter
                    // set.
                    if (value != null)
                        parameters[i] = converter.ConvertStringToValue(value, parts[i].Type);
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                return inner.SerializeReply(messageVersion, parameters, result);
            }
        }
    }

    /// <summary>The Web.config element of RawQueryWebHttpBehavior.</summary>
    public class RawQueryWebHttpElement : BehaviorExtensionElement
    {
        /// <summary>
        /// Configuration uses BehaviorType and CreateBehavior to make a new RawQueryWebHttpBehavior
        /// for each endpoint that names this extension.
        /// </summary>
        public override Type BehaviorType
        {
            get { return typeof(RawQueryWebHttpBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new RawQueryWebHttpBehavior();
        }
    }
}
