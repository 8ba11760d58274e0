using System;

namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// This attribute is named DataContact, not DataContract; classes marked with it are not data
    /// contracts for DataContractSerializer.
    /// </summary>
    class DataContactAttribute: Attribute
    {
    }
}
