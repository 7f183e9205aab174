/*
 * Wraps one info object and controls which key and text presentations its result set, member
 * access and selection lists hold. Every assignment of the info object first removes bindings for
 * those three types, so later edits change the object's own lists. A display mode is read back by
 * classifying the first two distinct key or text entries of a list. A mode is written by replacing
 * the list with the preferred key and/or text presentation, and optionally the same is done for
 * each node type of an assigned hierarchy. The chosen text presentation is cached in
 * mTextPresentation and reused by GetText and the mode setters.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.@base.application.@base;
using java.util;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using java.lang;
using Iterator = System.Collections.IEnumerator;

namespace dramevel.ip.bi.pioneer.core.models.shared
{
	public class CrPresentable : ICrPresentable
	{
		/// <summary>
		/// The info object whose presentation lists are read and rewritten; only
		/// ClearResultSetPresentations checks it for null.
		/// </summary>
		private IInfoObject mBicsInfoObject;
		/// <summary>
		/// Cached text presentation. GetTextPresentation overwrites it whenever the result set list
		/// yields a text presentation, and SetTextPresentation replaces it; otherwise the cached
		/// value is kept.
		/// </summary>
		private CrTextPresentation mTextPresentation;

		public CrPresentable(IInfoObject iBicsInfoObject)
		{
			SetInfoObject(iBicsInfoObject);
		}

		public IInfoObject BicsInfoObject
		{
			get { return mBicsInfoObject; }
			set { SetInfoObject(value); }
		}

		/// <summary>
		/// Bindings are removed on every assignment, through the constructor or the property
		/// setter, because the value is passed straight to UnbindBoundPresentations.
		/// </summary>
		private void SetInfoObject(IInfoObject iBicsInfoObject)
		{
			mBicsInfoObject = iBicsInfoObject;
			UnbindBoundPresentations(mBicsInfoObject);
		}

		/// <summary>
		/// Each of the three types with a non-null binding is rebound to null; unbound types are
		/// left alone. Node types of a hierarchy go through this as well before their lists are
		/// read or edited.
		/// </summary>
		private static void UnbindBoundPresentations(IInfoObject iBicsInfoObject)
		{
			if (iBicsInfoObject.getPresentationTypeBinding(PresentationType.RESULT_SET) != null)
			{
				iBicsInfoObject.bindPresentationType(PresentationType.RESULT_SET, null);
			}
			if (iBicsInfoObject.getPresentationTypeBinding(PresentationType.MEMBER_ACCESS) != null)
			{
				iBicsInfoObject.bindPresentationType(PresentationType.MEMBER_ACCESS, null);
			}
			if (iBicsInfoObject.getPresentationTypeBinding(PresentationType.SELECTION) != null)
			{
				iBicsInfoObject.bindPresentationType(PresentationType.SELECTION, null);
			}
		}

		/// <summary>
		/// Hierarchy nodes take their presentations from their node type rather than from the
		/// member's info object. Members of the wrapped object use and refresh the cache, while
		/// other objects are resolved without a cache. If no text presentation is found, the
		/// member's own getText is used.
		/// </summary>
		public string GetText(IInfoObjectMember iBicsMember)
		{
			string ret = null;
			var lInfoObject = iBicsMember.getInfoObject();
			if (iBicsMember.getType() == MemberType.HIERARCHY_NODE)
			{
				lInfoObject = ((INode)iBicsMember).getNodeType();
			}
			CrTextPresentation lTextPresentation;
			if (mBicsInfoObject == lInfoObject)
			{
				lTextPresentation = GetTextPresentation();
			}
			else
			{
				lTextPresentation = GetTextPresentationForInfoObject(lInfoObject, null);
			}
			if (lTextPresentation != null)
			{
				ret = iBicsMember.getValue(lTextPresentation.Presentation);
			}
			else
			{
				ret = iBicsMember.getText();
			}

			return ret;
		}

		/// <summary>
		/// Uses the same node-type substitution as GetText and looks for a key only in the list for
		/// the given type. If none is found, the member name is returned.
		/// </summary>
		public string GetKey(IInfoObjectMember iBicsMember, PresentationType iPresentationType)
		{
			string ret;
			var lInfoObject = iBicsMember.getInfoObject();
			if (iBicsMember.getType() == MemberType.HIERARCHY_NODE)
			{
				lInfoObject = ((INode)iBicsMember).getNodeType();
			}
			var lTextPresentation =
				CrPresentation.GetPreferredKeyPresentation(lInfoObject.getPresentationsForType(iPresentationType));
			if (lTextPresentation != null)
			{
				var lBicsPresentation = lTextPresentation.Presentation;
				ret = iBicsMember.getValue(lBicsPresentation);
			}
			else
			{
				ret = iBicsMember.getName();
			}

			return ret;
		}

		/// <summary>
		/// Scans every presentation of the wrapped object. For example, one key and one text
		/// presentation give Key|Text|TextAndKey|KeyAndText, keys only give Key, and an empty list
		/// gives Undefined.
		/// </summary>
		public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModes()
		{
			var lBicsPresentations = mBicsInfoObject.getPresentations();

			bool lHasKey = false;
			bool lHasText = false;
			var iterator = lBicsPresentations.iterator();
			while (iterator.hasNext())
			{
				var lPresentation = iterator.next() as Presentation;
				if (lPresentation != null)
				{
					if (lPresentation.isKeyPresentation())
					{
						lHasKey = true;
					}
					if (lPresentation.isTextPresentation())
					{
						lHasText = true;
					}
				}
			}

			var ret = CrSelectorTextKeyDisplayMode.Undefined;
			if (lHasKey)
			{
				ret |= CrSelectorTextKeyDisplayMode.Key;
			}
			if (lHasText)
			{
				ret |= CrSelectorTextKeyDisplayMode.Text;
			}
			// Both flags are already computed, so the non-short-circuit & is the same as a logical
			// and here.
			if (lHasKey & lHasText)
			{
				ret |= CrSelectorTextKeyDisplayMode.TextAndKey;
				ret |= CrSelectorTextKeyDisplayMode.KeyAndText;
			}
			return ret;
		}

		public ICollection<CrTextPresentation> GetSupportedTextPresentations()
		{
			var lBicsPresentations = mBicsInfoObject.getPresentations();

			ICollection<CrTextPresentation> ret = new List<CrTextPresentation>();

			var iterator = lBicsPresentations.iterator();
			while (iterator.hasNext())
			{
				var lPresentation = iterator.next() as Presentation;
				if ((lPresentation != null) && lPresentation.isTextPresentation())
				{
					// The as cast leaves null in the result wherever Create returns something
					// other than a CrTextPresentation.
					var lTextPresentation = CrPresentation.Create(lPresentation.getName()) as CrTextPresentation;
					ret.Add(lTextPresentation);
				}
			}

			return ret;
		}

		/// <summary>
		/// Looks only at the hierarchy that the selector's characteristic of the same name has
		/// assigned. An inactive hierarchy is inspected only when validateInactiveHierarchy is
		/// true. The break leaves only the inner loop, so every node type is still visited and has
		/// its bindings removed.
		/// </summary>
		public bool HasTextPresentationInTheNodes(bool validateInactiveHierarchy = false)
		{
			bool ret = false;
			var lSelector = BicsInfoObject.getSelector();
			if (lSelector != null)
			{
				var lCharacteristic = lSelector.getCharacteristic(BicsInfoObject.getName());
				if ((lCharacteristic != null) && lCharacteristic.isHierarchyAssigned())
				{
					bool lValidHierarchy;
					var lHierarchy = lCharacteristic.getHierarchy();
					if (lHierarchy.isActive() | validateInactiveHierarchy)
					{
						lValidHierarchy = true;
					}
					else
					{
						lValidHierarchy = false;
					}
					if (lValidHierarchy)
					{
						var iterator = lHierarchy.getNodeTypesExt().iterator();
						while (iterator.hasNext())
						{
							var lInfoObject = iterator.next() as IInfoObject;
							if (lInfoObject != null)
							{
								UnbindBoundPresentations(lInfoObject);
								var lPresentations = lInfoObject.getPresentations();
								var subIterator = lPresentations.iterator();
								while (subIterator.hasNext())
								{
									var lPresentation = subIterator.next() as Presentation;
									// Only a presentation equal to Presentation.TEXT counts. Other
									// text presentations of a node type are ignored.
									if (lPresentation != null && lPresentation.isTextPresentation() && lPresentation.Equals(Presentation.TEXT))
									{
										ret = true;
										break;
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Only a pure Key result is widened. For example, an object with keys only, whose
		/// hierarchy node type has TEXT, gets all four key and text flags. Any other result,
		/// Undefined included, is returned unchanged.
		/// </summary>
		public CrSelectorTextKeyDisplayMode GetSupportedKeyTextModesExtended(bool validateInactiveHierarchy = false)
		{
			var ret = GetSupportedKeyTextModes();
			if (ret != CrSelectorTextKeyDisplayMode.Key)
			{
				return ret;
			}

			if (!HasTextPresentationInTheNodes(validateInactiveHierarchy))
			{
				return CrSelectorTextKeyDisplayMode.Key;
			}

			return CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text | CrSelectorTextKeyDisplayMode.KeyAndText | CrSelectorTextKeyDisplayMode.TextAndKey;
		}

		public CrTextPresentation GetTextPresentation()
		{
			mTextPresentation = GetTextPresentationForInfoObject(mBicsInfoObject, mTextPresentation);
			return mTextPresentation;
		}

		/// <summary>
		/// Trace: if the RESULT_SET list has a text presentation, that one wins. If it has none but
		/// a cache value was passed in, the cache value is kept. If both are missing, MEMBER_ACCESS
		/// is tried, then all presentations, and the result can still be null.
		/// </summary>
		private static CrTextPresentation GetTextPresentationForInfoObject(IInfoObject lBicsInfoObject, CrTextPresentation lTextPresentation)
		{
			CrTextPresentation lTmpTextPresentation;
			lTmpTextPresentation = CrPresentation.GetPreferredTextPresentation(lBicsInfoObject.getPresentationsForType(PresentationType.RESULT_SET));
			if (lTmpTextPresentation != null)
			{
				lTextPresentation = lTmpTextPresentation;
			}
			if (lTextPresentation == null)
			{
				lTmpTextPresentation = CrPresentation.GetPreferredTextPresentation(lBicsInfoObject.getPresentationsForType(PresentationType.MEMBER_ACCESS));
				if (lTmpTextPresentation == null)
				{
					lTmpTextPresentation = CrPresentation.GetPreferredTextPresentation(lBicsInfoObject.getPresentations());
				}

				lTextPresentation = lTmpTextPresentation;
			}
			return lTextPresentation;
		}

		/// <summary>
		/// Does nothing when the argument is null or is not among the wrapped object's
		/// presentations. The cache must be set before the two calls, because they read
		/// mTextPresentation to rewrite member access and then the result set in their current
		/// modes.
		/// </summary>
		public void SetTextPresentation(CrTextPresentation iTextPresentation)
		{
			if (iTextPresentation != null)
			{
				var lBicsPresentation = iTextPresentation.Presentation;
				if (mBicsInfoObject.getPresentations().contains(lBicsPresentation))
				{
					mTextPresentation = iTextPresentation;

					SetTextPresentation(PresentationType.MEMBER_ACCESS, true);
					SetTextPresentation(PresentationType.RESULT_SET, true);
				}
			}
		}

		public CrSelectorTextKeyDisplayMode GetResultSetKeyTextMode()
		{
			return GetKeyTextModeForPresentationType(PresentationType.RESULT_SET);
		}

		/// <summary>
		/// NoDisplay empties the result set list here. SetKeyTextModeToListOfPresentation would
		/// instead write the key for NoDisplay, so the early return matters.
		/// </summary>
		public void SetResultSetKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
		{
			if (CrSelectorTextKeyDisplayMode.NoDisplay.Equals(iTextKeyDisplayMode))
			{
				ClearResultSetPresentations();
				return;
			}

			SetKeyTextMode(iTextKeyDisplayMode, PresentationType.RESULT_SET, true);
		}

		/// <summary>
		/// Returns without change when the info object or its result set list is null.
		/// </summary>
		private void ClearResultSetPresentations()
		{
			if (mBicsInfoObject == null)
			{
				return;
			}
			var ret = mBicsInfoObject.getPresentationsForType(PresentationType.RESULT_SET);
			if (ret == null)
			{
				return;
			}
			ret.clear();
		}

		public CrSelectorTextKeyDisplayMode GetMemberAccessKeyTextMode()
		{
			return GetKeyTextModeForPresentationType(PresentationType.MEMBER_ACCESS);
		}

		public void SetMemberAccessKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode)
		{
			SetKeyTextMode(iTextKeyDisplayMode, PresentationType.MEMBER_ACCESS, true);
		}

		public CrSelectorTextKeyDisplayMode GetSelectionKeyTextMode()
		{
			return GetKeyTextModeForPresentationType(PresentationType.SELECTION);
		}

		/// <summary>
		/// This is the only setter that lets the caller skip the hierarchy node types.
		/// </summary>
		public void SetSelectionKeyTextMode(CrSelectorTextKeyDisplayMode iTextKeyDisplayMode, bool iAdjustHierachieNodes)
		{
			SetKeyTextMode(iTextKeyDisplayMode, PresentationType.SELECTION, iAdjustHierachieNodes);
		}

		/// <summary>
		/// Copies the wrapped object's lists first. When a hierarchy is assigned, each node type is
		/// then unbound and copied the same way.
		/// </summary>
		public void CopyResultSetToMemberAccess()
		{
			CopyResultSetPresentationsToMemberAccess(mBicsInfoObject);
			var lChar = mBicsInfoObject as ICharacteristic;
			if ((lChar != null) && lChar.isHierarchyAssigned())
			{
				var iterator = lChar.getHierarchy().getNodeTypesExt().iterator();
				while (iterator.hasNext())
				{
					var subChar = iterator.next() as IInfoObject;
					if (subChar != null)
					{
						UnbindBoundPresentations(subChar);
						CopyResultSetPresentationsToMemberAccess(subChar);
					}
				}
			}
		}

		/// <summary>
		/// Copies only when the two lists are distinct objects and neither type is bound; otherwise
		/// nothing changes. Clearing first makes member access an exact copy of the result set.
		/// </summary>
		private static void CopyResultSetPresentationsToMemberAccess(IInfoObject iInfoObject)
		{
			var lResultSet = iInfoObject.getPresentationsForType(PresentationType.RESULT_SET);
			var lMemberAccess = iInfoObject.getPresentationsForType(PresentationType.MEMBER_ACCESS);
			var lDifferentObjects = lResultSet != lMemberAccess;
			var lIsMemberAccessUnbound = (iInfoObject.getPresentationTypeBinding(PresentationType.MEMBER_ACCESS) == null);
			var lIsResultSetUnbound = (iInfoObject.getPresentationTypeBinding(PresentationType.RESULT_SET) == null);

			if (lDifferentObjects & lIsMemberAccessUnbound & lIsResultSetUnbound)
			{
				lMemberAccess.clear();
				lMemberAccess.addAll(lResultSet);
			}
		}


		#region Helper methods for set and get key and text

		/// <summary>
		/// Goes through GetTextPresentation, so the cache is refreshed before the list is written.
		/// </summary>
		private void SetKeyTextMode(CrSelectorTextKeyDisplayMode mode, PresentationType iPresentationType, bool iAdjustHierachieNodes)
		{
			var lTextPresentation = GetTextPresentation();
			Presentation lTextBicsPresentation = null;
			if (lTextPresentation != null)
			{
				lTextBicsPresentation = lTextPresentation.Presentation;
			}
			SetTextKeyPresentations(iPresentationType, mode, lTextBicsPresentation, iAdjustHierachieNodes);
		}

		/// <summary>
		/// Keeps the list's current mode and only swaps in the cached text presentation, without
		/// refreshing the cache first.
		/// </summary>
		private void SetTextPresentation(PresentationType lPresentationType, bool iAdjustHierachieNodes)
		{
			var lKeyTextMode = GetKeyTextModeForPresentationType(lPresentationType);

			// In Key or NoDisplay mode there is no text to swap, so the list stays as it is.
			if (lKeyTextMode != CrSelectorTextKeyDisplayMode.Key && lKeyTextMode != CrSelectorTextKeyDisplayMode.NoDisplay)
			{
				Presentation lTextBicsPresentation = null;
				var lPresentation = mTextPresentation;
				if (lPresentation != null)
				{
					lTextBicsPresentation = lPresentation.Presentation;
				}
				SetTextKeyPresentations(lPresentationType, lKeyTextMode, lTextBicsPresentation, iAdjustHierachieNodes);
			}
		}

		private void SetTextKeyPresentations(PresentationType lPresentationType, CrSelectorTextKeyDisplayMode lKeyTextMode,
											 Presentation lPreferredTextPresentation, bool iAdjustHierachieNodes)
		{
			SetTextKeyPresentationForInfoObjectAndNodeTypes(lPresentationType, lKeyTextMode, lPreferredTextPresentation,
															mBicsInfoObject, iAdjustHierachieNodes);
		}
		
		/// <summary>
		/// The wrapped object's list is written first. For each node type, a text presentation the
		/// node type lacks is replaced by Presentation.TEXT if it has that, else null. A key it
		/// lacks is replaced by the node type's own preferred key, so each node gets presentations
		/// it actually offers.
		/// </summary>
		private static void SetTextKeyPresentationForInfoObjectAndNodeTypes(PresentationType iPresentationType, CrSelectorTextKeyDisplayMode iKeyTextMode,
		                                                                    Presentation iPreferredTextPresentation, IInfoObject iBicsInfoObject,
		                                                                    bool iAdjustHierachieNodes)
		{
			var lResultSetPresentations = iBicsInfoObject.getPresentationsForType(iPresentationType);
			var lPreferredKeyPresentation = CrPresentation.GetPreferredBicsKeyPresentation(iBicsInfoObject.getPresentations());
			SetKeyTextModeToListOfPresentation(lResultSetPresentations, iKeyTextMode, lPreferredKeyPresentation, iPreferredTextPresentation);
			if (iAdjustHierachieNodes)
			{
				var lCharacteristic = iBicsInfoObject as ICharacteristic;
				if ((lCharacteristic != null) && lCharacteristic.isHierarchyAssigned())
				{
					var lTmpPreferredKeyPresentation = lPreferredKeyPresentation;
					Presentation lTmpPreferredTextPresentation = iPreferredTextPresentation;

					var iterator = lCharacteristic.getHierarchy().getNodeTypesExt().iterator();
					while (iterator.hasNext())
					{
						var lNodeInfoObject = iterator.next() as IInfoObject;
						if (lNodeInfoObject != null)
						{
							UnbindBoundPresentations(lNodeInfoObject);
							var lBicsPresentations = lNodeInfoObject.getPresentations();

							lTmpPreferredTextPresentation = iPreferredTextPresentation;
							if (!lBicsPresentations.contains(lTmpPreferredTextPresentation))
							{
								if (lBicsPresentations.contains(Presentation.TEXT))
								{
									lTmpPreferredTextPresentation = Presentation.TEXT;
								}
								else
								{
									lTmpPreferredTextPresentation = null;
								}
							}

							lTmpPreferredKeyPresentation = lPreferredKeyPresentation;
							if (!lBicsPresentations.contains(lTmpPreferredKeyPresentation))
							{
								lTmpPreferredKeyPresentation = CrPresentation.GetPreferredBicsKeyPresentation(lBicsPresentations);
							}
							SetKeyTextModeToListOfPresentation(lNodeInfoObject.getPresentationsForType(iPresentationType),
															   iKeyTextMode, lTmpPreferredKeyPresentation, lTmpPreferredTextPresentation);
						}
					}
				}
			}
		}

		/// <summary>
		/// The list is replaced only if at least one presentation was chosen. For example, Text
		/// with neither text nor key leaves the list unchanged. Text falls back to the key, and
		/// NoDisplay writes only the key. Any other value throws ArgumentOutOfRangeException.
		/// </summary>
		private static void SetKeyTextModeToListOfPresentation(List cPresentationsForType, CrSelectorTextKeyDisplayMode lKeyTextMode,
															   Presentation lPreferredKeyPresentation, Presentation lPreferredTextPresentation)
		{
			List<Presentation> lChosenPresentations = new List<Presentation>();
			switch (lKeyTextMode)
			{
				case CrSelectorTextKeyDisplayMode.Key:
					if (lPreferredKeyPresentation != null)
						lChosenPresentations.Add(lPreferredKeyPresentation);
					break;
				case CrSelectorTextKeyDisplayMode.Text:
					if (lPreferredTextPresentation != null)
					{
						lChosenPresentations.Add(lPreferredTextPresentation);
					}
					else if (lPreferredKeyPresentation != null)
					{
						lChosenPresentations.Add(lPreferredKeyPresentation);
					}
					break;
				case CrSelectorTextKeyDisplayMode.KeyAndText:
					if (lPreferredKeyPresentation != null)
					{
						lChosenPresentations.Add(lPreferredKeyPresentation);
					}
					if (lPreferredTextPresentation != null)
					{
						lChosenPresentations.Add(lPreferredTextPresentation);
					}
					break;
				case CrSelectorTextKeyDisplayMode.TextAndKey:
					if (lPreferredTextPresentation != null)
					{
						lChosenPresentations.Add(lPreferredTextPresentation);
					}
					if (lPreferredKeyPresentation != null)
					{
						lChosenPresentations.Add(lPreferredKeyPresentation);
					}
					break;  
				// The combined Key|Text flag produced by GetSupportedKeyTextModes is not a mode
				// that can be written.
				case (CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text):
					throw new ArgumentOutOfRangeException();
				default:
					if (lKeyTextMode == CrSelectorTextKeyDisplayMode.NoDisplay)
					{
						if (lPreferredKeyPresentation != null)
							lChosenPresentations.Add(lPreferredKeyPresentation);
						break;
					}
					throw new ArgumentOutOfRangeException();
			}
			if (lChosenPresentations.Count > 0)
			{
				cPresentationsForType.clear();
				foreach (var lPresentation in lChosenPresentations)
				{
					cPresentationsForType.add(lPresentation);
				}
			}
		}

		private CrSelectorTextKeyDisplayMode GetKeyTextModeForPresentationType(PresentationType presentationType)
		{
			return GetKeyTextModeFromListOfPresentations(mBicsInfoObject.getPresentationsForType(presentationType));
		}

		/// <summary>
		/// Only the first two key or text entries decide the mode. A second entry of the same kind
		/// is discarded, so a later entry can still fill the slot. For example, key, key, text
		/// gives KeyAndText; text alone gives Text; an empty list gives NoDisplay.
		/// </summary>
		private static CrSelectorTextKeyDisplayMode GetKeyTextModeFromListOfPresentations(IUnmodifiableList resultsetPresentations)
		{
			var iterator = resultsetPresentations.iterator();

			Presentation lPresentation = null;
			Presentation lOtherPresentation = null;
			while (iterator.hasNext())
			{
				var lTmpPresentation = iterator.next() as Presentation;
				if (lTmpPresentation != null)
				{
					if (lPresentation == null)
					{
						if (lTmpPresentation.isKeyPresentation())
						{
							lPresentation = Presentation.KEY;
						}
						else if (lTmpPresentation.isTextPresentation())
						{
							lPresentation = Presentation.TEXT;
						}
					}
					else if (lOtherPresentation == null)
					{
						if (lTmpPresentation.isKeyPresentation())
						{
							lOtherPresentation = Presentation.KEY;
						}
						else if (lTmpPresentation.isTextPresentation())
						{
							lOtherPresentation = Presentation.TEXT;
						}
						if (lPresentation.Equals(lOtherPresentation))
						{
							lOtherPresentation = null;
						}
					}
				}
			}

			var ret = CrSelectorTextKeyDisplayMode.NoDisplay;
			if (Presentation.KEY.Equals(lPresentation))
			{
				if (Presentation.TEXT.Equals(lOtherPresentation))
				{
					ret = CrSelectorTextKeyDisplayMode.KeyAndText;
				}
				else
				{
					ret = CrSelectorTextKeyDisplayMode.Key;
				}
			}

			if (Presentation.TEXT.Equals(lPresentation))
			{
				if (Presentation.KEY.Equals(lOtherPresentation))
				{
					ret = CrSelectorTextKeyDisplayMode.TextAndKey;
				}
				else
				{
					ret = CrSelectorTextKeyDisplayMode.Text;
				}
			}

			return ret;
		}

		/// <summary>
		/// Compound objects choose according to the input and the configuration. Other objects get
		/// DISPLAY_KEY when it is available, else KEY.
		/// </summary>
		public CrPresentation GetKeyPresentationForInputParsing(string iKey)
		{
			CrPresentation ret = null;
			if (mBicsInfoObject.isCompound())
			{
				ret = GetKeyPresentationForInputParsingOfCompounded(iKey);
			}
			else
			{
				ret = GetKeyPresentationForNotCompounded();
			}

			return ret;
		}

		/// <summary>
		/// Makes the same DISPLAY_KEY or KEY choice as for non-compound objects, but without
		/// checking compounding.
		/// </summary>
		public CrPresentation GetKeyPresentationForDisplayInInputField()
        {
            if (mBicsInfoObject.getPresentations()
                .contains(Presentation.DISPLAY_KEY))
            {
                return CrPresentation.Constants.DISPLAY_KEY;
            }
            return CrPresentation.Constants.KEY;
        }

        private CrPresentation GetKeyPresentationForNotCompounded()
        {
            CrPresentation ret;
            if (mBicsInfoObject.getPresentations().contains(Presentation.DISPLAY_KEY))
            {
                ret = CrPresentation.Constants.DISPLAY_KEY;
            }
            else
            {
                ret = CrPresentation.Constants.KEY;
            }
            return ret;
        }

		/// <summary>
		/// The configuration is read anew on each call. Example: "A/100" gives DISPLAY_KEY or KEY,
		/// while "100" gives DISPLAY_KEY_NOT_COMPOUND or KEY_NOT_COMPOUND unless fully compounded
		/// keys are forced. The slash check runs first, so it always sees the key.
		/// </summary>
		private CrPresentation GetKeyPresentationForInputParsingOfCompounded(string key)
		{
		    var forceFullyCompoundedKeys = new UiCommonConfiguration().ForceFullyCompoundedKeys.Value;
            if (CheckForSlashInKey(key) || forceFullyCompoundedKeys ) 
			{
			    if (mBicsInfoObject.getPresentations().contains(Presentation.DISPLAY_KEY))
			    {
			        return CrPresentation.Constants.DISPLAY_KEY;
			    }
			    return CrPresentation.Constants.KEY;
			}
			return GetKeyPresentationForInputParsingOfCompoundedWithoutSlash();
		}

        private CrPresentation GetKeyPresentationForInputParsingOfCompoundedWithoutSlash()
        {
            CrPresentation ret = null;
            if (mBicsInfoObject.getPresentations().contains(Presentation.DISPLAY_KEY_NOT_COMPOUND))
            {
                ret = CrPresentation.Constants.DISPLAY_KEY_NOT_COMPOUND;
            }
            else
            {
                ret = CrPresentation.Constants.KEY_NOT_COMPOUND;
            }
            return ret;
        }

		private bool CheckForSlashInKey(string iInput)
		{
			return iInput.IndexOf('/') > -1;
		}

		#endregion
	}
}
