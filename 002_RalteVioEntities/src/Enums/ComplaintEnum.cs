namespace RalteVio.Entities.Enums
{
    /// <summary>
    /// Values are stored as numbers, so changing a number changes the meaning of saved data.
    /// </summary>
    public enum ComplaintEnum
    {
        RETAILER = 0, //RETAILER COMPLAINT
        RET = 1, //RET COMPLAINT
        PENDING = 2, //PENDING COMPLAINT
        CLOSE = 3, //CLOSE COMPLAINT
        CLOSED = 4, //CLOSED COMPLAINT
        RESOLVED = 5, //RESOLVED COMPLAINT
        SIO = 6,// SIO COMPLAINT
        OPEN = 7, //OPEN COMPLAINT
        REJECTED = 8, //REJECTED COMPLAINT
        PSE = 9, //PSE ROLE
        SELF = 10 //SELF ROLE

    }                                    
}
