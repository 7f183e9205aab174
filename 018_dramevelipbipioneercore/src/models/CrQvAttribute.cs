/*
 * Wraps one query-view characteristic attribute as a model node that can be cut, copied and
 * pasted, to reorder or swap attributes within the same characteristic. PasteAllowed decides which
 * drop positions are offered. Paste checks the requested position against them, captures the
 * query-view state for undo, and then feeds each pasted attribute through AddAttribute.
 * AddAttribute moves the anchor forward as it goes. Undo and Redo swap whole query-view states,
 * and each captures the current state into the opposite buffer before restoring.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.models;
using System;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.pioneer.core.models
{
	[Serializable()]

	public class CrQvAttribute : CrBicsPresentableBase
	{
		#region Member
		private CrQvCharacteristic mCharacteristic;
		private CrPresentation mPreferedTextPresentation;
		#endregion Member

		#region Methods
		/// <summary>
		/// Returns true only when every link in the chain is present and the characteristic's
		/// result-set attributes still contain this attribute, so a node whose attribute has been
		/// removed reports false.
		/// </summary>
		public static bool IsAssigned(CrQvAttribute iAttribute)
		{
			if (iAttribute == null) return false;
			if (iAttribute.Attribute == null) return false;
			if (iAttribute.CrQvCharacteristic == null) return false;

			IQvCharacteristic lQvCharacteristic = iAttribute.CrQvCharacteristic.Characteristic;
			if (lQvCharacteristic == null) return false;
			IUnmodifiableList lAttributes = lQvCharacteristic.getResultSetAttributes();
			if (lAttributes == null) return false;
			return lAttributes.contains(iAttribute.Attribute);
		}
		#endregion Methods

		#region Properties
		public IAttribute Attribute
		{
			get { return (IAttribute)BicsObject; }
		}

		/// <summary>
		/// Built as the characteristic's key, then "&amp;&amp;", then the attribute name; a
		/// characteristic key "K1" and attribute "TXT" give "K1&amp;&amp;TXT". It needs
		/// CrQvCharacteristic to be set first.
		/// </summary>
		public override string RefKey
		{
			get { return mCharacteristic.RefKey + "&&" + Attribute.getName(); }
		}

		public CrQvCharacteristic CrQvCharacteristic
		{
			get { return mCharacteristic; }
			set { mCharacteristic = value; }
		}

		/// <summary>
		/// An explicitly set value wins; otherwise the preferred text presentation is worked out
		/// from the attribute's presentations on every read. Setting null goes back to the computed
		/// choice.
		/// </summary>
		public CrPresentation PreferedTextPresentation
		{
			get 
			{
				if (mPreferedTextPresentation != null) return mPreferedTextPresentation;
				return CrPresentation.GetPreferredTextPresentation(Attribute.getPresentations());
			}
			set { mPreferedTextPresentation = value; }
		}
		

		public ICrPresentable Presentable
		{
			get { return _presentable; }
			set { _presentable = value; }
		}


		#endregion Properties

		#region override
		
		/// <summary>
		/// Allows cut, copy and paste; for any other command cResult keeps whatever the caller
		/// passed in.
		/// </summary>
		public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{
			if (iCommand is CoCommandCut)
			{
				cResult = CoeCommandAllowed.Yes;
			}
			else
			if (iCommand is CoCommandCopy)
			{
				cResult = CoeCommandAllowed.Yes;
			}
			else
			if (iCommand is CoCommandPaste)
			{
				cResult = CoeCommandAllowed.Yes;
			}
		}
		

		/// <summary>
		/// Only the first source view is examined. Positions are offered only when both sides
		/// belong to the same data provider, the source is an attribute, both attributes share a
		/// base container that is a characteristic, and they are different attributes. Otherwise
		/// the returned set stays empty.
		/// </summary>
		public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
		{
			CoPastePositions lPastePositions = new CoPastePositions();

			if (iPasteInfo != null &&
                iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.FirstView != null &&
                iPasteInfo.TargetContext != null && iPasteInfo.TargetContext.FirstView != null)
			{
				ICoModel lSource = iPasteInfo.SourceContext.FirstView.ModelObject;
				ICoModel lTarget = iPasteInfo.TargetContext.FirstView.ModelObject;
				if (CrDataProvider.IsOfSameDataProvider(lSource, lTarget))
				{
					CrQvAttribute lSourceAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSource);
					if (lSourceAttribute != null)
					{
						IAttribute lSourceAttr = lSourceAttribute.Attribute;
						if (lSourceAttr.getBaseContainer() == Attribute.getBaseContainer() &&
							Attribute.getBaseContainer() is IQvCharacteristic &&
							lSourceAttr != Attribute)
						{
							lPastePositions.AllowedPositions.Add(CoePastePosition.Before);
							lPastePositions.AllowedPositions.Add(CoePastePosition.After);
							lPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
							// After is the default, which appends the pasted attribute behind this
							// one.
							lPastePositions.DefaultPosition = CoePastePosition.After;
						}
					}
				}
			}

			return lPastePositions;
		}
		

		public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
		{
			// A null iPasteInfo yields no allowed positions, so the Contains check below already
			// rejects it.
			CoPastePositions lPastePositions = PasteAllowed(iPasteInfo);
			CoePastePosition lPastePosition = iPastePosition;
			if (!lPastePositions.AllowedPositions.Contains(iPastePosition)) return false;
			if (iPasteInfo == null) return false;
			if (iPasteInfo.SourceContext == null) return false;
			if (iPasteInfo.SourceContext.Views == null) return false;
			if (iPasteInfo.TargetContext == null) return false;

			// State is captured before any change, so undo restores the order from before the
			// whole multi-attribute paste.
			iUndoBuffer = GetUndoBuffer();

			// The anchor starts as this node, and AddAttribute may move it to the last pasted
			// attribute.
			CrQvAttribute lTargetSelectable = this;
			bool lResult = true;
			foreach (ICoSelectable lSourceSelectable in iPasteInfo.SourceContext.Views)
			{
				CrQvAttribute lSourceAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSourceSelectable.ModelObject);
				if (lSourceAttribute != null)
				{
					// Because && short-circuits, once one attribute fails no further attributes
					// are added, and the method returns false.
					lResult = lResult && AddAttribute(lSourceAttribute, ref lTargetSelectable, ref lPastePosition);
				}
			}

			return lResult;
		}

        private string GetUndoBuffer()
        {
            IAttribute lTargetAttribute = Attribute;
            if (lTargetAttribute == null) return "";
           
            IQvCharacteristic lQvCharacteristic = lTargetAttribute.getAttributeContainer() as IQvCharacteristic;
            if (lQvCharacteristic == null) return "";

            IQueryView lQueryView = lQvCharacteristic.getQueryView();
            if (lQueryView == null) return "";

            return CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
        }

        /// <summary>
        /// Works on this node's characteristic, whatever the anchor is. For After, the anchor moves
        /// to the inserted attribute, so pasting A then B after X gives X, A, B. For Before the
        /// anchor stays put, so A then B before X gives A, B, X. OnElement exchanges the first
        /// source with the anchor and then switches to After behind it, so later sources follow in
        /// order. It returns false when no characteristic is set.
        /// </summary>
        private bool AddAttribute(CrQvAttribute iSourceAttribute, ref CrQvAttribute iTargetAttribute, ref CoePastePosition iPastePosition)
        {
            bool lResult = false;
            CrQvCharacteristic lQvCharacteristic = this.CrQvCharacteristic;
            if (lQvCharacteristic != null)
            {
                switch (iPastePosition)
                {
                    case CoePastePosition.Before:
                        {
                            lResult = lQvCharacteristic.InsertAttributeBefore(iSourceAttribute, iTargetAttribute);
                        }
                        break;
                    case CoePastePosition.OnElement:
                        {
                            lResult = lQvCharacteristic.ExchangeAttributes(iSourceAttribute, iTargetAttribute);
                            if (lResult)
                            {
                                iTargetAttribute = (CrQvAttribute)iSourceAttribute;
                                iPastePosition = CoePastePosition.After;
                            }
                        }
                        break;
                    case CoePastePosition.After:
                        {
                            lResult = lQvCharacteristic.InsertAttributeAfter(iSourceAttribute, iTargetAttribute);
                            if (lResult)
                            {
                                iTargetAttribute = (CrQvAttribute)iSourceAttribute;
                            }
                        }
                        break;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Saves the current state as the redo buffer before applying the undo buffer, so Undo and
        /// Redo can alternate. The buffer is decompressed into XML before it is applied, and the
        /// method returns false when no query view can be reached.
        /// </summary>
        public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
        {
            bool lResult = false;

            IQueryView lQueryView = null;
            if (Attribute != null)
            {
                IQvCharacteristic lQvCharacteristic = Attribute.getBaseContainer() as IQvCharacteristic;
                if (lQvCharacteristic != null)
                {
                    lQueryView = lQvCharacteristic.getQueryView();
                    if (lQueryView != null)
                    {
                        iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                        lQueryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));
                        lResult = true;
                    }
                }
            }

            return lResult;
        }

        /// <summary>
        /// Mirrors Undo: the current state becomes the new undo buffer, and then the redo buffer is
        /// decompressed and applied.
        /// </summary>
        public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
        {
            bool lResult = false;

            IQueryView lQueryView = null;
            if (Attribute != null)
            {
                IQvCharacteristic lQvCharacteristic = Attribute.getBaseContainer() as IQvCharacteristic;
                if (lQvCharacteristic != null)
                {
                    lQueryView = lQvCharacteristic.getQueryView();
                    if (lQueryView != null)
                    {
                        iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                        lQueryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                        lResult = true;
                    }
                }
            }

            return lResult;
        }

        /// <summary>
        /// Removes the attribute from its characteristic's result-set list. It returns false when
        /// there is no attribute, no characteristic, or the attribute is no longer listed.
        /// </summary>
        public bool RemoveAttribute()
        {
            bool lReturn = false;
            IAttribute lAttribute = null;
            IModifiableList lAttributes = null;

            lAttribute = Attribute;
            
            if (lAttribute != null)
            {
                IQvCharacteristic lCharacteristic = lAttribute.getBaseContainer() as IQvCharacteristic;
                if (lCharacteristic != null)
                {
                    lAttributes = lCharacteristic.getResultSetAttributes();
                    if (lAttributes != null && lAttributes.contains(lAttribute))
                    {
                        lAttributes.remove(lAttribute);
                        lReturn = true;
                    }
                }
            }
            return lReturn;
        }
		#endregion
	}
}
