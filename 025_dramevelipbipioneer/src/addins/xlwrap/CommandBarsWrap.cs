/*
 * Wraps an Office command bar collection. Enumeration, lookup by name or index, Add and
 * FindControl each hand back new wrapper objects around the Office results, running the Office
 * calls through the session's office accessor. The Mso methods are virtual and throw
 * NotImplementedException in the base class. CommandBarsWrap2007 overrides them to forward
 * straight to the Office collection, so callers get those methods only through that subclass.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Office.Core;

using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
	/// <summary>
	/// The nested enumerator wraps each item as it is read, so a loop over this collection yields
	/// ICrCommandBar objects rather than Office command bars.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Clean implementation, is ok")]
	public class CommandBarsWrap : ICrCommandBars, IEnumerable
	{
		public class EnumeratorWrap : officewrap.EnumeratorWrap
		{
			public EnumeratorWrap(IEnumerator iXlEnumerator) : base(iXlEnumerator)
			{}

			/// <summary>
			/// Builds a new CommandBarWrap on every read of Current, each time through the
			/// accessor.
			/// </summary>
			public override object Current
			{
				get
				{
					return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
						delegate { return new CommandBarWrap((CommandBar) mXlEnumerator.Current); });
				}
			}
		}

		/// <summary>
		/// Protected so the 2007 subclass can call the Office Mso methods on the same collection.
		/// </summary>
		protected CommandBars mXlCommandBars;

		public CommandBarsWrap(CommandBars iXlCommandBars)
		{
			mXlCommandBars = iXlCommandBars;
		}

		#region IEnumerable members

		public IEnumerator GetEnumerator()
		{
			// Only creating the enumerator passes through the accessor here; each later Current
			// read goes through it again in the nested enumerator.
			return GetOfficeAccessor().AccessXlReturn<IEnumerator>(
				delegate { return new CommandBarsWrap.EnumeratorWrap(mXlCommandBars.GetEnumerator()); });
		}

		#endregion IEnumerable members

		#region Equals override

		public override bool Equals(Object iOther)
		{
		    return GetOfficeAccessor().AccessXlReturn(
		        () =>
		            {
		                var result = false;

		                if (iOther is CommandBarsWrap)
		                {
		                    var wrap = (CommandBarsWrap) iOther;

		                    // Equality and the hash code follow the wrapped Office collection.
		                    result = mXlCommandBars.Equals(wrap.mXlCommandBars);
		                }

		                return result;
		            });
		}

		#endregion

		#region Hashcode override

		public override int GetHashCode()
		{
			return GetOfficeAccessor().AccessXlReturn<int>(
				delegate
				{
					return mXlCommandBars.GetHashCode();
				});
		}

		#endregion

		#region ICrCommandBars members

		/// <summary>
		/// Explicit implementation, so it is reachable only through an ICrCommandBars reference.
		/// </summary>
		ICrCommandBar ICrCommandBars.GetItem(String iName)
		{
			return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
				delegate
				{
					CommandBarWrap commandBarWrap = null;
					try
					{
						// A name that Office cannot resolve throws here, and the empty catch turns
						// that into a null result.
						commandBarWrap = new CommandBarWrap(mXlCommandBars[iName]);
					}
						// ReSharper disable once EmptyGeneralCatchClause
						// Exceptions are suppressed because they signal calling code that command bar is not existent.
						// If exceptions are needed, they could be thrown in this spot.
					catch (Exception)
					{}

					return commandBarWrap;
				});
		}

		ICrCommandBar ICrCommandBars.GetItem(Int32 iIndex)
		{
			// Unlike the name lookup, an index lookup lets Office exceptions reach the caller.
			return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
				delegate { return new CommandBarWrap(mXlCommandBars[iIndex]); });
		}

		public int Count
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<int>(
					delegate { return mXlCommandBars.Count; });
			}
		}

		public ICrCommandBar ActiveMenuBar
		{
			get
			{
				return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
					delegate { return new CommandBarWrap(mXlCommandBars.ActiveMenuBar); });
			}
		}

		public ICrCommandBar Add(object iName, object iPosition, object iMenuBar, object iTemporary)
		{
			// Add is reached through the _CommandBars interface; the four arguments go to Office
			// unchanged and the new bar comes back wrapped.
			return GetOfficeAccessor().AccessXlReturn<ICrCommandBar>(
				delegate { return new CommandBarWrap(((_CommandBars) mXlCommandBars).Add(iName, iPosition, iMenuBar, iTemporary)); });
		}

		public virtual void ExecuteMso(string iIdMso)
		{
			// The base class has no Mso support; each Mso call here throws unless the 2007
			// subclass is used.
			throw new NotImplementedException("only available in 2007");
		}

		/// <summary>
		/// Same type dispatch and null-on-failure rule as CommandBarWrap.FindControl, but searching
		/// all command bars and without a recursive argument.
		/// </summary>
		public ICrCommandBarControl FindControl(object iType, object iId, object iTag, object iVisible)
		{
			return GetOfficeAccessor().AccessXlReturn<ICrCommandBarControl>(
				delegate
				{
					ICrCommandBarControl crCommandBarControl = null;

					try
					{
						CommandBarControl xlCommandBarControl = ((_CommandBars) mXlCommandBars).FindControl(iType, iId, iTag, iVisible);
						if (xlCommandBarControl != null)
						{
							if (xlCommandBarControl.Type == MsoControlType.msoControlButton)
							{
								crCommandBarControl = CommandBarButtonWrap.Create((CommandBarButton) xlCommandBarControl);
							}
							else if (xlCommandBarControl.Type == MsoControlType.msoControlPopup)
							{
								crCommandBarControl = CommandBarPopupWrap.Create((CommandBarPopup) xlCommandBarControl);
							}
							else
							{
								crCommandBarControl = CommandBarControlWrap.Create(xlCommandBarControl);
							}
						}
					}
						// ReSharper disable once EmptyGeneralCatchClause
						// Exceptions are suppressed because they signal calling code that control is not available.
						// If exceptions are needed, they could be thrown in this spot.
					catch (Exception)
					{}

					return crCommandBarControl;
				});
		}

		public virtual bool GetEnabledMso(string iIdMso)
		{
			throw new NotImplementedException("only available in 2007");
		}

		public virtual string GetLabelMso(string iIdMso)
		{
			throw new NotImplementedException("only available in 2007");
		}

		public virtual string GetScreentipMso(string iIdMso)
		{
			throw new NotImplementedException("only available in 2007");
		}

		public virtual string GetSupertipMso(string iIdMso)
		{
			throw new NotImplementedException("only available in 2007");
		}

		#endregion ICrCommandBars members

		#region Implementation

		private CrOfficeAccessor GetOfficeAccessor()
		{
			return CrSession.Instance.OfficeAccessor;
		}

		#endregion private methods
	}

	#region CommandBarsWrap2007

	/// <summary>
	/// Each override forwards the Mso id straight to the wrapped Office collection and returns its
	/// result.
	/// </summary>
	public class CommandBarsWrap2007 : CommandBarsWrap
	{
		public CommandBarsWrap2007(CommandBars iXlCommandBars)
			: base(iXlCommandBars)
		{}

		public override void ExecuteMso(String iIdMso)
		{
			// Unlike the base members, these calls do not go through the office accessor, and
			// Office exceptions reach the caller.
			mXlCommandBars.ExecuteMso(iIdMso);
		}

		public override bool GetEnabledMso(string iIdMso)
		{
			return mXlCommandBars.GetEnabledMso(iIdMso);
		}

		public override string GetLabelMso(string iIdMso)
		{
			return mXlCommandBars.GetLabelMso(iIdMso);
		}

		public override string GetScreentipMso(string iIdMso)
		{
			return mXlCommandBars.GetScreentipMso(iIdMso);
		}

		public override string GetSupertipMso(string iIdMso)
		{
			return mXlCommandBars.GetSupertipMso(iIdMso);
		}
	}

	#endregion CommandBarsWrap2007
}
