using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.menu
{
    /// <summary>
    /// Represents a menu item with an internal command.
    /// </summary>
    public class CnMenuItemCommand : CnMenuItem, ICoCommandView
    {
        private string                  mCommandID;
        private CoCommandViewBase           mCommandView;
        private CoCommandBase           mCommand;
        private CoCommandParameters     mCommandParameters = null;
        private bool                    mInContextMenu;
        private CoeCommandChangedFlags mCommandChangedFlags = CoeCommandChangedFlags.Enabled | CoeCommandChangedFlags.Readonly | CoeCommandChangedFlags.Visible | CoeCommandChangedFlags.VisibleInContextMenu;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CnMenuItemCommand"/> class.
        /// </summary>
        public CnMenuItemCommand(bool iInContextMenu)
        {
            mInContextMenu = iInContextMenu;

            // The command view is bound to this instance; a clone gets its own view from the
            // constructor.
            mCommandView = new CoCommandViewBase(this, mInContextMenu);

            // Items built from a command default to Button; the setter can override it.
            pMenuItemType = CnMenuItemType.Button;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CnMenuItemCommand"/> class.
        /// </summary>
        public CnMenuItemCommand(string iCommandID, bool iInContextMenu) : this(iInContextMenu)
        {
            mCommandID = iCommandID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CnMenuItemCommand"/> class.
        /// </summary>
        public CnMenuItemCommand(string iCommandID, bool iInContextMenu, CoCommandParameters iCommandParameters = null) : this(iCommandID, iInContextMenu)
        {
            mCommandParameters = iCommandParameters;
        }

        /// <summary>
        /// Initializes all commands contained in current menu item and in all sub menu items. 
        /// </summary>
        /// <param name="iCommandProcessor">Command processor to be used to get command with respect to command id. Command id needs to be unique within command context.</param>
        public override void InitCommands(CoCommandProcessor iCommandProcessor)
        {
            // Sub items are initialized first, so they are bound even when this item already has a
            // command.
            base.InitCommands(iCommandProcessor);

            // An item that already has a command keeps it; initializing a second time does not
            // rebind it.
            if (Command != null){
                return;
            }
            
            if (String.IsNullOrEmpty(mCommandID)){
                return;
            }

            CoCommandBase lNewCommand = iCommandProcessor.GetCommand(mCommandID);
            if (lNewCommand != null)
            {
                if (mCommandParameters != null)
                {
                    // Parameters go onto the command instance that the processor returns, before
                    // it is attached to this item.
                    lNewCommand.SetParameters(mCommandParameters);
                }

                Command = lNewCommand;

                // Text, Enabled and Visible are taken from the command only when no text was set,
                // so an explicitly labelled item keeps its own state.
                if (String.IsNullOrEmpty(pText))
                {
                    Text        = lNewCommand.Text;
                    Enabled     = lNewCommand.Enabled;

                    if (InContextMenu)
                    {
                        Visible = lNewCommand.VisibleInContextMenu;
                    }
                    else{
                        Visible = lNewCommand.Visible;
                    }                    
                }
            }
        }

        /// <summary>
        /// Gets/Sets the id of command of the menu item.
        /// </summary>
        public string CommandID
        {
            get { return mCommandID; }
        }

        /// <summary>
        /// Gets/Sets the ID of the menu item.
        /// </summary>
        public override string ID { 
            get {
                if (pID == null)
                {
                    // With no pID and no command id, this falls back to the command name and
                    // requires Command to be set.
                    if (CommandID == null)
                    {
                        return Command.Name;
                    }
                    else{
                        return CommandID;
                    }
                }
                return pID; 
            } 
        }

        /// <summary>
        /// Gets/Sets the command of the menu item.
        /// </summary>
        public CoCommandBase Command
        {
            get
            {
                return mCommand;
            }
            set
            {
                mCommand = value;
                if (mCommand != null && mCommandView != null)
                {
                    mCommandView.Command = mCommand;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the CommandChangedFlags.
        /// </summary>
        public CoeCommandChangedFlags CommandChangedFlags
        {
            get { return mCommandChangedFlags; }
            set { mCommandChangedFlags = value; }
        }
        
        /// <summary>
        /// Gets/Set the switch for context men.
        /// </summary>
        public bool InContextMenu
        {
            get { return mInContextMenu; }
            set { mInContextMenu = value; }
        }

        /// <summary>
        /// Returns a clone of the menu item.
        /// </summary>
        public override object Clone()
        {
            // The constructor creates a new command view for the clone; CopyFields then copies
            // mCommandView by reference if it does not implement ICloneable.
            CnMenuItemCommand lNewMenuItem = new CnMenuItemCommand(mInContextMenu);

            CopyFields(lNewMenuItem);

            if (mCommand != null)
            {
                // Reassigning through the setter binds the shared command to the clone's command
                // view.
                lNewMenuItem.Command = Command;
            }
            return lNewMenuItem;

        }

        /// <summary>
        /// Method Dispose for implementation of interface IDisposable.
        /// </summary>
        public override void Dispose()
        {
            // Only the command view is disposed; the command itself is left alone because clones
            // can share it.
            if (mCommandView != null)
            {
                mCommandView.Dispose();
            }
        }

    }
    }
