namespace RalteVio.Entities.Enums
{
    public enum InteractionEnum
    {
        /// <summary>
        /// Numeric values may be stored or sent, so keep each number fixed.
        /// </summary>
        OUTBOUND=0, //OUTBOUND (0)
        INBOUND=1, //INBOUND(1)
        SMS=2, //SMS(2)
        PHONE=3, //PHONE(3)
        MAIL=4 //MAIL(4)
    }
}
