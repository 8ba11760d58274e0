namespace RalteVio.Entities.Enums
{
    public enum ProfileApprovalEnum
    {
        /// <summary>
        /// Persisted as 0 and 1, so do not reorder these members.
        /// </summary>
        CCC = 0, //CCC  (0)
        NPA=1, //NPA (1)
        COR=2 //COR (2)
    }
}
