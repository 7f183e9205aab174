/*
 * Reads hierarchy level information from a level-fetch result set. Each row tuple stands for one
 * level, and the capabilities object names the dimensions that hold the level caption and the
 * level name. The getters pick the row for a level, look up the element of that dimension, and
 * return its member's name.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{

    public class MokuLevelFetchResponseObject : java.lang.Object
    {
        private dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet rs;

        private dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectLevels capabilities;

        /// <summary>
        /// The caption is the name of the member on the caption dimension, not on the name
        /// dimension used by getLevelName.
        /// </summary>
        public virtual string getLevelText(int levelIndex)
        {
            return this.getLevelElement(levelIndex, this.capabilities.getHierLevelCaptionRequestObject().getDimensionId()).getName();
        }

        public virtual string getLevelName(int levelIndex)
        {
            return this.getLevelElement(levelIndex, this.capabilities.getHierLevelNameRequestObject().getDimensionId()).getName();
        }

        public MokuLevelFetchResponseObject(dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet rs, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticRequestObjectLevels capabilities)
        {
            this.rs = rs;
            this.capabilities = capabilities;
        }

        /// <summary>
        /// Scans the tuple's elements in order and returns the first whose characteristic member's
        /// info object id equals dimensionId.
        /// </summary>
        private dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember getLevelElement(int levelIndex, string dimensionId)
        {
            java.util.List elements;
            java.util.Iterator it;

            elements = this.getLevelTuple(levelIndex).getElements();
            for (it = elements.iterator(); it.hasNext();)
            {
                dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTupleElement axisTupleElement;
                axisTupleElement = (dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTupleElement)it.next();
                if (java.lang.String.instancehelper_equals(axisTupleElement.getCharacteristicMember().getPolyInfoObject().getId(), (object)dimensionId))
                {
                    return (dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)(object)axisTupleElement.getCharacteristicMember();
                }
            }
            // Reached only when no element in the tuple matches, so a response without the
            // requested dimension fails here.
            throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException(new java.lang.StringBuilder("Element ").append(dimensionId).append(" not found in the level response").ToString()));
        }

        /// <summary>
        /// levelIndex must be below getLevelCount(), so with three row tuples the valid levels are
        /// 0, 1 and 2.
        /// </summary>
        private dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTuple getLevelTuple(int levelIndex)
        {
            return (dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTuple)this.rs.getTuples(dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS).@get(levelIndex);
        }

        /// <summary>
        /// Counts only the tuples on the rows axis.
        /// </summary>
        public virtual int getLevelCount()
        {
            return this.rs.getTuples(dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS).size();
        }
    }

}
