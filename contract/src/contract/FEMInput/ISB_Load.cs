/*
 * Mutable load contract whose three double components callers can both read and set.
 */
namespace contract.FEMInput
{
    public interface ISB_Load
    {
        double Mx { get; set; }
        double My { get; set; }
        double Vz { get; set; }          
    }
}
