namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
    using System.Collections.Generic;
    using System.Text;
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using System;

    /// <summary>
    /// This is a class design to capture and restore a Query view status such like selections, hierarchy, etc.
    /// </summary>
    internal class CrQueryViewStateCapture
    {
        private readonly CrQueryView _queryView;

        /// <summary>
        /// Null until CaptureState runs; ToString and RestoreState treat null as "nothing
        /// captured".
        /// </summary>
        internal Dictionary<string, string> _selectionStates;
        private List<string> _characteristicsOnRowsAxis;
        private List<string> _characteristicsOnColumnsAxis;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrQueryViewStateCapture"/> class.
        /// </summary>
        /// <param name="queryView">Query view to capture state from.</param>
        public CrQueryViewStateCapture(CrQueryView queryView)
        {
            this._queryView = queryView;
        }

        /// <summary>
        /// Captures the current state of the results of the the query view
        /// </summary>
        public void CaptureState()
        {
            var qryView = this._queryView.QueryView;

            this._selectionStates = this.CaptureSelectionStates(qryView);
            this._characteristicsOnRowsAxis = this.CaptureCharacteristicsOnAxis(qryView, Axis.ROWS);
            this._characteristicsOnColumnsAxis = this.CaptureCharacteristicsOnAxis(qryView, Axis.COLUMNS);
        }

        /// <summary>
        /// Restores the  result capture state.
        /// </summary>
        public void RestoreState()
        {
            var qryView = this._queryView.QueryView;

            // Selections are restored before axes; each restore step skips when CaptureState was
            // never called.
            this.RestoreSelectionStates(qryView, this._selectionStates);
            this.RestoreCharacteristicsOnAxis(qryView, Axis.ROWS, this._characteristicsOnRowsAxis);
            this.RestoreCharacteristicsOnAxis(qryView, Axis.COLUMNS, this._characteristicsOnColumnsAxis);
        }

        #region Miscellaneous

        /// <summary>
        /// Renders the query view selections as string.
        /// </summary>
        /// <returns>Selection as a string.</returns>
        public override string ToString()
        {
            var text = new StringBuilder();

            if (this._selectionStates != null)
            {
                bool first = true;
                foreach (var state in this._selectionStates)
                {
                    var characteristicValue = state.Value;
                    // Characteristics with an empty selection are left out of the text, though
                    // they stay in the captured state.
                    if (string.IsNullOrWhiteSpace(characteristicValue))
                    {
                        continue;
                    }

                    if (!first)
                    {
                        text.Append(" | ");
                    }
                    else
                    {
                        first = false;
                    }

                    text.Append(state.Key);
                    text.Append("=");
                    text.Append(characteristicValue);
                }
            }
            else
            {
                text.Append("No state captured");
            }

            return text.ToString();
        }

        /// <summary>
        /// Extracts the selection states to a dictionary where the key is the name of the characteristic
        /// and value the selection state.
        /// </summary>
        /// <param name="queryView">Query view to extract states from.</param>
        /// <returns>The selection states.</returns>
        private Dictionary<string, string> CaptureSelectionStates(IQueryView queryView)
        {
            Dictionary<string, string> selectionStates = new Dictionary<string, string>();

            var characteristics = queryView.getCharacteristicsExt();
            for (int i = 0; i < characteristics.size(); i++)
            {
                var characteristic = (IQvCharacteristic)characteristics.get(i);
                if (characteristic.supportsSelectionState())
                {
                    // Only characteristics that support a selection state are captured, stored as
                    // their input string keyed by name.
                    var selectionState = (characteristic).getSelectionState().getInputString();

                    var name = characteristic.getName();
                    selectionStates[name] = selectionState;
                }
            }

            return selectionStates;
        }

        /// <summary>
        /// Restores the selections back to the query view.
        /// </summary>
        /// <param name="queryView">Query view to capture state from.</param>
        /// <param name="selectionStates">Characteristics name and selections states.</param>
        private void RestoreSelectionStates(IQueryView queryView, Dictionary<string, string> selectionStates)
        {
            if (selectionStates == null)
            {
                return;
            }

            foreach (var keyValuePair in selectionStates)
            {
                var characteristicName = keyValuePair.Key;
                var characteristicSelectionString = keyValuePair.Value;
                IQvCharacteristic characteristic = queryView.getCharacteristic(characteristicName);
                if (characteristic == null)
                {
                    continue;
                }

                // The current selection is compared so that setInputString runs only when it would
                // actually change something.
                var viewStateSelection = (characteristic).getSelectionState().getInputString();

                if (string.IsNullOrEmpty(characteristicSelectionString))
                {
                    // An empty captured selection means no restriction, so the selection is
                    // cleared instead of set from an empty string.
                    characteristic.getSelectionState().clear();
                }
                else if (!characteristicSelectionString.Equals(viewStateSelection))
                {
                    characteristic.getSelectionState().setInputString(characteristicSelectionString);
                }
            }
        }

        /// <summary>
        /// Extracts the characteristics based on an axis and saves the name.
        /// </summary>
        /// <param name="queryView">Query view to extract states from.</param>
        /// <param name="axis">The axis.</param>
        /// <returns>List of characteristic names.</returns>
        private List<string> CaptureCharacteristicsOnAxis(IQueryView queryView, Axis axis)
        {
            List<string> characteristics = new List<string>();

            var iterator = queryView.getAxis(axis).getCharacteristics().iterator();
            while (iterator.hasNext())
            {
                IQvCharacteristic characteristic = iterator.next() as IQvCharacteristic;
                if (characteristic != null)
                {
                    characteristics.Add(characteristic.getName());
                }
            }

            return characteristics;
        }

        /// <summary>
        /// Restores the characteristics back onto a given axis.
        /// </summary>
        /// <param name="queryView">Query view to capture state from.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="characteristics">List of names of characteristics.</param>
        private void RestoreCharacteristicsOnAxis(IQueryView queryView, Axis axis, List<string> characteristics)
        {
            if (characteristics == null)
            {
                return;
            }

            var axisCharacteristics = queryView.getAxis(axis).getCharacteristics();
            // The axis is rebuilt from scratch in the captured order, and names that no longer
            // resolve are dropped.
            axisCharacteristics.clear();

            foreach (var characteristic in characteristics)
            {
                IQvCharacteristic queryViewCharacteristic = queryView.getCharacteristic(characteristic);
                if (queryViewCharacteristic != null)
                {
                    axisCharacteristics.add(queryViewCharacteristic);
                }
            }
        }
        #endregion
    }
}
