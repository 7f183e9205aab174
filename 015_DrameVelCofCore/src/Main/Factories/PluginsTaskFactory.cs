/*
 * Creates plugin task objects, each built around the one IPluginDictionary handed to the
 * constructor. Some factory methods also pass a caller-supplied ICofDocument to the task. The
 * methods are grouped by the smaller factory interfaces they implement, and all of them share the
 * same dictionary reference. Every call builds and returns a new task instance; nothing is cached
 * between calls.
 */
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Office;
using System;

namespace DrameVel.Cof.Core.Main.Factories
{
	/// ************************************************************************
	/// <summary>
	/// Factory for the <see cref="PluginsTask" />.
	/// </summary>
	/// ************************************************************************
	public class PluginsTaskFactory : IPluginsTaskFactory
	{
		/// <summary>
		/// Set once in the constructor and never reassigned, so every task this factory creates
		/// works on the same dictionary instance.
		/// </summary>
		private IPluginDictionary PluginDictionary { get; set; }

		/// ********************************************************************
		/// <summary>
		/// Ctor setting <see cref="PluginDictionary" />
		/// </summary>
		/// <param name="iPluginDictionary">Injected instance of
		/// <see cref="IPluginDictionary" />.</param>
		/// ********************************************************************
		public PluginsTaskFactory(IPluginDictionary iPluginDictionary)
		{
			// A null dictionary is rejected here, at construction. Because of this, none of the
			// factory methods below need their own null check before passing the dictionary on.
			if (iPluginDictionary == null)
			{
				throw new ArgumentNullException(nameof(iPluginDictionary));
			}
			PluginDictionary = iPluginDictionary;
		}

		#region IPluginsTaskFactory Members

		#region IActivatePluginsThatHaveContentInDocumentPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IActivatePluginsThatHaveContentInDocumentPluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(ICofDocument)" />
		/// </summary>
		/// <param name="iCofDocument">
		/// <see cref="IActivatePluginsThatHaveContentInDocumentPluginsTaskFactory.CreateActivatePluginsThatHaveContentInDocumentPluginsTask(ICofDocument)" />
		/// </param>
		/// <returns>
		/// Instance of <see cref="ActivatePluginsThatHaveContentInDocumentPluginsTask" />
		/// </returns>
		/// ********************************************************************
		public IActivatePluginsThatHaveContentInDocumentPluginsTask CreateActivatePluginsThatHaveContentInDocumentPluginsTask(ICofDocument iCofDocument)
		{
			// The document goes to the task along with the dictionary. It is not validated here,
			// so a null document reaches the task as it is.
			return new ActivatePluginsThatHaveContentInDocumentPluginsTask(PluginDictionary, iCofDocument);
		}

		#endregion

		#region IBeforeTaskpaneDisposePluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IBeforeTaskpaneDisposePluginsTaskFactory.CreateBeforeTaskpaneDisposePluginsTask" />
		/// </summary>
		/// <returns>
		/// Instance of <see cref="BeforeTaskpaneDisposePluginsTask" />
		/// </returns>
		/// ********************************************************************
		public IBeforeTaskpaneDisposePluginsTask CreateBeforeTaskpaneDisposePluginsTask()
		{
			// This task needs only the dictionary. Each call returns a separate instance.
			return new BeforeTaskpaneDisposePluginsTask(PluginDictionary);
		}

		#endregion

		#region IDeactivatePluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IDeactivatePluginsTaskFactory.CreateDeactivatePluginsTask" />
		/// </summary>
		/// <returns>
		/// Instance of <see cref="DeactivatePluginsTask" />
		/// </returns>
		/// ********************************************************************
		public IDeactivatePluginsTask CreateDeactivatePluginsTask()
		{
			// Like the other parameterless methods, this builds a new task from the shared
			// dictionary alone.
			return new DeactivatePluginsTask(PluginDictionary);
		}

		#endregion

		#region IHasContentPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IHasContentPluginsTaskFactory.HasContentPluginsTask" />
		/// </summary>
		/// <param name="iCofDocument">
		/// <see cref="IHasContentPluginsTaskFactory.HasContentPluginsTask" />
		/// </param>
		/// <returns>
		/// Instance of <see cref="HasContentPluginsTask" />
		/// </returns>
		/// ********************************************************************
		public IHasContentPluginsTask HasContentPluginsTask(ICofDocument iCofDocument)
		{
			return new HasContentPluginsTask(PluginDictionary);
		}

		#endregion

		#region IRefreshAllPluginsTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IRefreshAllPluginsTaskFactory.CreateRefreshAllPluginsTask" />
		/// </summary>
		/// <returns>
		/// Instance of <see cref="RefreshAllPluginsTask" />
		/// </returns>
		/// <param name="iCofDocument">
		/// <see cref="IRefreshAllPluginsTaskFactory.CreateRefreshAllPluginsTask" />
		/// </param>
		/// ********************************************************************
		public IRefreshAllPluginsTask CreateRefreshAllPluginsTask(ICofDocument iCofDocument)
		{
			// The document is passed through unchecked, just as in the activation task above.
			return new RefreshAllPluginsTask(PluginDictionary, iCofDocument);
		}

		#endregion

		#region IRaiseCofPluginActivatedTaskFactory Members

		/// ********************************************************************
		/// <summary>
		/// <see cref="IRaiseCofPluginActivatedTaskFactory.CreateRaiseCofPluginActivatedTask" />
		/// </summary>
		/// <returns>
		/// Instance of <see cref="RaiseCofPluginActivatedTask" />
		/// </returns>
		/// ********************************************************************
		public IRaiseCofPluginActivatedTask CreateRaiseCofPluginActivatedTask()
		{
			// Each call builds a fresh task over the same dictionary. Two calls return two
			// distinct objects that share plugin state.
			return new RaiseCofPluginActivatedTask(PluginDictionary);
		}

		#endregion

		#endregion
	}
}
