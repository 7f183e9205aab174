/*
 * Groups child ribbon controls without emitting any tag of its own, and funnels their actions into
 * one index-changed event. Children added through the AddControl override get the container's
 * action handlers attached. UpdateControls reattaches them after the base replaces the children,
 * and ClearControls detaches them before disposing each child. Whichever child fires, the handlers
 * look up that child's id in mControls and raise OnIndexChangedAction with the id and its
 * position. Subscribers therefore learn which child acted, but not the child's own selection.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public class RibbonControlContainerHelperControl : RibbonGroupControl, IRibbonControlContainerHelperControl
    {
        #region IRibbonControlContainerHelperControl Members

        /// <summary>
        /// Read only when a child is added: if it is true at that moment, the child is told to
        /// ignore size, while children added earlier keep their setting.
        /// </summary>
        public bool IgnoreSize { get; set; }

        public event IndexChangedActionEventHandler OnIndexChangedAction;

        #endregion

        #region Constructor

        /// <summary>
        /// Both dependency flags are switched on at construction; what they do is decided by the
        /// base class.
        /// </summary>
        public RibbonControlContainerHelperControl(string id) : base(id) {
            EnablementDependsOnChildren = true;
            VisibilityDependsOnChildren = true;
        }
        #endregion Constructor

        #region XML

        /// <summary>
        /// Only the children's XML is concatenated, in mControls order, so the children appear
        /// directly inside the parent's element; an empty container yields an empty string.
        /// </summary>
        public override string GetXML() {
            StringBuilder lBuilder = new StringBuilder();

            foreach (KeyValuePair<string, RibbonControl> lChild in mControls) {
                lBuilder.Append(lChild.Value.GetXML());
            }
            return lBuilder.ToString();
        }
        #endregion XML

        #region Controls

        /// <summary>
        /// Removes all child controls, this method cleans up the childs and its event handlers.
        /// </summary>
        public void ClearControls() {
            // Each handler is detached before the child is disposed, so a disposed child no longer
            // forwards actions; the dictionary is cleared only after the loop because changing it
            // while enumerating would fail.
            foreach (KeyValuePair<string, RibbonControl> lControl in mControls) {
                if (lControl.Value is ISupportOnButtonActionEvent) {
                    ((ISupportOnButtonActionEvent) lControl.Value).OnButtonAction -=
                        ChildControl_OnButtonAction;
                }
                if (lControl.Value is ISupportOnIndexChangedActionEvent) {
                    ((ISupportOnIndexChangedActionEvent) lControl.Value).OnIndexChangedAction -=
                        ChildControl_OnIndexChangedAction;
                }
                if (lControl.Value is ISupportOnPressedActionEvent) {
                    ((ISupportOnPressedActionEvent) lControl.Value).OnPressedAction -=
                        ChildControl_OnPressedAction;
                }
                lControl.Value.Dispose();
            }
            mControls.Clear();
            // Raised after the clear so listeners see the container already empty.
            FireInvalidationRequiredEvent();
        }

        /// <summary>
        /// Replaces the children like the base class and forwards the actions of the new children,
        /// as AddControl does. Each handler is removed before it is added, so a child kept across
        /// updates is not subscribed twice.
        /// </summary>
        public override void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator) {
            // The base call comes first so the loop below walks the new set of children.
            base.UpdateControls(enumerator);
            foreach (KeyValuePair<string, RibbonControl> lControl in mControls) {
                if (lControl.Value is ISupportOnButtonActionEvent) {
                    ((ISupportOnButtonActionEvent) lControl.Value).OnButtonAction -= ChildControl_OnButtonAction;
                    ((ISupportOnButtonActionEvent) lControl.Value).OnButtonAction += ChildControl_OnButtonAction;
                }
                if (lControl.Value is ISupportOnIndexChangedActionEvent) {
                    ((ISupportOnIndexChangedActionEvent) lControl.Value).OnIndexChangedAction -= ChildControl_OnIndexChangedAction;
                    ((ISupportOnIndexChangedActionEvent) lControl.Value).OnIndexChangedAction += ChildControl_OnIndexChangedAction;
                }
                if (lControl.Value is ISupportOnPressedActionEvent) {
                    ((ISupportOnPressedActionEvent) lControl.Value).OnPressedAction -= ChildControl_OnPressedAction;
                    ((ISupportOnPressedActionEvent) lControl.Value).OnPressedAction += ChildControl_OnPressedAction;
                }
            }
        }

        // ReSharper disable RedundantOverload.Local
        public void AddControl(IRibbonMenuSeparatorControl iControl) {
            AddControl(iControl as RibbonMenuSeparatorControl, true);
        }
        // ReSharper restore RedundantOverload.Local
        #endregion

        #region Helper Method

        /// <summary>
        /// Adds a <see cref="RibbonControl"/> as a child to the <see cref="RibbonGroupControl"/>.
        /// </summary>
        /// <param name="iControl"><see cref="RibbonControl"/> to be added.</param>
        /// <param name="iFireStateChangeEvent">If true, the regarding event will be fired.
        /// In some cases it is appropriate to suppress this event, e.g. when a bunch of
        /// child controls are added at once and directly after each other.</param>
        protected internal override void AddControl(RibbonControl iControl, bool iFireStateChangeEvent) {
            if (IgnoreSize && iControl is ISupportIgnoreSizeProperty) {
                ((ISupportIgnoreSizeProperty)iControl).IgnoreSize = true;
            }
            // Handlers are attached before the base add, so the child forwards actions as soon as
            // it is in mControls.
            if (iControl is ISupportOnButtonActionEvent) {
                ((ISupportOnButtonActionEvent)iControl).OnButtonAction += ChildControl_OnButtonAction;
            }
            if (iControl is ISupportOnIndexChangedActionEvent) {
                ((ISupportOnIndexChangedActionEvent)iControl).OnIndexChangedAction += ChildControl_OnIndexChangedAction;
            }
            if (iControl is ISupportOnPressedActionEvent) {
                ((ISupportOnPressedActionEvent)iControl).OnPressedAction += ChildControl_OnPressedAction;
            }

            base.AddControl(iControl, iFireStateChangeEvent);
        }

        /// <summary>
        /// Raises the event with this container as sender; with no subscribers nothing happens.
        /// </summary>
        public void FireActionEvent(string iSelectedId, int iSelectedIndex) {
            if (OnIndexChangedAction != null) {
                OnIndexChangedAction(this, iSelectedId, iSelectedIndex);
            }
        }

        #endregion Helper Method

        /// <summary>
        /// All three handlers ignore what the child reported (its pressed state, or its own
        /// selected id and index) and send the child's id and its position in mControls instead,
        /// e.g. a child with id b stored third gives (b, 2); a child no longer in mControls is
        /// ignored.
        /// </summary>
        private void ChildControl_OnButtonAction(ICustomUiElement iControl) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }

        }
        private void ChildControl_OnPressedAction(ICustomUiElement iControl, bool iPressed) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

        private void ChildControl_OnIndexChangedAction(ICustomUiElement iControl, string iSelectedId, int iSelectedIndex) {
            if (mControls.ContainsKey(iControl.Id)) {
                FireActionEvent(iControl.Id, mControls.IndexOfKey(iControl.Id));
            }
        }

    }
}
