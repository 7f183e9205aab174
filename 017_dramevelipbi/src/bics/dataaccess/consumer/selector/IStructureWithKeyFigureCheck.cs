/*
 * Holds one bool query about key figures in a structure. IStructureContainer hands out this type.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    public interface IStructureWithKeyFigureCheck
    {
        bool containsKeyfigures();
    }
}
