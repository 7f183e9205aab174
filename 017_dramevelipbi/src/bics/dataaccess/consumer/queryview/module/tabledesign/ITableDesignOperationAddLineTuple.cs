/*
 * An add-line operation whose characteristic member is typed as the virtual member, so callers
 * holding this interface need no cast.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign{
    public interface ITableDesignOperationAddLineTuple : ITableDesignOperationAddLine {

        new ITableDesignQvCharacteristicMemberVirtual getCharacteristicMember();
    }
}
