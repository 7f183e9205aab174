/*
 * Abstract base for the PowerPoint add-in's commands; its only behavior is an Undo override that
 * resynchronizes the active application's item manager with the open presentation's slides when
 * the manager holds no items.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	using System;
	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.common.messagehandling;
	using dramevel.ip.bi.pioneer.common.Logging;

	using dramevel.ip.bi.pioneer.core.boe;
	using dramevel.ip.bi.pioneer.core.serializing;
	using dramevel.ip.bi.pioneer.core.main;
	using dramevel.ip.bi.pioneer.common.models;
	using dramevel.ip.bi.pioneer.common.utils;
	using dramevel.ip.bi.pioneer.core.models;
	using dramevel.ip.bi.pioneer.core.models.items;
	using dramevel.ip.bi.pioneer.powerpoint.utils;
	using dramevel.ip.bi.pioneer.powerpoint.main;
	using dramevel.ip.bi.pioneer.powerpoint.items;
	using dramevel.ip.bi.pioneer.powerpoint.models;
	using System.Xml.Serialization;

	[Serializable]
	public abstract class PaCommandBase : CoCommandBase
	{
		public PaCommandBase(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public PaCommandBase(CoCommandBase iCommand) : base(iCommand)
		{
		}

		/// <summary>
		/// The sync runs only when there is an active application whose item list exists and is
		/// empty. The slide count comes from the active PowerPoint presentation. The method reports
		/// success whether or not a sync happened.
		/// </summary>
		public override bool Undo()
		{
			CrModelApplication wApplicationToUndo = PaSession.Instance.ActiveApplication;
			if (wApplicationToUndo != null && wApplicationToUndo.ItemManager.Items != null && wApplicationToUndo.ItemManager.Items.Count == 0)
			{
				((PaItemManager)wApplicationToUndo.ItemManager).Sync(PaSession.Instance.PptApplication.ActivePresentation.Slides.Count);
			}
			return true;
		}

	}
}
