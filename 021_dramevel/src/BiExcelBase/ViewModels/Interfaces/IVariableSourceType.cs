/*
 * Pairs a VariableSourceTypeEnum, whose Description attributes repeat each member name, with a
 * CrPlanningConfigEntry reference type and a name.
 */
using dramevel.ip.bi.pioneer.core.models;
using System.ComponentModel;

namespace BiExcelBase.ViewModels.Interfaces
{
    public enum VariableSourceTypeEnum
    {
        [Description("Members")] Members,
        [Description("Cell")] Cell,
        [Description("Display")] Display,
        [Description("Link")] Link,
    }

    public interface IVariableSourceType
    {
        VariableSourceTypeEnum Type { get; }

        CrPlanningConfigEntry.CreReferenceType ReferenceType { get; }

        string Name { get; }
    }
}
