/*
 * Context menu with two checkable paste options, appending pasted values to the selection and
 * pasting them as excluded values, whose state lives in a view model. Each item's Checked property
 * is bound to a view model property. Clicking an item sets Checked to the inverse of the view
 * model value, and the binding writes that value back. The two public read-only properties expose
 * the view model state to callers.
 */
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using BiControls.Selector;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public class SelectorPasteOptionsMenuStrip : CnContextMenuStrip
    {
        /// <summary>
        /// Holds the option state. It is created before InitializeComponent, because the bindings
        /// built there refer to it.
        /// </summary>
        private readonly SelectorPasteOptionsViewModel _viewModel;
        private CnToolStripMenuItem _appendPastedValuesPasteMenuItem;
        private CnToolStripMenuItem _pasteAsExcludedValuesMenuItem;

        public SelectorPasteOptionsMenuStrip(IContainer iContainer) : base (iContainer)
        {
            _viewModel = new SelectorPasteOptionsViewModel();
            InitializeComponent();
        }

        public bool AppendPastedValues => _viewModel.AppendPastedValues;

        public bool PasteAsExcludedValues => _viewModel.PasteAsExcludedValues;
        
        private void InitializeComponent()
        {
            BuildMenuItems();
            RefreshMenuItems();
        }

        private void BuildMenuItems()
        {
            Items.Clear();

            // Append Pasted Values
            _appendPastedValuesPasteMenuItem = new CnToolStripMenuItem();
            _appendPastedValuesPasteMenuItem.Name = "appendPastedValuesasteMenuStripItem";
            _appendPastedValuesPasteMenuItem.Text = CoLanguageOptions.GetLocalizedText(
                "mni.selector.AppendPastedValues",
                "Append Pasted Values to Selection"
            );
            _appendPastedValuesPasteMenuItem.Click += AppendPastedValuesPasteMenuItemClick;
            _appendPastedValuesPasteMenuItem.Enabled = true;
            // The binding uses formatting and OnPropertyChanged updates, so every change to
            // Checked is written into the view model at once rather than on validation.
            _appendPastedValuesPasteMenuItem.DataBindings.Add(new Binding("Checked", _viewModel, 
                                             nameof(SelectorPasteOptionsViewModel.AppendPastedValues), 
                                             true, DataSourceUpdateMode.OnPropertyChanged));

            // Exclude Pasted Values
            _pasteAsExcludedValuesMenuItem = new CnToolStripMenuItem();
            _pasteAsExcludedValuesMenuItem.Name = "ExcludeValuesMenuStripItem";
            _pasteAsExcludedValuesMenuItem.Text = CoLanguageOptions.GetLocalizedText(
                "mni.selector.PasteAsExcluded",
                "Paste as Excluded Values"
            );
            _pasteAsExcludedValuesMenuItem.Click += PasteAsExcludedValuesMenuItemClick;
            _pasteAsExcludedValuesMenuItem.Enabled = true;
            _pasteAsExcludedValuesMenuItem.DataBindings.Add(new Binding("Checked", _viewModel,
                                             nameof(SelectorPasteOptionsViewModel.PasteAsExcludedValues),
                                             true, DataSourceUpdateMode.OnPropertyChanged));

            Items.AddRange(new ToolStripItem[] { _appendPastedValuesPasteMenuItem, _pasteAsExcludedValuesMenuItem });
            ImageScalingSize = new System.Drawing.Size(16, 16);
        }

        /// <summary>
        /// Copies the view model values onto the check marks. It can be called again after the view
        /// model changes.
        /// </summary>
        public void RefreshMenuItems()
        {
            _appendPastedValuesPasteMenuItem.Checked = AppendPastedValues;
            _pasteAsExcludedValuesMenuItem.Checked = PasteAsExcludedValues;
        }

        /// <summary>
        /// The toggle is computed from the view model, not from the item's own Checked state, and
        /// the binding then stores the new value back.
        /// </summary>
        private void PasteAsExcludedValuesMenuItemClick(object sender, EventArgs e)
        {
            _pasteAsExcludedValuesMenuItem.Checked = !_viewModel.PasteAsExcludedValues;
        }

        private void AppendPastedValuesPasteMenuItemClick(object sender, EventArgs e)
        {
            _appendPastedValuesPasteMenuItem.Checked = !_viewModel.AppendPastedValues;
        }
    }
}
