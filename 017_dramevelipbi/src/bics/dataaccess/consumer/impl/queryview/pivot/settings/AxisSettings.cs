/*
 * Holds the paging, selection, header and command values for one axis as a mutable bag with plain
 * accessors. The constructor sets the defaults, and putAll copies all ten values from another
 * IAxisSettings through this object's own virtual setters, so subclass overrides and the
 * start-index check also apply to copied values. Only setStartIndex checks its argument; every
 * other setter stores what it receives as given. Command sequences are held by reference, so a
 * putAll target shares them with its source.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.settings {
    public class AxisSettings : java.lang.Object, IAxisSettings, IAttributePagingType {
        private IAxisSettings.SelectMode m_selectMode;
        private int m_dataFrom;
        private int m_dataMaxCount;
        private PagingType m_pagingType;
        private int m_blockSize;
        /// <summary>
        /// Backs setPagingStepCount and getPagingStepCount, not a separately named step-size
        /// accessor.
        /// </summary>
        private int m_blockStepSize;
        private bool m_isHeaderVisible;
        /// <summary>
        /// Backs getStartIndex; because setStartIndex rejects negatives, it holds zero or more
        /// unless a subclass overrides the setter.
        /// </summary>
        private int m_visibleStart;
        /// <summary>
        /// The constructor sets no value for either command sequence, so both stay null until their
        /// setters are called or putAll copies them in.
        /// </summary>
        private ICommandSequence m_activationCmd;
        private ICommandSequence m_deactivationCmd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AxisSettings() {
            this.m_selectMode = IAxisSettings.SelectMode.NONE;
            this.m_dataFrom = 0;
            this.m_dataMaxCount = -1;
            this.m_pagingType = PagingType.BY_PAGE;
            this.m_blockSize = -1;
            this.m_blockStepSize = -1;
            this.m_isHeaderVisible = true;
            this.m_visibleStart = 0;
        }

        public virtual void setBlockSize(int size) {
            this.m_blockSize = size;
        }

        public virtual void setPagingStepCount(int stepCount) {
            this.m_blockStepSize = stepCount;
        }

        public virtual void setPagingType(PagingType pagingType) {
            this.m_pagingType = pagingType;
        }

        public virtual void setSelectMode(IAxisSettings.SelectMode selectMode) {
            this.m_selectMode = selectMode;
        }

        public virtual void setDataFrom(int dataFrom) {
            this.m_dataFrom = dataFrom;
        }

        public virtual void setDataMaxCount(int maxCount) {
            this.m_dataMaxCount = maxCount;
        }

        public virtual void setIsHeaderVisible(bool visible) {
            this.m_isHeaderVisible = visible;
        }

        public virtual void setActivationCmd(ICommandSequence cmd) {
            this.m_activationCmd = cmd;
        }

        public virtual void setDeactivationCmd(ICommandSequence cmd) {
            this.m_deactivationCmd = cmd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setStartIndex(int visibleStart) {
            // The check runs before the assignment, so a rejected value leaves the previous start
            // index in place.
            if (visibleStart < 0) {
                throw new java.lang.IllegalArgumentException("Assertion: visibleStart < 0");
            }

            this.m_visibleStart = visibleStart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void putAll(IAxisSettings source) {
            // A null source throws on this first call, before any field has changed.
            this.setBlockSize(source.getBlockSize());
            this.setPagingStepCount(source.getPagingStepCount());
            this.setPagingType(source.getPagingType());
            this.setSelectMode(source.getSelectMode());
            this.setDataFrom(source.getDataFrom());
            this.setDataMaxCount(source.getDataMaxCount());
            this.setIsHeaderVisible(source.isHeaderVisible());
            this.setActivationCmd(source.getActivationCmd());
            this.setDeactivationCmd(source.getDeactivationCmd());
            // The start index is copied last, so a source reporting a negative index makes this
            // call throw after the other nine values have already been overwritten.
            this.setStartIndex(source.getStartIndex());
        }

        public virtual bool isHeaderVisible() {
            return this.m_isHeaderVisible;
        }

        public virtual int getDataFrom() {
            return this.m_dataFrom;
        }

        public virtual int getDataMaxCount() {
            return this.m_dataMaxCount;
        }

        public virtual int getBlockSize() {
            return this.m_blockSize;
        }

        public virtual IAxisSettings.SelectMode getSelectMode() {
            return this.m_selectMode;
        }

        public virtual ICommandSequence getActivationCmd() {
            return this.m_activationCmd;
        }

        public virtual ICommandSequence getDeactivationCmd() {
            return this.m_deactivationCmd;
        }

        /// <summary>
        /// Unlike the other accessors this one is not virtual, so a subclass cannot change what it
        /// reports.
        /// </summary>
        public int getStartIndex() {
            return this.m_visibleStart;
        }

        public virtual int getPagingStepCount() {
            return this.m_blockStepSize;
        }

        public virtual PagingType getPagingType() {
            return m_pagingType;
        }
    }
}
