/*
 * Defines the protection scope and a flags enum of sheet protection options whose bits can be
 * combined.
 */
using System;

namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public enum ProtectionTypeEnum
    {

        NoProtection = 0,

        WorksheetProtection = 1,

        WorkbookProtection = 2,
    }

    /// <summary>
    /// Defines Options for Worksheet protection.
    /// </summary>
    [Flags]
    public enum SheetProtectionOption
    {

        None = 0,

        /// <summary>
        /// Combines bits 2048, 4096 and 8192, giving 14336, so it is not a single bit.
        /// </summary>
        DefaultProtection = DrawingObjects | Contents | Scenarios,

        AllowRowInsert = 1,

        AllowColumnInsert = 2,

        AllowRowDelete = 4,

        AllowColumnDelete = 8,

        AllowFormatCells = 16,

        AllowFormatColumns = 32,

        AllowFormatRows = 64,

        AllowSorting = 128,

        AllowFiltering = 256,

        AllowUsingPivotTables = 512,

        AllowHyperlinkInsert = 1024,

        DrawingObjects = 2048,

        Contents = 4096,

        Scenarios = 8192,

        /// <summary>
        /// The highest bit here is 16384, which is bit 14.
        /// </summary>
        UserInterfaceOnly = 16384
    }
}
