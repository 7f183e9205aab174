/*
 * Represents one attribute member of a result set cursor by forwarding data and cursor calls to
 * two helpers: a provider passed in by the caller, and a presentation storage that the member
 * creates for itself. The constructor registers the member with its provider. The refresh and
 * cursor change calls reach both helpers, each in a fixed order. Presentation values, name, text
 * and date are read from and written to the storage. The attribute supplies the query view and
 * info object. Typed numeric and boolean getters throw UnsupportedOperationException, and most
 * other queries answer a fixed null or false.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    public sealed class QvAttributeMemberMx : java.lang.Object, IQvAttributeMemberMx, IQvAttributeMember, IAttributeMember, IContext, dramevel.ip.bi.@base.application.@base.IObject, IInfoObjectMember, IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IQvContext, IQvInfoObjectMember, IRsAxisCursorMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
    {
        /// <summary>
        /// Attribute this member belongs to, returned by getInfoObject and getAttribute and used by
        /// both query view getters; destroy clears it, so later query view calls throw a
        /// NullReferenceException.
        /// </summary>
        private IQvAttribute m_attribute;
        /// <summary>
        /// Assigned only in the constructor; being readonly, it stays referenced after destroy has
        /// shut it down.
        /// </summary>
        private readonly IProviderQvAttributeMemberMx m_provider;
        /// <summary>
        /// Per-member storage for presentation values, name, text and date; it is built with a
        /// reference back to this member.
        /// </summary>
        private QvPresentationStorageMx m_presentationStorage;

        public IQueryView getSelector()
        {
            return m_attribute.getQueryView();
        }

        public IQvAttribute getInfoObject()
        {
            return m_attribute;
        }

        /// <summary>
        /// The storage field is already set when setAttributeMember runs, so the provider sees a
        /// fully built member if it reads from it during registration.
        /// </summary>
        public QvAttributeMemberMx(IQvAttribute attribute, IProviderQvAttributeMemberMx provider)
        {
            m_attribute = attribute;
            m_provider = provider;
            m_presentationStorage = new QvPresentationStorageMx(this);
            m_provider.setAttributeMember(this);
        }

        /// <summary>
        /// The provider is destroyed first, while the attribute and storage are still set.
        /// Afterwards every value, name, text, date, refresh or cursor call throws a
        /// NullReferenceException, and a second destroy throws at the storage call.
        /// </summary>
        public void destroy()
        {
            m_provider.destroy();
            m_attribute = null;
            m_presentationStorage.destroy();
            m_presentationStorage = null;
        }

        /// <summary>
        /// The storage is refreshed before the provider.
        /// </summary>
        public void refreshData()
        {
            m_presentationStorage.refreshData();
            m_provider.refreshData();
        }

        /// <summary>
        /// The order flips between phases: the storage prepares before the provider, but in notify
        /// and postprocess the provider goes first. The storage therefore opens and closes each
        /// cursor change.
        /// </summary>
        public void prepareCursorChange()
        {
            m_presentationStorage.prepareCursorChange();
            m_provider.prepareCursorChange();
        }

        /// <summary>
        /// Both helpers get newIndex and delta unchanged; this member neither checks nor stores
        /// them.
        /// </summary>
        public void notifyAxisCursorChange(int newIndex, int delta)
        {
            m_provider.notifyAxisCursorChange(newIndex, delta);
            m_presentationStorage.notifyAxisCursorChange(newIndex, delta);
        }

        public void postprocessCursorChange()
        {
            m_provider.postprocessCursorChange();
            m_presentationStorage.postprocessCursorChange();
        }

        /// <summary>
        /// Both getValue overloads read from the same storage that setPresentationValue writes to,
        /// so a value set here can be read back through it.
        /// </summary>
        public string getValue(Presentation presentation)
        {
            return m_presentationStorage.getValue(presentation);
        }

        public string getValue(Presentation presentation, PresentationType presentationType)
        {
            return m_presentationStorage.getValue(presentation, presentationType);
        }

        public void setPresentationValue(Presentation presentation, PresentationType presentationType, String value)
        {
            m_presentationStorage.setPresentationValue(presentation, presentationType, value);
        }

        public string getName()
        {
            return m_presentationStorage.getName();
        }

        public string getText()
        {
            return m_presentationStorage.getText();
        }

        /// <summary>
        /// Returns false, which matches getAlternativeName returning null.
        /// </summary>
        public bool hasAlternativeName()
        {
            return false;
        }

        public string getAlternativeName()
        {
            return null;
        }

        public string getBaseValue(Presentation presentation)
        {
            return null;
        }

        public string getBaseValue(Presentation presentation, PresentationType presentationType)
        {
            return null;
        }

        public java.util.List getValues(Presentation presentation)
        {
            return null;
        }

        public string getDisplayString()
        {
            return null;
        }

        public string getDisplayString(PresentationType presentationType)
        {
            return null;
        }

        public string getDisplayString(bool omitAttributes)
        {
            return null;
        }

        public string getDisplayString(PresentationType presentationType, bool omitAttributes)
        {
            return null;
        }

        public java.util.Date getDate()
        {
            return m_presentationStorage.getDate();
        }

        /// <summary>
        /// Internal, so only code in the same assembly can set the date; it is passed to the
        /// storage as a long and read back as a java.util.Date by getDate.
        /// </summary>
        internal void setDate(long date)
        {
            m_presentationStorage.setDate(date);
        }

        /// <summary>
        /// This getter and the other typed getters below it throw rather than convert; the text is
        /// available through getValue and the date through getDate.
        /// </summary>
        public double getDouble()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public int getInt()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public long getLong()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public long getTimeSpan()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public bool getBoolean()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public IAttribute getAttribute()
        {
            return m_attribute;
        }

        public Selection.IntersectionType containedInSelection(IComponent component)
        {
            return null;
        }

        public Selection.IntersectionType containedInSelection(IComponent component, String memberPath)
        {
            return null;
        }

        public ISingleMember createSelection()
        {
            return null;
        }

        public IAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
        {
            return null;
        }

        public string getMemberIdentifier()
        {
            return null;
        }

        public string getGlobalMemberIdentifier()
        {
            return null;
        }

        public MemberType getType()
        {
            return null;
        }

        public IBIResourceList getDocuments()
        {
            return null;
        }

        /// <summary>
        /// Returns false, which matches getDocuments returning null.
        /// </summary>
        public bool hasDocuments()
        {
            return false;
        }

        public java.util.List getRRIReceivers()
        {
            return null;
        }

        /// <summary>
        /// Both RRI sender checks return false, and processGenericRRI returns null.
        /// </summary>
        public bool isGenericRRISender()
        {
            return false;
        }

        public bool isRRISender()
        {
            return false;
        }

        public dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
        {
            return null;
        }

        public bool subComponentsHaveDifferentRRIReceivers()
        {
            return false;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView()
        {
            return m_attribute.getQueryView();
        }

        public bool isPermaObject()
        {
            return false;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retrievePermaObject()
        {
            return null;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getPermaObject()
        {
            return null;
        }

        /// <summary>
        /// The has-check throws as well, so callers cannot test for an input string before asking
        /// for it.
        /// </summary>
        public string getInputStringForSelection()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public bool hasInputStringForSelection()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        /// <summary>
        /// Every member of this class reports the regular key type.
        /// </summary>
        public MemberKeyType getKeyType()
        {
            return MemberKeyType.REGULAR_KEY;
        }

        /// <summary>
        /// These explicit interface members forward to the public typed methods, so callers using
        /// the base interfaces get the same query view and attribute as callers using the specific
        /// types.
        /// </summary>
        ISelector IContext.getSelector()
        {
            return getSelector();
        }

        IInfoObject IInfoObjectMember.getInfoObject()
        {
            return getInfoObject();
        }

        IQvInfoObject IQvInfoObjectMember.getInfoObject()
        {
            return getInfoObject();
        }
    }
}
