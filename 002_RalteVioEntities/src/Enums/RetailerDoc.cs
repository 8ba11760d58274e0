namespace RalteVio.Entities.Enums
{
    public enum RetailerDoc
    {
        /// <summary>
        /// Numbering starts at 1, so 0 matches no document type.
        /// </summary>
        RETAILERPROFILE = 1, //RETAILERPROFILE  (1)
        PAN_CARD = 2,//PAN_CARD  (2)
        AADHAR_CARD =3,//AADHAR_CARD  (3)
        PL_DOCUMENT = 4,//PL_DOCUMENT  (4)
        SL_DOCUMENT=5,//SL_DOCUMENT (5)
        DRIVING_LICENCE = 6,//DRIVING_LICENCE  (6)
        PASSPORT=7,//PASSPORT (7)
        /// <summary>
        /// A second PAN card slot, kept separate from PAN_CARD with value 2.
        /// </summary>
        PAN_CARD_2=8//PAN_CARD2 (8)
    }
}
