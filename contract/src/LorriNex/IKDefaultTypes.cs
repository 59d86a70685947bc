/*
 * Fixes three preset Pelnotec kinds by passing constant arguments to the base constructor, so
 * callers choose only the plate height, insulation thickness, cover type (where offered) and
 * whether the old name is shown. The two types with a length argument of 1 differ only in
 * rotational stiffness: 1e7 for K and 0 for Q, with translational stiffness 2.5e8 for both. IstMQ
 * and IstQ in the base class tell them apart by those values. The insulation-board kind gets zero
 * stiffness, zero resistances, length 1000 and the fixed cover cv35, so its IstFrei is true.
 */
using contract.Eingabedaten;
using HLMATH;

namespace LorriNex
{
    /// <summary>
    /// Standard-Lasteinzel-IK als Typ "K"
    /// </summary>
    public class IKDefaultTypK : Pelnotec
    {
        public IKDefaultTypK(double plattendicke, IK_DaemDicken daemmstoffdicke, CVTypen cv, bool altenNamenAnzeigen)
            : base("Typ K", 1e7, 2.5e8, 0, 0, 0, 0,
                   plattendicke, daemmstoffdicke, 1, cv, IKTypen.K, "", false, 10, 0, 0,
                   0, 1e-3, null, 0, 5.65, 0, 0, 0,
                   "Typ K", "Typ K", altenNamenAnzeigen, "", 999, 0, 999)
        {}
    }
    /// <summary>
    /// Standard-Querkrafteinzel-IK als Typ "Q"
    /// </summary>
    public class IKDefaultTypQ : Pelnotec
    {
        public IKDefaultTypQ(double plattendicke, IK_DaemDicken daemmstoffdicke, CVTypen cv, bool altenNamenAnzeigen)
            : base("Typ Q", 0, 2.5e8, 0, 0, 0, 0,
                   plattendicke, daemmstoffdicke, 1, cv, IKTypen.Q, "", false, 10, 0, 0,
                   0, 1e-3, null, 0, 5.65, 0, 0, 0,
                   "Typ Q", "Typ Q", altenNamenAnzeigen, "", 999, 0, 999)
        { }
    }
    /// <summary>
    /// Stryroporplatte
    /// </summary>
    public class IKStyropor : Pelnotec
    {
        public IKStyropor(double plattendicke, IK_DaemDicken daemmstoffdicke, bool altenNamenAnzeigen)
            : base("Styropor", 0, 0, 0, 0, 0, 0,
                   plattendicke, daemmstoffdicke, 1000, CVTypen.cv35, IKTypen.Styr, "", false, 10, 0, 0,
                   0, 0, null, 0, 1000, 0, 0, 0,
                   "Styropor", "Styropor", altenNamenAnzeigen, "", 999, 0, 999)
        { }
        /// <summary>
        /// Hides the base LaengeOrg, whose setter is internal, with a public setter that reads and
        /// writes the base property. Assignments through an IKStyropor reference therefore reach
        /// the same stored length, while a reference typed as Pelnotec still sees only the internal
        /// setter.
        /// </summary>
        public new double LaengeOrg 
        {
            get{ return base.LaengeOrg; }
            set{ base.LaengeOrg=value;}
        }
    }

}
