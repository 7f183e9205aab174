/*
 * Keeps one shared model object that follows the data provider of the active command context and
 * removes characteristics, members and attributes from that provider's query view when they are
 * pasted onto it. Construction runs Init, which subscribes to the main command processor's context
 * changes and runs the handler at once, so ModelApp and DataProvider follow the first selected
 * view. ModelApp is released on application delete and DataProvider on data provider removal. The
 * sign, zero and zero custom string properties pass each change to the current query view. Paste
 * first stores compressed query view state as XML, and Undo and Redo swap such snapshots.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Extentions;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.properties;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.pioneer.core.models
{
	/// <summary>
	/// CrAvailables describes the dimensions which are available in the data provider.
	/// All objects (Characteristics, Member, Attributes,...) are available in different Layouts
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class CrAvailables : ICoModel, ICoModelPasteable
	{
		//key to identify this object as compressable and for compression
		public const string REF_KEY = "CrAvailables";
		/// <summary>
		/// Set by ContextChanged and cleared on a data provider remove event. While null, property
		/// changes are not passed on and RefKey is just REF_KEY.
		/// </summary>
		private ICrDataProvider mDataProvider;
		private CrModelApplication mModelApp;
		private CoPropertyString mKey;
		
		/// <summary>
		/// Created when the type is initialized, so Init's subscription depends on CrSession and
		/// its main command processor existing at that moment; if they don't, Init does not
		/// subscribe and the instance stays without a provider until DataProvider is set directly.
		/// </summary>
		protected static CrAvailables msInstance = new CrAvailables(); 
		
	    private CrPropertySignPresentation mSignPresentation = null;
		private CrPropertyZeroPresentation mZeroPresentation = null;
		private CoPropertyString mZeroPresentationCustomString = null;

		/// <summary>
		/// Protected default constructor
		/// </summary>
		protected CrAvailables()
		{
			// Init runs before the presentation properties exist; the ContextChanged call it makes
			// only sets ModelApp and DataProvider, so it does not touch them.
			Init();

	        mSignPresentation = new CrPropertySignPresentation();
		    mSignPresentation.Name = "SignPresentation";
            // The default is assigned before the handler is attached, so any change event raised
            // by this assignment does not reach EhPropertyChangedEvent; the same order is used for
            // the two properties below.
            mSignPresentation.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Before;
		    mSignPresentation.Owner = this;
		    mSignPresentation.PropertyChangedEvent +=EhPropertyChangedEvent;

            mZeroPresentation = new CrPropertyZeroPresentation();
			mZeroPresentation.Name ="ZeroPresentation";
			mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.Normal;
			mZeroPresentation.Owner = this;
			mZeroPresentation.PropertyChangedEvent += EhPropertyChangedEvent;

			mZeroPresentationCustomString = new CoPropertyString();
			mZeroPresentationCustomString.Name = "ZeroPresentationCustomString";
			// Starts empty, so a custom zero text has to be set explicitly before it reaches the
			// query view.
			mZeroPresentationCustomString.StringValue = "";
			mZeroPresentationCustomString.Owner = this;
			mZeroPresentationCustomString.PropertyChangedEvent += EhPropertyChangedEvent;

		}
		
		/// <summary>
		/// Instance of the object
		/// </summary>
		public static CrAvailables Instance
		{
			get
			{
				return msInstance;
			}
		}

		private void Init()
		{
			mKey = new CoPropertyString();
			mKey.Name = "Key";
			mKey.StringValue = "Availables";
			mKey.Owner = this;

			// Each link of the chain is checked because the session, its command manager or the
			// processor may not exist yet when the static instance is built.
			if (CrSession.Instance != null && CrSession.Instance.CommandManager != null && CrSession.Instance.CommandManager.MainCommandProcessor != null)
			{
                CrSession.Instance.CommandManager.MainCommandProcessor.ContextChanged += ContextChanged;
                // Runs the handler once by hand so the current context is picked up without
                // waiting for the next change event.
                ContextChanged(CrSession.Instance.CommandManager.MainCommandProcessor, new CoContextChangedEventArgs(CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext));
			}
		}

		/// <summary>
		/// Data provider referenced by this object
		/// </summary>
		public ICrDataProvider DataProvider
		{
			get
			{
				return mDataProvider;
			}
			set
			{
				mDataProvider = value;
			}
		}

        /// <summary>
        /// The setter keeps event wiring in step with the field: handlers are removed from the old
        /// application before the new one is stored, so replacing or clearing it never leaves two
        /// subscriptions. The DataProviderManager is read at each call, so if it is null then, its
        /// event is neither added nor removed.
        /// </summary>
        private CrModelApplication ModelApp
        {
            get
            {
                return mModelApp;
            }
            set
            {
                if (mModelApp != null)
                {
	                mModelApp.ModelChangedEvent -= ModelApp_ModelChanged;
                    if (mModelApp.DataProviderManager != null)
                    {
	                    mModelApp.DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChanged;
                    }
                }

                mModelApp = value;
                if (mModelApp != null)
                {
	                mModelApp.ModelChangedEvent += ModelApp_ModelChanged;
                    if (mModelApp.DataProviderManager != null)
                    {
	                    mModelApp.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Get the Bics queryview to access Bics Information
        /// </summary>
        private IQueryView QueryView
		{
			get
			{
				// Null whenever there is no data provider or it has no CrQueryView; ToString
				// relies on this to fall back to its default text.
				IQueryView lQueryView = null;
				if (DataProvider != null && DataProvider.CrQueryView != null)
				{
					lQueryView = DataProvider.CrQueryView.QueryView;
				}
				return lQueryView;
			}
		}

	    #region Properties

        /// <summary>
        /// Sign Presentation
        /// </summary>
        public CrPropertySignPresentation SignPresentation
	    {
		    get { return mSignPresentation; }
	    }

        /// <summary>
        /// Zero Presentation
        /// </summary>
        public CrPropertyZeroPresentation ZeroPresentation
		{
			get { return mZeroPresentation; }
		}

        /// <summary>
        /// Zero Presentation Custom String
        /// </summary>
        public CoPropertyString ZeroPresentationCustomString
		{
			get { return mZeroPresentationCustomString; }
		}

		#endregion

        /// <summary>
        /// Catch Event from ModelChanged
        /// </summary>
        /// <param name="iEventArgs"></param>
        private void DataProviderManager_ModelChanged(CoEventArgs iEventArgs)
        {
            CrDataProviderManager.EventArgs args = iEventArgs as CrDataProviderManager.EventArgs;
            // The type test guards the Type read, because args is null for any other event type.
            if (iEventArgs is CrDataProviderManager.EventArgs && args.Type == CrDataProviderManager.EventType.BeforeDataProviderRemove)
            {
                // Clears the provider for any BeforeDataProviderRemove event; the removed provider
                // is not compared with the current one.
                DataProvider = null;
            }
        }

        /// <summary>
        /// Catch Event if Model changed
        /// </summary>
        /// <param name="e"></param>
        private void ModelApp_ModelChanged(CoEventArgs e)
        {
            ModelAppEventArgs eModelAppEventArgs = e as ModelAppEventArgs;
            if (eModelAppEventArgs != null && eModelAppEventArgs.Type == AppEvents.BeforeApplicationDelete)
            {
                // Assigning null through the property runs its setter, which detaches both
                // handlers from the application being deleted.
                ModelApp = null;
            }
        }
        /// <summary>
        /// Catch Event if Propertychanges
        /// </summary>
        /// <param name="iEventArgs"></param>
        protected void EhPropertyChangedEvent(CoEventArgs iEventArgs)
        {
            // Silently ignores the change unless there is a provider with a query view; the new
            // value is not stored for later, so a change made while no provider is set never
            // reaches a query view.
            CoPropertyBase.EventArgs lEventArgs = iEventArgs as CoPropertyBase.EventArgs;
            if (lEventArgs == null)
                return;
            if (DataProvider == null)
                return;
            if (DataProvider.CrQueryView == null)
                return;
            // Dispatches on the property Name, so these strings must match the names given in the
            // constructor; the query view's matching property gets the new value only if it
            // exists.
            if ("SignPresentation".Equals(lEventArgs.Property.Name))
            {
				CrPropertySignPresentation lSignPresentationValue = lEventArgs.Property as CrPropertySignPresentation;
	            if (DataProvider.CrQueryView.SignPresentation == null)
					return;
				DataProvider.CrQueryView.SignPresentation.SignPresentationValue = lSignPresentationValue.SignPresentationValue;
            } else if ("ZeroPresentation".Equals(lEventArgs.Property.Name))
            {
				CrPropertyZeroPresentation lZeroPresentationValue = lEventArgs.Property as CrPropertyZeroPresentation;
				if (DataProvider.CrQueryView.ZeroPresentation == null)
					return;
				DataProvider.CrQueryView.ZeroPresentation.ZeroPresentationValue = lZeroPresentationValue.ZeroPresentationValue;
			}
			else if ("ZeroPresentationCustomString" == lEventArgs.Property.Name)
			{
				CoPropertyString lZeroPresentationCustomString = lEventArgs.Property as CoPropertyString;
				if (DataProvider.CrQueryView.ZeroPresentationCustomString == null)
					return;
				DataProvider.CrQueryView.ZeroPresentationCustomString.StringValue = lZeroPresentationCustomString.StringValue;
			}
        }

        #region " Eventhandlers "

        /// <summary>
        /// ContextChanged event handler
        /// </summary>
        /// <param name="iSender"></param>
        /// <param name="iEventArgs"></param>
        public void ContextChanged(object iSender, CoContextChangedEventArgs iEventArgs)
        {
            // Only a context with at least one view counts, and only FirstView is examined; an
            // empty context leaves ModelApp and DataProvider unchanged.
            if (iEventArgs.CommandContext != null && iEventArgs.CommandContext.Views != null && iEventArgs.CommandContext.Views.Count > 0)
            {
                CrModelApplication eApp = CrTypes.Instance.TryGetCrModelApplication(iEventArgs.CommandContext.FirstView.ModelObject);
                // The lookup may yield null, in which case the setter detaches from the previous
                // application.
                if (eApp != ModelApp)
                {
                    ModelApp = eApp;
                }
                ICrDataProvider lDataProvider = CrTypes.Instance.TryGetDataProvider(iEventArgs.CommandContext.FirstView.ModelObject);
                // Unlike ModelApp, the provider is only replaced by a non-null value, so a first
                // view without a provider keeps the previous one.
                if (lDataProvider != null && lDataProvider != DataProvider)
                {
                    DataProvider = lDataProvider;
                }
            }

        }

        #endregion

        /// <summary>
        /// Get the RefKey of the DataProvider
        /// </summary>
        public string RefKey
		{
			get
			{
				//add unique key for compression
				string lRefKey = REF_KEY;
				// With a provider whose key is "DP1" the result is "CrAvailables&&DP1"; without
				// one it is just "CrAvailables".
				if (DataProvider != null)
					lRefKey += "&&" + DataProvider.Key.StringValue;

				
				return lRefKey;
			}
		}

		#region ICoModelPasteable Members

        /// <summary>
        /// Is the Paste operation allowed or not
        /// </summary>
        /// <param name="iPasteInfo"></param>
        /// <returns></returns>
        public CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
		{
		    // An empty position list means the paste is refused, which is also the result for
		    // missing info, context or views.
		    CoPastePositions result = new CoPastePositions();
		    if (iPasteInfo == null || iPasteInfo.SourceContext == null || iPasteInfo.SourceContext.Views == null) 
                return result;

		    // Carried across iterations: once set by a member, it also makes later plain
		    // characteristics in the same loop be skipped.
		    bool lIsDimensionSynchronizationDependent = false;
		    foreach (ICoSelectable lSelectable in iPasteInfo.SourceContext.Views)
		    {
		        CrQvCharacteristicMember characteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);

                if (characteristicMember != null)
                {
                    lIsDimensionSynchronizationDependent = characteristicMember.CrCharacteristic.IsDimensionSynchronizationDependent;
                
                    //it's not allowed to paste the result characteristic
                    //from a cell view to the other axis....
                    if (lIsDimensionSynchronizationDependent) 
                        continue;

		            // Each accepted item adds Before only once, so the list holds at most that one
		            // position.
		            if (!result.AllowedPositions.Contains(CoePastePosition.Before))
		                result.AllowedPositions.Add(CoePastePosition.Before);

                    //dont add the characteristic if all members are selected
		            if (characteristicMember.CharacteristicMember == null) 
                        continue;

		            ICharacteristic lineCharacteristic = characteristicMember.CharacteristicMember.getCharacteristic();

		            if (lineCharacteristic == null)
		                continue;

		            // A member whose characteristic has an active hierarchy refuses the whole
		            // paste, discarding positions added by earlier items.
		            if (lineCharacteristic.isHierarchyAssigned() )
		            {
                        if (lineCharacteristic.getHierarchy().isActive())
                        {
                            result.AllowedPositions.Clear();
                            return result;
                        }
                    }

                    if (!lineCharacteristic.supportsSelectionState()) 
                        continue;

		            // Removing the only selected member is refused.
		            if (lineCharacteristic.getSelectionState().isSingleMemberSelection())
		            {
                        result.AllowedPositions.Clear();
                        return result;
                    }

                    IComponent lSelectionState = lineCharacteristic.getSelectionState();
                    int members = lineCharacteristic.getMembers(lSelectionState).size();

                    // The paste is allowed only while fewer views are dragged than members
                    // selected: with 3 selected, 2 dragged views continue, 3 dragged views clear
                    // the list and refuse.
                    if (iPasteInfo.SourceContext.Views.Count < members) 
                        continue;

		            result.AllowedPositions.Clear();
                    return result;
                }

                // Attributes always add Before and never refuse the paste.
                if (CrTypes.Instance.TryGetCrQvAttribute(lSelectable.ModelObject) != null)
                {
                    if (!result.AllowedPositions.Contains(CoePastePosition.Before))
                        result.AllowedPositions.Add(CoePastePosition.Before);

		            continue;
                }

                CrQvCharacteristic qvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
                // Skipped too when an earlier member was dimension-synchronization dependent.
                if (qvCharacteristic == null || lIsDimensionSynchronizationDependent) 
                    continue;

		        if (!result.AllowedPositions.Contains(CoePastePosition.Before))
		            result.AllowedPositions.Add(CoePastePosition.Before);

		        // A characteristic that supports aggregation stays allowed; otherwise the paste is
		        // refused only when getMembers(2) returns exactly two entries.
		        if (qvCharacteristic.Characteristic.supportsAggregation()) 
		            continue;

		        if (qvCharacteristic.Characteristic.getMembers(2).size() != 2) 
		            continue;

		        result.AllowedPositions.Clear();
		        return result;
            }

            return result;
        }

        /// <summary>
        /// Paste
        /// </summary>
        /// <param name="iPasteInfo"></param>
        /// <param name="iPastePosition"></param>
        /// <param name="iUndoBuffer"></param>
        /// <returns></returns>
        public bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
		{
			bool lRetVal = false;
            // The snapshot is taken before any removal so Undo can restore the state as it was; if
            // capture fails the buffer is left as passed in.
            FillUndoBuffer(iPasteInfo, ref iUndoBuffer);

			if ((iPasteInfo != null) && (iPasteInfo.SourceContext != null) && (iPasteInfo.SourceContext.Views != null))
			{

				CoCommandContext lCommandContext = iPasteInfo.SourceContext;

				// lRetVal is overwritten on each item, so the result reports only the last
				// removal, and items that match no branch leave it unchanged.
				foreach (ICoSelectable lSelectable in lCommandContext.Views)
				{
					if (lSelectable.ModelObject is CrQvCharacteristic)
					{
						// A characteristic dragged directly is removed with its filter cleared,
						// while one reached through a grid cell below keeps it (false).
						lRetVal = RemoveCharacteristic((CrQvCharacteristic)(lSelectable.ModelObject), true);
					}
					else if (lSelectable.ModelObject is CrQvCharacteristicMember)
					{
						lRetVal = RemoveCharacteristicMember((CrQvCharacteristicMember)(lSelectable.ModelObject));
					}
					else if (lSelectable.ModelObject is CrQvAttribute)
					{
						lRetVal = RemoveAttribute((CrQvAttribute)(lSelectable.ModelObject));
					}
					else if (lSelectable.ModelObject is CrQvCharacteristicAttributes)
					{
						lRetVal = RemoveAttributes((CrQvCharacteristicAttributes)(lSelectable.ModelObject));
					}
                    else if (lSelectable.ModelObject is ICrGridCell)
                    {
                        // For a grid cell the lookups are tried in order member, attribute,
                        // characteristic, and only the first match is removed.
                        CrQvCharacteristicMember characteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);
						if (characteristicMember != null)
                        {
                            lRetVal = RemoveCharacteristicMember(characteristicMember);
                        }
                        else
                        {
                            CrQvAttribute lQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSelectable.ModelObject);
							if (lQvAttribute != null)
							{
								lRetVal = RemoveAttribute(lQvAttribute);
							}
							else
							{
                                CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
								if (lCharacteristic != null)
								{
                                    lRetVal = RemoveCharacteristic(lCharacteristic, false);
                                }
							}
						}
					}
				}
			}
			return lRetVal;
		}

        /// <summary>
        /// Fills the Undo Buffer with the queryview state of the specific queryview
        /// </summary>
        /// <param name="iPasteInfo"></param>
        /// <param name="iUndoBuffer"></param>
        private void FillUndoBuffer(CoPasteInfo iPasteInfo, ref string iUndoBuffer)
        {
            // Only the first view's query view is captured, so the buffer covers the items of one
            // query view.
            CrQueryView iQueryView = CrTypes.Instance.TryGetCrQueryView(iPasteInfo?.SourceContext?.FirstView?.ModelObject);

            if (iQueryView == null)//no info - no change - no undo/redo...
                return;

            CrAvailablesUndoRedoInfo undoRedoInfo = GetUndoRedoInfo(iQueryView);
            if (undoRedoInfo == null)//something wrong - can not buffer...
                return;

            iUndoBuffer = undoRedoInfo.SerializeToXml();
        }
        /// <summary>
        /// Gets the UndoRedoInfo by querying the given queryview
        /// </summary>
        /// <param name="iQueryView"></param>
        private CrAvailablesUndoRedoInfo GetUndoRedoInfo(CrQueryView iQueryView)
        {
            if (iQueryView == null)
                return null;

            // The state is stored compressed, which is why Undo and Redo decompress it before
            // setStateByXml.
            string stateXml = CrUndoQueryViewStateChange.CaptureState(iQueryView.QueryView, iUseCompression: true);
            if (string.IsNullOrEmpty(stateXml))//something wrong - can not buffer...
                return null;

            // Keeps the query view's RefKey so Undo and Redo can find the same query view again in
            // the active application.
            return new CrAvailablesUndoRedoInfo(iQueryView.RefKey, stateXml);
        }

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="iUndoBuffer"></param>
        /// <param name="iRedoBuffer"></param>
        /// <returns></returns>
        public bool Undo( string iUndoBuffer, ref string iRedoBuffer)
		{
            if (string.IsNullOrEmpty(iUndoBuffer))
                return false;

            CrAvailablesUndoRedoInfo undoRedoInfo = new CrAvailablesUndoRedoInfo();
            // The deserialized object replaces the empty one that was only needed to call
            // DeserializeFromXml.
            undoRedoInfo = (CrAvailablesUndoRedoInfo) undoRedoInfo.DeserializeFromXml(iUndoBuffer);

            // Resolved through the session's active application, so undo fails if that application
            // no longer holds a query view with this key.
            CrQueryView iQueryView = CrSession.Instance.ActiveApplication.GetQueryView(undoRedoInfo.QueryViewRefKey);
            if (iQueryView == null)
                return false;

            // The current state is captured as redo data before it is overwritten; if capture
            // fails nothing is restored and the method returns false.
            CrAvailablesUndoRedoInfo redoInfo = GetUndoRedoInfo(iQueryView);
            if (redoInfo == null)
                return false;

            iRedoBuffer = redoInfo.SerializeToXml();
            iQueryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(undoRedoInfo.StateXml));

            return true;
        }

        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="iUndoBuffer"></param>
        /// <param name="iRedoBuffer"></param>
        /// <returns></returns>
        public bool Redo(ref string iUndoBuffer, string iRedoBuffer)
		{
            if (string.IsNullOrEmpty(iRedoBuffer))
                return false;

            CrAvailablesUndoRedoInfo undoRedoInfo = new CrAvailablesUndoRedoInfo();
            undoRedoInfo = (CrAvailablesUndoRedoInfo) undoRedoInfo.DeserializeFromXml(iRedoBuffer);

            // Mirror of Undo: the current state goes into the undo buffer, then the stored redo
            // state is applied.
            CrQueryView iQueryView = CrSession.Instance.ActiveApplication.GetQueryView(undoRedoInfo.QueryViewRefKey);
            if (iQueryView == null)
                return false;

            CrAvailablesUndoRedoInfo redoInfo = GetUndoRedoInfo(iQueryView);
            if (redoInfo == null)
                return false;

            iUndoBuffer = redoInfo.SerializeToXml();
            iQueryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(undoRedoInfo.StateXml));

            return true;
		}

		#endregion

		#region " ICoModel Members "

		/// <summary>
		/// Gets the key of this table
		/// </summary>
		public CoPropertyString Key
		{
			get
			{
				return mKey;
			}
		}

        /// <summary>
        /// Checks if a command is allowed to be executed
        /// </summary>
        /// <param name="iCommand"></param>
        /// <param name="iCommandContext"></param>
        /// <param name="cResult"></param>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{

		}

		/// <summary>
		/// Delete the instance
		/// </summary>
		public virtual void Delete()
		{
		}

		#endregion


		#region " Object Overrides "
		/// <summary>
		/// Get ToString of the object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string eText = "Availables";

			// Read once into a local because the QueryView getter walks the provider each time it
			// is used.
			IQueryView eQueryView = QueryView;

			if (eQueryView != null)
            {
				eText = CrBicsTextHelper.GetText(CoeKeyTextDisplay.Text, eQueryView);
            }

			return eText;
        }
		#endregion

		#region " Methods and Operators "

		/// <summary>
		/// Remove Characteristic
		/// </summary>
		/// <param name="iCharacteristic"></param>
		/// <param name="iClearFilter"></param>
		/// <returns></returns>
		protected bool RemoveCharacteristic(CrQvCharacteristic iCharacteristic, bool iClearFilter)
		{
			// Delegates entirely to the query view characteristic; iClearFilter is passed through
			// unchanged.
			return iCharacteristic.RemoveCharacteristic(iClearFilter);
		}

        /// <summary>
        /// Removes the characteristic member.
        /// </summary>
        /// <param name="iCharacteristicMember">The i characteristic member.</param>
        /// <returns></returns>
        public bool RemoveCharacteristicMember(CrQvCharacteristicMember iCharacteristicMember)
        {
            // Public, unlike the other removal helpers, and simply forwards the result of the
            // member's own removal.
            return iCharacteristicMember.RemoveCharacteristicMember();
        }

	    /// <summary>
		/// Removes the attribute.
		/// </summary>
		/// <param name="iAttribute">The attribute.</param>
		/// <returns></returns>
		protected bool RemoveAttribute(CrQvAttribute iAttribute)
		{
			// Forwards to the attribute's own removal and returns its result.
			return iAttribute.RemoveAttribute();
		}

		/// <summary>
		/// Removes the attributes.
		/// </summary>
		/// <param name="iAttributes">The attributes.</param>
		/// <returns></returns>
		protected bool RemoveAttributes(CrQvCharacteristicAttributes iAttributes)
		{
			// Removes the whole attribute set through the object's own RemoveAttributes.
			return iAttributes.RemoveAttributes();
		}

		#endregion
	}
}
