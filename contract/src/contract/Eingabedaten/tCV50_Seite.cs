/*
 * Selects a side, either automatically or fixed to X or Y.
 */
namespace contract.Eingabedaten
{
    public enum tCV50_Seite
    {
        Auto,
        X,
        Y
    }
}
