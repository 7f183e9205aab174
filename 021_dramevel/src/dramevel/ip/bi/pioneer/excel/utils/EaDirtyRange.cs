/*
 * Grows a rectangle of dirty formula cells outward from one starting cell. It works on the grid
 * held by an EaDirtyRangeFinder, using its visited-cell marks, formula array, origin and size.
 * FindSimilarCells first extends right along the starting row. It then adds whole rows below for
 * as long as every column in that span qualifies. Each cell it takes is marked visited, so no
 * later EaDirtyRange can claim it. Callers read the resulting bounds through the four properties.
 */
namespace dramevel.ip.bi.pioneer.excel.utils
{
    public class EaDirtyRange
    {
        int mFirstCol;
        int mFirstRow;
        int mLastCol;
        int mLastRow;
        EaDirtyRangeFinder mDirtyRangeList;

        public EaDirtyRange(EaDirtyRangeFinder iDirtyRangeList, int iFirstCol, int iFirstRow)
        {
            mFirstCol = mLastCol = iFirstCol;
            mFirstRow = mLastRow = iFirstRow;
            mDirtyRangeList = iDirtyRangeList;
        }

        public void FindSimilarCells()
        {
            // Converts absolute sheet coordinates into grid-relative indices by subtracting the
            // finder's origin; for example, row 12 with the finder starting at row 10 gives index
            // 2.
            int lRow = mFirstRow - mDirtyRangeList.mFirstRow;

            int lCol = mFirstCol - mDirtyRangeList.mFirstCol;
            for (; lCol < mDirtyRangeList.mCols; lCol++)
            {
                // skip cells that have already been scanned
                if (mDirtyRangeList.mVisitedCells[lRow, lCol] != 0) { break; } 

                // here we need formula arrays because these may differ for additional formulas/udfs
                string lFormulaString = (string)mDirtyRangeList.mFormulaArray.GetValue(lRow + 1, lCol + 1);
                
                // The starting cell is tested too, so if it is already visited or not dirty,
                // mLastCol stays equal to mFirstCol.
                if (!mDirtyRangeList.IsFormulaStringDirty(lFormulaString)) { break; }
                
                mDirtyRangeList.mVisitedCells[lRow, lCol] = 1;
                // Turns the grid index back into an absolute column; with mFirstCol 5 and the
                // finder's origin column 3, index 4 gives 5 + (4 - 2) = 7.
                mLastCol = mFirstCol + (lCol - (mFirstCol - mDirtyRangeList.mFirstCol));
            }

            // Second phase: each following row is accepted only if every column from mFirstCol to
            // mLastCol is both unvisited and dirty.
            bool lTermCondition = false;
            while (!lTermCondition)
            {
                lRow++;
                // Reaching the bottom of the grid ends the scan without checking any more rows.
                if (lRow < mDirtyRangeList.mRows)
                {
                    bool lAllColsMatch = true;
                    for (lCol = mFirstCol - mDirtyRangeList.mFirstCol; lCol < mLastCol - mDirtyRangeList.mFirstCol + 1; lCol++)
                    {
                        if (mDirtyRangeList.mVisitedCells[lRow, lCol] == 0)
                        {
                            string lFormulaString = (string)mDirtyRangeList.mFormulaArray.GetValue(lRow + 1, lCol + 1);
                            if (mDirtyRangeList.IsFormulaStringDirty(lFormulaString))
                            {
                            }
                            else
                            {
                                lAllColsMatch = false;
                                break;
                            }
                        }
                        else
                        {
                            // A cell already claimed by another range rejects the whole row, so
                            // ranges never overlap.
                            lAllColsMatch = false;
                            break;
                        }
                    }

                    // Partial rows are never taken, which keeps the range rectangular.
                    if (lAllColsMatch == false)
                    {
                        lTermCondition = true;
                    }
                    else
                    {
                        // Cells are marked only after the full row has qualified, so a rejected
                        // row leaves no marks behind.
                        for (lCol = mFirstCol - mDirtyRangeList.mFirstCol; lCol < mLastCol - mDirtyRangeList.mFirstCol + 1; lCol++)
                        {
                            mDirtyRangeList.mVisitedCells[lRow, lCol] = 1;
                        }

                        // Maps the grid row back to an absolute row in the same way as mLastCol.
                        mLastRow = mFirstRow + (lRow - (mFirstRow - mDirtyRangeList.mFirstRow));
                    }
                }
                else
                {
                    lTermCondition = true;
                }
            }
        }

        public int FirstCol
        {
            get { return mFirstCol; }
        }

        public int FirstRow
        {
            get { return mFirstRow; }
        }

        public int LastCol
        {
            get { return mLastCol; }
        }

        public int LastRow
        {
            get { return mLastRow; }
        }
    }
}
