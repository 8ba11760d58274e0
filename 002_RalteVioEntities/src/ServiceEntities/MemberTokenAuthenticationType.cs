/*
 * Holds one token string in a private backing field; StitchAssociationRequest carries it as its
 * Authentication value.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class MemberTokenAuthenticationType
    {

        private string tokenField;

        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }
    }
}
