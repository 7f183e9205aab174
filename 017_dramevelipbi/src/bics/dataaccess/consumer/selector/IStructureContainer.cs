/*
 * Gives indexed access to structures: countStructures returns the count, and getStructure takes an
 * int and returns an IStructureWithKeyFigureCheck.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    public interface IStructureContainer
    {
        int countStructures();
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck getStructure(int i);
    }
}
