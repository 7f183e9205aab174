/*
 * Base for controls that hold child controls: children live in mControls keyed by Id, and
 * enumeration yields them in that dictionary's order. AddControl sets the child's Parent and skips
 * duplicate Ids. The typed overloads in subclasses funnel into it, and the subclasses' XML writers
 * walk mControls to nest the child output. UpdateControls can replace the whole child set from an
 * outside enumeration, except in dynamic menu and dynamic split-button controls, and ClearItems
 * disposes every child and then removes them all. Invalidation is requested only where a caller
 * passes iFireStateChangeEvent as true.
 */
using System.Collections;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Framework.Utils.Collections;
using System.Collections.ObjectModel;

namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    public abstract class RibbonContainerControl : RibbonVisibleControl, // only one interface needed as RibbonMenu is also a RibbonButton
                                                  IEnumerable<RibbonControl>, 
                                                  IUpdatableControlContainer
    {
        public virtual void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
        {
            // The type test matches any subclass that implements either interface, not only the
            // classes those names suggest.
            if ((this is IRibbonDynamicSplitButtonControl) || (this is IRibbonDynamicMenuControl))
            {
                // skip those Controls as they are explicitly overloaded and added calculated during opening when the DropDownEvent is fired
                return;
            }

            OrderedDictionary<string, RibbonControl> newControls = new OrderedDictionary<string, RibbonControl>();
            while (enumerator.MoveNext() == true)
            {
                // Values go through as, so an element that is not a RibbonControl is stored as
                // null under its key.
                newControls.Add(enumerator.Current.Key, enumerator.Current.Value as RibbonControl);
            }

            // The old set is replaced, not merged: previous children are neither disposed nor
            // reparented, new ones get no Parent assignment here, and no invalidation is
            // requested.
            mControls = newControls;
        }

        /// <summary>
        /// Keyed by each child's Id; AddControl relies on this to detect duplicates through
        /// IndexOfKey.
        /// </summary>
        protected OrderedDictionary<string, RibbonControl> mControls = new OrderedDictionary<string, RibbonControl>();

        ///////////////////////////////////////////////////////////////////////
        public RibbonContainerControl(string controId)
          : base(controId)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonContainerControl(IdMsoEnum id)
          : base(id)
        {
        }

        ///////////////////////////////////////////////////////////////////////
        public RibbonContainerControl(string id, RibbonId.IdTypeEnum iType)
          : base(id, iType)
        {
        }

        public virtual int ItemCount
        {
            get { return mControls.Count; }
        }

        public IReadOnlyDictionary<string, ICustomUiElement> Controls
        {
            get
            {
                // A snapshot, copied into a plain Dictionary and wrapped read-only: later
                // additions do not show up in it, and Dictionary does not promise to keep the
                // order of mControls.
                IDictionary<string, ICustomUiElement> controls = new Dictionary<string, ICustomUiElement>(mControls.Count);
                foreach (KeyValuePair<string, RibbonControl> pair in mControls)
                {
                    controls.Add(pair.Key, pair.Value);
                }
                return new ReadOnlyDictionary<string, ICustomUiElement>(controls);
                
            }
        }

        ///////////////////////////////////////////////////////////////////////
        public virtual void ClearItems()
        {
            // Each child is disposed before the collection is cleared. No invalidation is
            // requested, so a caller that needs a refresh must request one itself.
            foreach (KeyValuePair<string, RibbonControl> controlInstancePair in mControls)
            {
                controlInstancePair.Value.Dispose();
            }

            // and clear all controls.
            mControls.Clear();
        }

        ///////////////////////////////////////////////////////////////////////
        public IEnumerator<RibbonControl> GetEnumerator()
        {
            foreach (KeyValuePair<string, RibbonControl> controlInstancePair in mControls)
            {
                yield return controlInstancePair.Value;
            }
            yield break;
        }

        ///////////////////////////////////////////////////////////////////////
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (KeyValuePair<string, RibbonControl> controlInstancePair in mControls)
            {
                yield return controlInstancePair.Value;
            }
            yield break;
        }

        #region Navigation / Modification
        ///////////////////////////////////////////////////////////////////////
        protected internal virtual void AddControl(RibbonControl itemControl, bool iFireStateChangeEvent)
        {
            // A second control with an Id already in use is ignored silently: the first one stays,
            // and the newcomer's Parent is not changed.
            if (mControls.IndexOfKey(itemControl.Id) >= 0)
            {
                return;
            }
            // set Parent to this container.
            itemControl.Parent = this;
            mControls.Add(itemControl.Id, itemControl);
            // The typed overloads pass false, so building a tree raises no invalidation per child.
            if (iFireStateChangeEvent == true)
            {
                FireInvalidationRequiredEvent();
            }
        }

        public RibbonControl GetControl(string id)
        {
            RibbonControl control;
            // Returns whatever TryGetValue leaves in control, which under that pattern is null
            // when no child has this Id.
            mControls.TryGetValue(id, out control);
            return control;
        }


        ///////////////////////////////////////////////////////////////////////
        protected internal virtual void AddControls(IEnumerable<RibbonControl> itemControls, bool iFireStateChangeEvent)
        {
            // add all controls
            foreach (RibbonControl newControlInstance in itemControls)
            {
                // set Parent to this container.
                newControlInstance.Parent = this;
                //add newControlInstance to hashmap using item's Id as key
                mControls.Add(newControlInstance.Id, newControlInstance);
            }

            // Unlike AddControl, there is no duplicate check before Add; when requested, a single
            // invalidation covers the whole batch.
            if (iFireStateChangeEvent == true)
            {
                FireInvalidationRequiredEvent();
            }
        }

        #endregion Navigation / Modification
    }
}
