/*
 * Resolves members and checks new lines against a table design matrix; cell infos are grouped in a
 * dictionary keyed by an int, with each key holding a list of cells.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.pioneer.core.utils
{
	public interface INewLinesCheckService
	{
		bool ResolveMembers(INewLineGrid iNewLineGrid, ITableDesignMatrix iMatrix, Dictionary<int, List<INewLineCellInfo>> iCellInfos, bool handleNotInitializedCellsStrict);

		bool CheckNewLines(INewLineGrid iNewLineGrid, ITableDesignMatrix iMatrix, Dictionary<int, List<INewLineCellInfo>> iCellInfos, bool iRecalculate);
	}
}
