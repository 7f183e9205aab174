/*
 * Keeps a comment's cell selection as a map from characteristic name to member key, filled from a
 * result set data cell or from the free axis. FillSelectionFromRsDataCell reads the column tuple
 * and then the row tuple, replacing any earlier entry for each characteristic, so a row entry wins
 * over a column entry with the same name. Result members are stored as !SPECIFIED and all others
 * as their key presentation. HasSameSelection compares two such maps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    public class CrCommentLocal : CrComment, ICrCommentLocal
    {
        protected Dictionary<String, String> mSelection;

        /// <summary>
        /// The map is created on first access, so callers never see null, even on an instance that
        /// was never filled.
        /// </summary>
        public Dictionary<String, String> Selection
        {
            get
            {
                if (mSelection == null)
                {
                    mSelection = new Dictionary<string, string>();
                }
                return mSelection;
            }
        }

        public CrCommentLocal(ICrDataProvider iDataProvider, String iKey) : base(iDataProvider, iKey)
        {
        }

        public CrCommentLocal(ICrDataProvider iDataProvider)
            : this(iDataProvider, CrSession.Instance.GetNextVirtualKey())
        {
        }

        public void FillSelectionFromRsDataCell(IRsDataCell iRsDataCell)
        {
            if (iRsDataCell != null)
            {
                FillSelectionFromRsAxisTuple(iRsDataCell.getAxisTuple(Axis.COLUMNS));
                FillSelectionFromRsAxisTuple(iRsDataCell.getAxisTuple(Axis.ROWS));
            }
        }

        /// <summary>
        /// Returns true only when both maps have the same count and every key here exists there
        /// with an equal value. Example: {A:1,B:2} against {A:1,B:3} stops at B with false, and
        /// against {A:1} it fails on the count alone.
        /// </summary>
        public bool HasSameSelection(ICrCommentLocal iComment)
        {
            bool result = true;
            if (iComment.Selection.Count == Selection.Count)
            {
                var keys = Selection.Keys.GetEnumerator();
                while (result && keys.MoveNext())
                {
                    var key = keys.Current;
                    if (iComment.Selection.ContainsKey(key))
                    {
                        var leftKey = Selection[key];
                        var rightKey = iComment.Selection[key];
                        result = leftKey.Equals(rightKey);
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        private void FillSelectionFromRsAxisTuple(IRsAxisTuple iAxisTuple)
        {
            if (iAxisTuple != null)
            {
                for (int i = 0, size = iAxisTuple.size(); i < size; i++)
                {
                    var charMember = iAxisTuple.getElement(i).getCharacteristicMember();
                    var character = charMember.getCharacteristic();
                    // The removal before Add is needed because Dictionary.Add throws on an
                    // existing key.
                    if (Selection.ContainsKey(character.getName()))
                    {
                        Selection.Remove(character.getName());
                    }

                    if (charMember.getType().isResult())
                    {
                        Selection.Add(character.getName(), "!SPECIFIED");
                    }
                    else
                    {
                        // The Hana flag taken from the query view is passed to the key lookup
                        // together with the KEY presentation.
                        Selection.Add(character.getName(),
                                      CrResultSetCache.GetMemberKey(charMember, Presentation.KEY,
                                                                    CrResultSetCache
                                                                        .IsHanaDataSource(DataProvider.CrQueryView)));
                    }
                }
            }
        }

        public void FillFromFreeAxis()
        {
            // Each free axis characteristic takes its value from the cache's single selection
            // dictionary and replaces any value already present, so this overrides what a data
            // cell set for the same name.
            CrResultSetCache resultSetCache = DataProvider.CrQueryView.GetCreateResultSetCache();
            IQvAxis freeAxis = DataProvider.CrQueryView.QueryView.getFreeAxis();
            for (int i = 0, size = freeAxis.countCharacteristics(); i < size; i++)
            {
                String charName = freeAxis.getQvCharacteristic(i).getName();
                String value = resultSetCache.SingleSelectionDictionary[charName];

                if (Selection.ContainsKey(charName))
                {
                    Selection.Remove(charName);
                }
                Selection.Add(charName, value);
            }
        }
    }
}
