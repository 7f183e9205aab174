/*
 * A read-only description of one provider column: name, info object name, description, data type,
 * length, decimals, key-figure flag and an Xls format string.
 */
using System;
namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    public interface ICrColumnInfo
    {
        CreColumnType DataType { get; }

        int Decimals { get; }

        String Description { get; }

        String InfoObjectName { get; }

        bool IsKeyFigure { get; }

        int Length { get; }

        String Name { get; }

        string XlsFormatString { get; }
    }
}
