/*
 * Data contracts for marketing documents. GetMarketingTools maps payload keys onto a document's
 * name, link, upload date and size, and GetMarketingDetails wraps a list of them under the key
 * list. MarketingTools adds LOB to the item, so MarketingToolsScheme can hold such items in two
 * separate lists.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace DataLayer.Models
{
    [DataContract]
    public class GetMarketingTools
    {
        [DataMember(Name = "node_title")]
        public string DocumentName
        {
            get;
            set;
        }

        [DataMember(Name = "cataloge_file")]
        public string DocumentUrl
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

        /// <summary>
        /// Without a DataMember attribute this property is skipped by data contract serialization,
        /// so only code ever sets it.
        /// </summary>
        public string IsActive
        {
            get;
            set;
        }

        [DataMember(Name = "size")]
        public string FileSize
        {
            get;
            set;
        } 
    }

    [DataContract]
    public class GetMarketingDetails
    {
        private List<GetMarketingTools> _settings;

        [DataMember]
        public List<GetMarketingTools> list
        {
            get
            {
                return this._settings;
            }

            set
            {
                this._settings = value;
            }
        }
    }

    [DataContract]
    public class MarketingToolsScheme
    {
        [DataMember]
        public List<MarketingTools> CPSchemes
        {
            get;
            set;
        }

        [DataMember]
        public List<MarketingTools> SEEDSchemes
        {
            get;
            set;
        } 
        
    }

    [DataContract]
    public class MarketingTools: GetMarketingTools
    {
        [DataMember]
        public string LOB
        {
            get;
            set;
        }
    }
}
