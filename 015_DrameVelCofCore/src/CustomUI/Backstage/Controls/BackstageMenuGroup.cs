/*
 * Groups backstage controls inside a menu and renders them as a `<menuGroup>` element. Controls
 * are stored in an OrderedDictionary keyed by Id. The typed Add methods all funnel into
 * AddControl, which also sets each control's Parent, and the two UpdateControls overloads replace
 * the contents from either a keyed enumerator or a control list. Controls and GetControls hand out
 * copies of the stored entries, and GetXML writes each child's own GetXML output between the
 * group's opening and closing tags.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Framework.Utils.Collections;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    public class BackstageMenuGroup : CustomUiElement, IBackstageMenuGroup, IBackstageContainer, IUpdatableControlContainer, IUpdatableBackstageContainer
    {
        /// <summary>
        /// The enumerator overload of UpdateControls swaps in a new instance here, while the list
        /// overload clears this one in place.
        /// </summary>
        private OrderedDictionary<string, IBackstageControl> _controls;
       
        #region IRibbonControl Members

        public override string GetXML()
        {
            // An empty group renders as an empty string, so no empty menuGroup element appears.
            if (_controls == null || _controls.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("<menuGroup");
            ConcatenateProperties(sb, GetProperties());
            sb.Append(">");

            foreach (KeyValuePair<string, IBackstageControl> lCell in _controls)
            {
                // Each value must derive from CustomUiElement or the cast throws; null values,
                // such as those left by the as-cast in UpdateControls, are skipped.
                CustomUiElement lElement = (CustomUiElement)lCell.Value;
                if (lElement == null)
                {
                    continue;
                }
                sb.Append(lElement.GetXML());
            }

            sb.Append("</menuGroup>");
            return sb.ToString();
        }

        public override Dictionary<string, string> GetProperties()
        {
            Dictionary<string, string> lRetval = base.GetProperties();
            // getLabel is declared only when Label has text, so a group without a label gets no
            // label callback.
            if (!string.IsNullOrEmpty(Label))
            {
                lRetval.Add("getLabel", "BackstageGetLabel");
            }
            // itemSize is always written, using the enum member's name from ToString.
            lRetval.Add("itemSize", ItemSize.ToString());
            if (Tag != null && !string.IsNullOrEmpty(Tag.ToString()))
            {
                lRetval.Add("tag", Tag.ToString());
            }
            return lRetval;
        }

        #endregion

        #region ISupportLabelProperty

        public string Label{ get; set;}

        #endregion

        #region ISupportTagProperty

        public object Tag { get; set; }

        #endregion

        #region  ISupportItemSizeProperty
        public SizePropertyEnum ItemSize { get; set; }
        #endregion

        #region IBackstageGroup Members
        public IReadOnlyDictionary<string, IBackstageControl> Controls
        {
            get
            {
                // Each call copies the entries into a new Dictionary, so the returned read-only
                // view is a snapshot. Controls added later do not appear in it, and callers cannot
                // change the stored collection through it.
                Dictionary<string, IBackstageControl> dict = new Dictionary<string, IBackstageControl>(_controls.Count);

                foreach (KeyValuePair<string, IBackstageControl> cell in _controls)
                {
                    dict.Add(cell.Key, cell.Value);
                }
                return new ReadOnlyDictionary<string, IBackstageControl>(dict);
            }
        }
        #endregion

        #region IBackstageContainer Members

        public List<IBackstageControl> GetControls()
        {
            List<IBackstageControl> list = new List<IBackstageControl>();

            foreach (KeyValuePair<string, IBackstageControl> cell in _controls)
            {
                list.Add(cell.Value);
            }
            return list;
        }

        #endregion
        #region CTOR

        public BackstageMenuGroup(RibbonId iId)
            : base(iId)
        {
            _controls = new OrderedDictionary<string, IBackstageControl>();
        }

        #endregion
        #region Public Methodes

        /// <summary>
        /// The button must be a BackstageButton, otherwise the cast throws before the button is
        /// added; tips are switched off for every button placed in a menu group.
        /// </summary>
        public void AddButton(IBackstageButton iButton)
        {
            ((BackstageButton)iButton).ShowTips = false;
           
            AddControl(iButton);
        }

        public void AddCheckBox(IBackstageCheckBox iCheckBox)
        {
            AddControl(iCheckBox);
        }

        public void AddMenu(IBackstageMenu iMenu)
        {
            AddControl(iMenu);
        }

        public void AddToggleButton(IBackstageToggleButton iToggleButton)
        {
            AddControl(iToggleButton);
        }

        #endregion

        #region Methodes

        /// <summary>
        /// The control must derive from CustomUiElement for the Parent assignment to succeed; it is
        /// then stored under its own Id.
        /// </summary>
        private void AddControl(IBackstageControl iControl)
        {
            ((CustomUiElement)iControl).Parent = this;
            _controls.Add(iControl.Id, iControl);

        }

        #endregion
        #region IUpdatableRibbonControl

        public void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
        {
            // A fresh collection is built and swapped in at the end, so keys come from the
            // enumerator rather than from each control's Id; values that are not IBackstageControl
            // are stored as null.
            OrderedDictionary<string, IBackstageControl> lControls = new OrderedDictionary<string, IBackstageControl>();

            while (enumerator.MoveNext())
            {
                lControls.Add(enumerator.Current.Key, enumerator.Current.Value as IBackstageControl);
            }

            _controls = lControls;
        }

        #endregion

        #region IUpdatableBackstageContainer Members

        public void UpdateControls(List<IBackstageControl> backstageControls)
        {
            // This overload keys each control by its own Id and clears in place first, so a null
            // entry in the list throws NullReferenceException at lControl.Id after the old
            // contents are already gone.
            _controls.Clear();

            foreach (IBackstageControl lControl in backstageControls)
            {
                _controls.Add(lControl.Id, lControl);
            }
        }

        #endregion
    }
}
