namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{

    /// <summary>
    /// Type of cell
    /// </summary>
    public enum CrTdCellType
    {
        /// <summary>
        /// Cell is master member.
        /// </summary>
        MEMBER,

        /// <summary>
        /// Cell is result member
        /// </summary>
        RESULT_MEMBER,

        /// <summary>
        /// Cell is virtual member
        /// </summary>
        VIRTUAL_MEMBER,

        /// <summary>
        /// Cell is master member whose are some virtual members, but is not first or last.
        /// </summary>
        VIRTUAL_MEMBER_ANCHOR,

        /// <summary>
        /// Cell is master tuple whose are some virtual members - but it means that there can be multiple virtual members before first and after last.
        /// </summary>
        VIRTUAL_TUPLE_ANCHOR,

        /// <summary>
        /// Cell is master member whose are some virtual members before.
        /// </summary>
        VIRTUAL_FIRST_MEMBER_ANCHOR,

        /// <summary>
        /// Cell is master member whose are some virtual members after.
        /// </summary>
        VIRTUAL_LAST_MEMBER_ANCHOR,

        /// <summary>
        /// Cell is attribute.
        /// </summary>
        VIRTUAL_ATTRIBUTE,

        /// <summary>
        /// Cell is member object header.
        /// </summary>
        DIMENSION_HEADER,

        /// <summary>
        /// Cell is key figure header.
        /// </summary>
        KEY_FIGURES_HEADER,

        /// <summary>
        /// Cell is member object header on virtual line.
        /// </summary>
        VIRTUAL_DIMENSION_HEADER,

        /// <summary>
        /// Cell is total header on virtual line.
        /// </summary>
        VIRTUAL_HEADER,

        /// <summary>
        /// Cell is cell displaying scaling.
        /// </summary>
        SCALING,

        /// <summary>
        /// Cell is regular data cell.
        /// </summary>
        DATA_CELL,

        /// <summary>
        /// Cell is data cell on virtual line.
        /// </summary>
        VIRTUAL_DATA_CELL,

        /// <summary>
        /// Cell is not part of table design (maybe, decision is not resolved yet).
        /// </summary>
        UNKNOWN,
        TEXT,
        ALL_CELLS,
        ALL_CELLS_OF_DATA,
        ALL_CELLS_OF_GRID,
        ALL_CELLS_OF_ROW_HEADERS,
        ALL_CELLS_OF_COLUMN_HEADERS,
        ALL_CELLS_OF_ATTRIBUTES,
        ALL_HIERARCHIES_OF_ROWS,
        ROOT_ELEMENTS_HEADERS,
        ALL_AXIS_SEPARATION_ROWS,
        ALL_HEADERS_OF_ROWS,
        ALL_HEADERS_OF_COLUMNS,
        ALL_ATTRIBUTES_OF_ROW_HEADERS
    }

}
