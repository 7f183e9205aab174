/*
 * Holds the controls of one backstage tab column and renders them inside an element named by
 * ColumnName, which the first-column subclass overrides. Groups and task groups are stored by Id
 * in one OrderedDictionary. Controls and GetControls return copies, UpdateControls replaces the
 * contents, and GetXML writes each child's own XML, or nothing when the column is empty.
 */
using System.Text;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DrameVel.Cof.Framework.Utils.Collections;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    public class BackstageTabSecondColumn : IBackstageTabSecondColumn, IBackstageContainer, IUpdatableBackstageContainer
    {
        /// <summary>
        /// The reference is readonly, so UpdateControls must clear and refill this collection
        /// rather than swap in a new one.
        /// </summary>
        private readonly OrderedDictionary<string, IBackstageControl> _controls;
        /// <summary>
        /// Subclass constructors set this; GetXML uses it as both the opening and the closing tag
        /// name.
        /// </summary>
        protected string ColumnName = "secondColumn";

        #region IBackstageContainer Members

        public IReadOnlyDictionary<string, IBackstageControl> Controls
        {
            get
            {
                Dictionary<string, IBackstageControl> dict = new Dictionary<string, IBackstageControl>(_controls.Count);
                foreach (KeyValuePair<string, IBackstageControl> cell in _controls)
                {
                    dict.Add(cell.Key, cell.Value);
                }
                return new ReadOnlyDictionary<string, IBackstageControl>(dict);
            }
        }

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

        public BackstageTabSecondColumn()
        {
            _controls = new OrderedDictionary<string, IBackstageControl>();
        }

        #region IBackstageTabSecondColumn Members

        /// <summary>
        /// The group must also implement IBackstageControl, otherwise the cast throws
        /// InvalidCastException. It is stored under its Id and gets no Parent, unlike controls
        /// added to a menu group.
        /// </summary>
        public void AddGroup(IBackstageGroup iGroup)
        {
            _controls.Add(iGroup.Id, (IBackstageControl)iGroup);
        }

        public void AddTaskGroup(IBackstageTaskGroup iTaskGroup)
        {
            _controls.Add(iTaskGroup.Id, (IBackstageControl)iTaskGroup);
        }
        #endregion

        public string GetXML()
        {
            // An empty column returns an empty string, so BackstageTab can append it without
            // producing an empty element.
            if (_controls == null || _controls.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append("<" + ColumnName + ">");
            foreach (KeyValuePair<string, IBackstageControl> lCell in _controls)
            {
                // Each child must derive from CustomUiElement or the cast throws; null values are
                // skipped.
                CustomUiElement lElement = (CustomUiElement)lCell.Value;
                if (lElement == null)
                {
                    continue;
                }
                sb.Append(lElement.GetXML());
            }
            sb.Append("</" + ColumnName + ">");

            return sb.ToString();
        }

        #region IUpdatableBackstageContainer Members

        public void UpdateControls(List<IBackstageControl> backstageControls)
        {
            // The collection is cleared before refilling, so a null entry in the list throws at
            // lControl.Id after the old contents are already gone.
            _controls.Clear();

            foreach (IBackstageControl lControl in backstageControls)
            {
                _controls.Add(lControl.Id, lControl);
            }
        }

        #endregion
    }
}
