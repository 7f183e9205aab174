/*
 * Two-letter locale codes; default(DesignTimeLocale) is AR, the first member.
 */
namespace DrameVel.Cof.Framework.Translation
{
    public enum DesignTimeLocale { AR, CS, DA, DE, EN, ES, ET, FI, FR, HE, HU, IT, JA, KO, NL, NO, PL, PT, RU, SK, SV, TH, TR, UK, ZF, ZH }
}
