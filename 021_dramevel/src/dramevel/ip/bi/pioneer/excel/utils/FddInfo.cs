/*
 * Bundles a worksheet, an Excel interop range and an item in one struct, so assignment copies all
 * three fields.
 */
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    public struct FddInfo
    {
        public ICofWorksheet CofWorksheet;

        public Range XlRange;

        public EaFddItem FddItem;
    }
}
