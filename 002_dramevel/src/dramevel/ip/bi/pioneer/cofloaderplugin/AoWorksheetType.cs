/*
 * Defines a worksheet type with display name "Analysis" and turns string ids back into worksheet
 * type objects. The constructor hands an id and an owner string to the base type.
 * GetWorksheetTypeFromId checks the id against three shared global types and then against this
 * instance's own id. It returns null when nothing matches or when the id is null.
 */
using System;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    public class AoWorksheetType : DrameVel.Cof.Interfaces.Excel.CofWorksheetType
    {
        public AoWorksheetType()
            : base("AoWorksheetType", "dramevel.ip.bi.pioneer")
        {
            base.DisplayName = "Analysis";
        }

        public DrameVel.Cof.Interfaces.Excel.ICofWorksheetType GetWorksheetTypeFromId(string Id)
        {
            // A null id skips every comparison and falls through to the null result, so callers
            // must handle null.
            if (Id != null)
            {
                if (Id.Equals(DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.NeutralWorksheetType.Id))
                {
                    return DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.NeutralWorksheetType;
                }
                else if (Id.Equals(DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.NonCofWorksheetType.Id))
                {
                    return DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.NonCofWorksheetType;
                }
                else if (Id.Equals(DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.UnknownWorksheetType.Id))
                {
                    return DrameVel.Cof.Interfaces.Excel.CofWorksheetTypeGlobals.UnknownWorksheetType;
                }
                else if (Id.Equals(this.Id))
                {
                    return this;
                }
            }
            //if no worksheet type was resolved.
            return null;
        }
    }
}
