/*
 * Read-only support contract: implementers expose three double values and no setters.
 */
namespace contract.FEMInput
{
    public interface IFEIn_Support
    {
        double K_Phi_X { get;}         
        double K_Phi_Y { get;}                     
        double K_U_Z { get;}           
    }
}
