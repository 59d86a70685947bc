/*
 * Declares an interface for comparable named objects and the enums used as input codes: IKTypen,
 * unit choices, thicknesses, categories and CV types.
 */
using System;

namespace LorriNex
{
    #region Interfaces

    public interface IClasseMitNamen:IComparable
    {
        string  Name { get; }
    }
    #endregion

    #region Konstanten



    #region IKEnums
    public enum IKTypen
    {
        /// <summary>
        /// Values are explicit and not contiguous: 25 is skipped and some jump to 66, 100 and 110.
        /// A cast from int can therefore yield a value with no named member.
        /// </summary>
        K = 0, KF = 1, K_HV = 2, K_BH = 3, K_WO = 4, K_WU = 5, Q = 6, Q_Q = 7, QP = 8, QP_QP = 9, QPZ = 10,
        D = 11, V = 12, KP = 13, W = 14, O = 15, F = 16, A = 17, K_Eck_1L = 18, K_Eck_2L = 19, ES = 20,
        EQ = 21, EXT_L = 22, EXT_R = 23, EXT_S = 24, K110150 = 26, K90_Scheisse = 66, Styr = 100, Z = 110,
        /// <summary>
        /// KE and KEL share the values of K_Eck_1L and K_Eck_2L, so after assignment they cannot be
        /// told apart.
        /// </summary>
        KE = K_Eck_1L, KEL = K_Eck_2L,
        KXT = 27, KXTL = 28, EQT = 29, EQL = 30, KXTZUG = 31, KB = 32, KO = 33, KBL = 34, KU = 35, KBR = 36,
        EK = 37, MK = 38, KOMEF = 39, EQS = 40, EQZ = 41, IK_DQuad = 42, IK_DOpti = 43, unbekannt = 44,
        heizkoerpernische = 45, Folie = 46, Flachs = 47, SonderA = 48, SonderB = 49, SonderC = 50, W_Anschluss_XT = 51,
        CxtQuad = 52, CxtSingle = 53, IK_Cxt = 54, IK_Ct = 55, IK_CtSingle = 56, ID_AussenDammung = 57, ID_InnenDammung = 58
    }

    public enum eEinhKraft{N, kN};
    public enum eEinhMom { Nm, kNm};

    public enum eEinhLe { m, mm};
    #endregion

    public enum IK_DaemDicken { d60=60, d80=80, d120=120, D60 = d60, D80 = d80, D120 = d120, T60 = d60 };
    public enum IK_Warmeschutzkategorie {None=0, KatA=1, KatB=2, Klasse1 = KatA, Klasse2 = KatB }


    /// <summary>
    /// Each cvNN and CVNN pair shares the value NN, so casting to int gives that number. NP is -1
    /// and ErsteWahl is 0.
    /// </summary>
    public enum CVTypen { cv26=26, cv30=30, cv35=35, cv40=40, cv46=46, cv50=50, cv55=55, cv65=65, NP=-1,
        CV26 = cv26, CV30 = cv30, CV35 = cv35, CV40 = cv40, CV46 = cv46, CV50 = cv50, CV55 = cv55, CV65 = cv65, ErsteWahl = 0 }

    #endregion
}
