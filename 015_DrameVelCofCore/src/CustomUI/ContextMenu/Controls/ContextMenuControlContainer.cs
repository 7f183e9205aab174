using System;
using System.Collections.Generic;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.ObjectModel;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu.Controls
{
    /// <summary>
    /// A class holds control elements together, such as menu, split button, and toggle button.
    /// </summary>
    public abstract class ContextMenuControlContainer : ContextMenuControl, IContextMenuControlContainer, ISupportControlsProperty, IUpdatableControlContainer
    {
        /// <summary>
        /// The key is the child's Id, which keeps insertion order for IndexOfKey and the markup
        /// order.
        /// </summary>
        protected OrderedDictionary<string, ICustomUiElement> mControls;

        #region Properties
        public IReadOnlyDictionary<string, ICustomUiElement> Controls
        {
            get
            {
                // The getter copies the entries on every call, so callers cannot change mControls
                // through it; it costs one allocation per read.
                var tempDict = new Dictionary<string, ICustomUiElement>(mControls.Count);
                foreach (var pair in mControls)
                {
                    tempDict.Add(pair.Key, pair.Value);
                }

                return new ReadOnlyDictionary<string, ICustomUiElement>(tempDict);
            }
        }

        public bool EnablementDependsOnChildren
        {
            get;
            set;
        }

        public bool VisibilityDependsOnChildren
        { 
            get;
            set;
        }

        public bool VisibilityDependsOnChildrenEnablement
        {
            get;
            set;
        }
        #endregion

        public event IndexChangedActionEventHandler OnIndexChangedAction;

        public override bool Visible
        {
            get
            {
                // In case we are not visible per API, we are not visible.
                // Otherwise evaluate the visibility control proeprties.
                if (ApiEnabled && !VisibleByApi)
                {
                    return false;
                }

                if (Hide)
                {
                    return false;
                }

                // Any single visible child makes the container visible, even if its own _visible
                // is false; if no child qualifies, evaluation falls through to the next rule.
                if (VisibilityDependsOnChildren)
                {
                    foreach (KeyValuePair<string, ICustomUiElement> control in mControls)
                    {
                        ISupportVisibleProperty visiblility = control.Value as ISupportVisibleProperty;
                        if (visiblility != null && visiblility.Visible)
                        {
                            return true;
                        }
                    }
                }

                // This rule runs even when VisibilityDependsOnChildren already found no visible
                // child, so an enabled but hidden child can still make the container visible.
                if (VisibilityDependsOnChildrenEnablement)
                {
                    foreach (KeyValuePair<string, ICustomUiElement> control in mControls)
                    {
                        ISupportEnableProperty enablement = control.Value as ISupportEnableProperty;
                        if (enablement != null && enablement.Enabled)
                        {
                            return true;
                        }
                    }
                }

                // With an empty container the child rules never return, so the base rules decide.
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        public override bool Enabled
        {
            get
            {
                // One enabled child is enough to report the container enabled; otherwise the
                // container's own stored value is used.
                if (EnablementDependsOnChildren)
                {
                    foreach (KeyValuePair<string, ICustomUiElement> control in mControls)
                    {
                        ISupportEnableProperty enablement = control.Value as ISupportEnableProperty;
                        if (enablement != null && enablement.Enabled)
                        {
                            return true;
                        }
                    }
                }

                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="iId"></param>
        public ContextMenuControlContainer(RibbonId iId, InsertPosition position)
            : base(iId, position)
        {
            mControls = new OrderedDictionary<string, ICustomUiElement>();
        }
		
		/// <summary>
        /// Create a container control with an ribbon id. This function enables usage of the existing CustomUiCOM functions.
        /// </summary>
        /// <param name="iId"></param>
        public ContextMenuControlContainer(RibbonId iId)
            : base(iId, null)
        {
            mControls = new OrderedDictionary<string, ICustomUiElement>();
        }

        /// <summary>
        /// Update (replace) the existing controls in the container with the given ones.
        /// </summary>
        /// <param name="enumerator">The enumerator for new controls to replace old ones</param>
        public void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
        {
            // Add throws on duplicate keys, so an enumerator yielding the same Id twice aborts the
            // update and leaves mControls unchanged.
            OrderedDictionary<string, ICustomUiElement> newControls = new OrderedDictionary<string, ICustomUiElement>();

            while (enumerator.MoveNext())
            {
                // Child events are subscribed below, once every new control has been read.
                newControls.Add(enumerator.Current.Key, enumerator.Current.Value);
            }

            // Each handler is removed before it is added, so a control kept across updates is not
            // subscribed twice.
            foreach (KeyValuePair<string, ICustomUiElement> pair in newControls)
            {
                if (pair.Value is ISupportOnButtonActionEvent)
                {
                    ((ISupportOnButtonActionEvent)pair.Value).OnButtonAction -= new ButtonActionEventHandler(ChildControl_OnButtonAction);
                    ((ISupportOnButtonActionEvent)pair.Value).OnButtonAction += new ButtonActionEventHandler(ChildControl_OnButtonAction);
                }
                if (pair.Value is ISupportOnIndexChangedActionEvent)
                {
                    ((ISupportOnIndexChangedActionEvent)pair.Value).OnIndexChangedAction -= new IndexChangedActionEventHandler(ChildControl_OnIndexChangedAction);
                    ((ISupportOnIndexChangedActionEvent)pair.Value).OnIndexChangedAction += new IndexChangedActionEventHandler(ChildControl_OnIndexChangedAction);
                }
                if (pair.Value is ISupportOnPressedActionEvent)
                {
                    ((ISupportOnPressedActionEvent)pair.Value).OnPressedAction -= new PressedActionEventHandler(ChildControl_OnPressedAction);
                    ((ISupportOnPressedActionEvent)pair.Value).OnPressedAction += new PressedActionEventHandler(ChildControl_OnPressedAction);
                }
            }

            // Switch the reference variables to the new controls.
            mControls = newControls;

            // Old controls should now be removed by the garbage collection eventually, because they are not referenced anymore.
        }
        /// <summary>
        /// Clear all controls in this container and dispose them.
        /// </summary>
        public void ClearControls()
        {
            // Handlers are detached before Dispose so disposed children no longer call back into
            // this container.
            foreach (KeyValuePair<string, ICustomUiElement> pair in mControls)
            {
                if (pair.Value is ISupportOnButtonActionEvent)
                {
                    ((ISupportOnButtonActionEvent)pair.Value).OnButtonAction -= new ButtonActionEventHandler(ChildControl_OnButtonAction);
                }
                if (pair.Value is ISupportOnIndexChangedActionEvent)
                {
                    ((ISupportOnIndexChangedActionEvent)pair.Value).OnIndexChangedAction -= new IndexChangedActionEventHandler(ChildControl_OnIndexChangedAction);
                }
                if (pair.Value is ISupportOnPressedActionEvent)
                {
                    ((ISupportOnPressedActionEvent)pair.Value).OnPressedAction -= new PressedActionEventHandler(ChildControl_OnPressedAction);
                }

                // Every child is disposed, so a control shared with another container becomes
                // unusable there.
                pair.Value.Dispose();
            }
            mControls.Clear();
        }

        /// <summary>
        /// Add button to the container control.
        /// </summary>
        /// <param name="iControl">The button control to be added.</param>
		public void AddControl(IContextMenuButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add checkbox to the container control
        /// </summary>
        /// <param name="iControl">The checkbox control to be added.</param>
		public void AddControl(IContextMenuCheckBox iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add dynamic menu to the container control.
        /// </summary>
        /// <param name="iControl">The dynamic menu control to be added</param>
		public void AddControl(IContextMenuDynamicMenu iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add gallery to the container control.
        /// </summary>
        /// <param name="iControl">The gallery control to be added.</param>
		public void AddControl(IContextMenuGallery iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add menu to the container control.
        /// </summary>
        /// <param name="iControl">The menu control to be added.</param>
		public void AddControl(IContextMenuMenu iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add separator to the container control.
        /// </summary>
        /// <param name="iControl">The separator control to be added.</param>
		public void AddControl(IContextMenuSeparator iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add split button to the container control.
        /// </summary>
        /// <param name="iControl">The split button control to be added.</param>
		public void AddControl(IContextMenuSplitButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add toggle button to the container control.
        /// </summary>
        /// <param name="iControl">The toggle button control to be added.</param>
		public void AddControl(IContextMenuToggleButton iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add control helper to the container control.
        /// </summary>
        /// <param name="iControl">The control helper to be added.</param>
		public void AddControl(IContextMenuControlContainerHelper iControl)
        {
            AddControl(iControl as ICustomUiElement);
        }

        /// <summary>
        /// Add the standard control (specified in CustomUI.Ribbon) to the container control.
        /// </summary>
        /// <param name="iControl">The standard control to be added.</param>
		private void AddControl(ICustomUiElement iControl)
        {
            // Add throws on a duplicate Id, before any event is wired, so a second control with an
            // existing Id is rejected.
            mControls.Add(iControl.Id, iControl);

            // A control may implement several of these interfaces and then gets each matching
            // handler.
            if (iControl is ISupportOnButtonActionEvent)
            {
                ((ISupportOnButtonActionEvent)iControl).OnButtonAction += new ButtonActionEventHandler(ChildControl_OnButtonAction);
            }
            if (iControl is ISupportOnIndexChangedActionEvent)
            {
                ((ISupportOnIndexChangedActionEvent)iControl).OnIndexChangedAction += new IndexChangedActionEventHandler(ChildControl_OnIndexChangedAction);
            }
            if (iControl is ISupportOnPressedActionEvent)
            {
                ((ISupportOnPressedActionEvent)iControl).OnPressedAction += new PressedActionEventHandler(ChildControl_OnPressedAction);
            }
        }

        /// <summary>
        /// Event called when the child control triggers button action.
        /// </summary>
        /// <param name="iControl">The control that triggers the variation.</param>
        protected virtual void ChildControl_OnButtonAction(ICustomUiElement iControl)
        {
            // The check drops events from children that were replaced by UpdateControls but still
            // carry this handler.
            if (mControls.ContainsKey(iControl.Id))
            {
                // The child's own Id and its position in the container are reported instead of the
                // child's selection; e.g. the third added control reports index 2.
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        /// <summary>
        /// Event called when the child control triggers pressed action.
        /// </summary>
        /// <param name="iControl">The control that triggers the variation.</param>
        /// <param name="iPressed">Pressed state of the control that triggers the variation.</param>
        protected virtual void ChildControl_OnPressedAction(ICustomUiElement iControl, bool iPressed)
        {
            if (mControls.ContainsKey(iControl.Id))
            {
                // The pressed state is not passed on; listeners only learn which child was
                // toggled.
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        /// <summary>
        /// Event called when the child control triggers index changed action.
        /// </summary>
        /// <param name="iControl">The control that triggers the variation.</param>
        /// <param name="iSelectedId">The Id of the selected menu item of the child control.</param>
        /// <param name="iSelectedIndex">The selected index in the child control.</param>
        protected virtual void ChildControl_OnIndexChangedAction(ICustomUiElement iControl, string iSelectedId, int iSelectedIndex)
        {
            // The child's inner selection (iSelectedId, iSelectedIndex) is replaced by the child's
            // own Id and position.
            if (mControls.ContainsKey(iControl.Id))
            {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        /// <summary>
        /// Fire it manually 
        /// </summary>
        public void FireActionEvent(string iSelectedId, int iSelectedIndex)
        {
            if (OnIndexChangedAction != null)
            {
                OnIndexChangedAction(this, iSelectedId, iSelectedIndex);
            }
        }
    }
}
