/*
 * Holds one FaultDescriptorType in a private backing field behind StitchAssociationFault.
 * StitchAssociationResponse inherits this and adds nothing.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class StitchAssociationFaultResponse
    {

        private FaultDescriptorType stitchAssociationFaultField;

        public FaultDescriptorType StitchAssociationFault
        {
            get
            {
                return this.stitchAssociationFaultField;
            }
            set
            {
                this.stitchAssociationFaultField = value;
            }
        }
    }
}
