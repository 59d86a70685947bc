namespace IK.Datenbank.Parameter
{
    /// <summary>
    /// Fire class of a parapet element: F0 is R0 (no fire protection), F_NO is REI120.
    /// </summary>
    public enum F_Klasse { F0 = 0, F_NO = 1 }

    /// <summary>
    /// Parapet series: AXT1 or AXT2 (moment class MM1 or MM2).
    /// </summary>
    public enum AXT_Typ { XT1 = 1, XT2 = 2 }
}
