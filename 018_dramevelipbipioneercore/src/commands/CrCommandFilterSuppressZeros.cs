using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// CrCommandFilterSuppressZeros if activated suppresses all lines from the query view
	/// on a given axis that contain only zeros or empty values.
	///	</summary>
	[Serializable]
	public abstract class CrCommandFilterSuppressZeros : CoCommandToggleBase, ICrUndoByQueryViewStateXML
	{
		//------------------------------------------------

		public enum Axis {Rows, Columns}

		//------------------------------------------------

		[NonSerialized]
		private CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

		/// <summary>
		/// Chosen by the subclass Init; ExecuteCommand reads it directly instead of calling
		/// GetAxis.
		/// </summary>
		protected Axis mAxis;

		//------------------------------------------------
		// Abstract methods 
		//------------------------------------------------

		protected abstract IQvAxis GetAxis(CrQueryView iQueryView);
		protected abstract IRsAxisBase GetRsAxis(CrQueryView iQueryView);

		//------------------------------------------------
		// constructor
		//------------------------------------------------

		public CrCommandFilterSuppressZeros(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Copy constructor used by the command framework to clone a registered command.
		/// </summary>
		public CrCommandFilterSuppressZeros(CoCommandBase iCommand) : base(iCommand)
		{
		}

		//------------------------------------------------
		// public methods 
		//------------------------------------------------

		/// <summary>
		/// Both Init methods are necessary to avoid compiler issue
		/// </summary>
		/// <param name="iName">name</param>
		/// <param name="iIconId">icon id</param>
		/// <param name="iText">text</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);

			// Both flags are turned on for every zero-suppression command, whichever axis it works
			// on.
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}

		/// <summary>
		/// Returns true, if processing was successful
		/// </summary>
		protected override bool ExecuteCommand()
		{
			// Always true: a missing query view or axis is treated as nothing to do, not a
			// failure.
			bool ret = true;

			CrQueryView queryView = GetQueryViewObject(CommandContext);

			if (queryView != null)
			{
				// State is captured before the axis is changed so Undo can restore the prior
				// suppression mode.
				mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
				mUndoQueryViewStateChange.CaptureState();
			
				if (queryView.QueryView != null)
				{  
					IQvAxis axis = null;
					if (mAxis == Axis.Columns)
					{
						axis = queryView.QueryView.getColumnsAxis();
					}
					else if (mAxis == Axis.Rows)
					{
						axis = queryView.QueryView.getRowsAxis();
					}						
					{
						if (axis != null)
						{
							// The undo/redo text follows the axis text, so it tracks the current
							// axis name.
							TextUndoRedo = axis.getText();

							// Toggle: any mode other than NONE counts as active and is switched
							// off.
							if (IsZeroSupressionActive(axis))
							{
								axis.setZeroTupleSuppressionMode(ZeroSuppressionMode.NONE);

								// Structures still flagged for group tuples mean zeros may stay
								// hidden after switching off, so the user is told.
								if (HasGroupsTuplesForZeroSuppression(axis))
								{
									InformUser();
								}                             
							}
							else
							{
								// Turning on always uses BASED_ON_ALL_DATA_CELLS, whatever mode
								// was active before.
								axis.setZeroTupleSuppressionMode(ZeroSuppressionMode.BASED_ON_ALL_DATA_CELLS);

								// Reset field setGroupsTuplesForZeroSuppression to false (this field has only an effect, if ZeroSuppressionMode.BASED_ON_LEAF_TUPLES 
								// would be set again. But als avoid checking the different modes.)
								Iterator iterator = axis.getCharacteristics().iterator();
								while (iterator.hasNext())
								{
									IQvCharacteristic characteristic = iterator.next() as IQvCharacteristic;
									if (characteristic != null)
									{
										if (characteristic.isStructure())
										{
											IQvStructure structure = characteristic as IQvStructure;
											if (structure != null)
											{
												structure.setGroupsTuplesForZeroSuppression(false);
											}
										}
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
		/// Posted as an error-type message with text id 107024 through the session messenger;
		/// execution still continues.
		/// </summary>
		public static void InformUser()
		{
			CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, 107024);
			CoSession.Instance.Messenger.Add(messengerConfig);
		}

		/// <summary>
		/// Undo the command
		/// <returns>Undo success</returns>
		/// </summary>
		public override bool Undo()
		{ 
			// Returns false when the command never captured state, for example because no query
			// view was ready.
			bool ret = false;

			if (mUndoQueryViewStateChange != null)
			{                
				ret = mUndoQueryViewStateChange.Undo();
			}

			return ret;
		}

		/// <summary>
		/// Redo the command
		/// <returns>Redo success</returns>
		/// </summary>
		public override bool Redo()
		{
			bool ret = false;

			if (mUndoQueryViewStateChange != null)
			{
				ret = mUndoQueryViewStateChange.Redo();
			}      

			return ret;
		}

		/// <summary>
		/// get undoQueryViewState change
		/// </summary>
		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get { return mUndoQueryViewStateChange; }
		}

		/// <summary>
		/// compute enable/visible state for an ICoCommand
		/// </summary>
		/// <param name="iCommandContext">the selection context of the application</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool enable = false;
			// Stays visible in context menus even when disabled.
			bool visibleInContextMenu = true; // has to be in context menus, because workspace check may be true
			bool visible = true;

			CrQueryView queryView = GetQueryViewObject(iCommandContext);

			if (queryView != null)
			{
				enable = true;

				// The result-set axis may be null while the query-view axis is not;
				// HasRemovedTuplesByZeroSuppression then reports false.
				IQvAxis axis = GetAxis(queryView);
				IRsAxisBase rsaxis = GetRsAxis(queryView);
				if (axis != null)
				{
					TextUndoRedo = axis.getText();

					bool resultOnAxis = false;

					bool suppressionActive = IsZeroSupressionActive(axis);
					bool hasGroupTuples = HasGroupsTuplesForZeroSuppression(axis);

					// When active, the toggle shows as on only if no structure keeps group tuples;
					// when inactive, it shows as on if the result set still reports removed
					// tuples.
					if (suppressionActive)
					{
						resultOnAxis = !hasGroupTuples;
					}
					else
					{
						resultOnAxis = HasRemovedTuplesByZeroSuppression(rsaxis);
					}


					if (resultOnAxis)
					{
						// Index 1 is the pressed state of the toggle, 0 the released one.
						Index = 1;
					}
					else
					{
						Index = 0;
					}
				}

			}

			Enabled = enable;
			VisibleInContextMenu = visibleInContextMenu;
			Visible = visible;

			// Called last so the base class sees the Enabled and Visible values set here.
			base.UpdateVisibleState(iCommandContext);
		}
		
		//------------------------------------------------
		// private methods 
		//------------------------------------------------

		private bool HasRemovedTuplesByZeroSuppression(IRsAxisBase iAxis)
		{
			if (iAxis == null)
			{
				return false;
			}

			// Result set axis indicates if tuples were moved in ResultSetModel due to zero suppression
			return iAxis.hasRemovedTuplesByZeroSuppression();
		}

		/// <summary>
		/// True as soon as any structure on the axis has group tuples for zero suppression;
		/// non-structure characteristics are skipped.
		/// </summary>
		private bool HasGroupsTuplesForZeroSuppression(IQvAxis iAxis)
		{
			if (iAxis == null)
			{
				return false;
			}

			// Structures indicates if tuples were moved in ResultSetModel due to zero suppression
			Iterator iterator = iAxis.getCharacteristics().iterator();
			while (iterator.hasNext())
			{
				IQvStructure qvChar = iterator.next() as IQvStructure;
				if (qvChar != null)
				{
					if (qvChar.hasGroupsTuplesForZeroSuppression())
					{
						return true;
					}
				}
			}

			return false;
		}

		private bool IsZeroSupressionActive(IQvAxis iAxis)
		{
			if (iAxis == null)
			{
				return false;
			}

			// Any mode other than NONE counts as active.
			return iAxis.getZeroTupleSuppressionMode().Equals(ZeroSuppressionMode.NONE) == false;
		}		


		/// <summary>
		/// Get the affected query cview. Return null when no query view is affected.
		/// </summary>
		private CrQueryView GetQueryViewObject(CoCommandContext iCommandContext)
		{
			CrQueryView queryView = null;
			// Only the first selected view is used; further selected views are ignored.
			if ((iCommandContext != null) && (iCommandContext.Views != null) && (iCommandContext.Views.Count > 0))
			{
				queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
				// A query view whose data provider is not ready is treated like none, which
				// disables the command and makes Execute a no-op.
				if ((queryView != null) && !queryView.DataProvider.IsQueryViewReady())
					queryView = null;
			}
			return queryView;
		}
	}
}
