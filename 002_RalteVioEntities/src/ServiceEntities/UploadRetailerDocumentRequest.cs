/*
 * Data contract for a file name and Base64 text; Base64File is an empty string when the object is
 * created with new.
 */
using System.Runtime.Serialization;


namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class UploadRetailerDocumentRequest
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string Base64File { get; set; } = string.Empty;

    }
}
