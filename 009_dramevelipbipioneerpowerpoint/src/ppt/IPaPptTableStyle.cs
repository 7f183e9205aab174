/*
 * Describes a table style by its name and a list of ids, with flags for first-column banding and
 * border drawing, and with fill, font and border settings for the first row and first column.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    public interface IPaPptTableStyle
    {
        string Name { get; set; }
        List<string> Ids { get; }
        bool BandedFirstCol { get; set; }
        bool ShowFirstRowsInBetweenBorders { get; set; }
        bool FirstColBorderCut { get; set; }

        IPaPptStyleFillFormat FirstRowFillFormat { get; set; }
        IPaPptStyleFillFormat FirstColFillFormat { get; set; }
        IPaPptStyleBorders Borders { get; set; }
        IPaPptStyleFont FirstRowFont { get; set; }
        IPaPptStyleFont FirstColFont { get; set; }

    }
}
