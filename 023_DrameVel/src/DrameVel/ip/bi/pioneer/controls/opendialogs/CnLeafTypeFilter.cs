/*
 * Shows one row of radio buttons in a WinForms control, one for each leaf object type the browsing
 * model supports, plus an "All" button when more than one type is supported. Render rebuilds the
 * row only when it is handed a different browsing model. It preselects the button that matches the
 * per-system-type setting: the stored value, or the default value when the static UseDefault flag
 * is set. A click updates _currentSelection and writes the setting while holding a lock on the
 * shared ConfigurationMappers, then raises SelectionChanged after a short await.
 * GetSelectedLeafTypes returns all supported types until a click has narrowed the selection.
 */
using BiControls.Configuration;
using BiControls.OpenDialogs.Helpers;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    public class CnLeafTypeFilter : UserControl
    {
        /// <summary>
        /// Receives a one-element array when a single type is picked, or the whole supported-types
        /// array when "All" is picked.
        /// </summary>
        public delegate void SelectionChangedHandler(OsNodeTypeLeaf[] selectedNodeTypes);

        public event SelectionChangedHandler SelectionChanged;

        /// <summary>
        /// Stays null until a click or GetSelectedLeafTypes fills it; Render does not reset it when
        /// the browsing model changes.
        /// </summary>
        private OsNodeTypeLeaf[] _currentSelection;
        private IBrowsingModel _browsingModel;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _filterPanel;

        /// <summary>
        /// Labels are resolved once, when the class is initialised; a type missing from this map
        /// falls back to its getName() text in GetLeafText.
        /// </summary>
        private static readonly IDictionary<OsNodeTypeLeaf, string> LeafTypeTextMap =
            new Dictionary<OsNodeTypeLeaf, string>
                {
                    { OsNodeTypeLeaf.INFOPROVIDER, CoLanguageOptions.GetLocalizedText("lbl.OpenDs.InfoProvider", "InfoProvider") },
                    { OsNodeTypeLeaf.QUERY, CoLanguageOptions.GetLocalizedText("lbl.OpenDs.Query", "Query") },
                    { OsNodeTypeLeaf.QUERY_VIEW_3X, CoLanguageOptions.GetLocalizedText("lbl.OpenDs.QueryView", "Query View") },
                    { OsNodeTypeLeaf.HANA_CUBE, CoLanguageOptions.GetLocalizedText("lbl.OpenDs.Cube", "Cube") },
                    { OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW,  CoLanguageOptions.GetLocalizedText("lbl.OpenDs.AttributeView", "Attribute View") },
                    { OsNodeTypeLeaf.HANA_DIMENSION_VIEW,  CoLanguageOptions.GetLocalizedText("lbl.OpenDs.DimensionView", "Dimension View") }
                };

        /// <summary>
        /// A type missing from this map gets a button with no image.
        /// </summary>
        private static readonly IDictionary<OsNodeTypeLeaf, Image> LeafTypeImageMap = new Dictionary<OsNodeTypeLeaf, Image>
        {
            {OsNodeTypeLeaf.QUERY, GetImage16x16(CoSharedImageList.DataSourceEnum.Folder)},
            {OsNodeTypeLeaf.QUERY_VIEW_3X, GetImage16x16(CoSharedImageList.DataSourceEnum.Query)},
            {OsNodeTypeLeaf.INFOPROVIDER, GetImage16x16(CoSharedImageList.DataSourceEnum.Cube)},
            {OsNodeTypeLeaf.HANA_CUBE, GetImage16x16(CoSharedImageList.DataSourceEnum.Folder)},
            {OsNodeTypeLeaf.HANA_DIMENSION_VIEW, GetImage16x16(CoSharedImageList.DataSourceEnum.Dimensions)},
            {OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW, GetImage16x16(CoSharedImageList.DataSourceEnum.Attribute_view)}
        };

        /// <summary>
        /// Running left offset: each button created takes it as its Left and then advances it by
        /// its own width, across every Render call on this instance.
        /// </summary>
        private int _oldLeft = 5;

        /// <summary>
        /// Read once per process: UseDefault is true when the remember option is off, so buttons
        /// are then preselected from the setting's DefaultValue instead of its stored Value.
        /// </summary>
        static CnLeafTypeFilter()
        {
            UseDefault = !BiControls.Configuration.OpenDialogConfiguration.Instance.RememberSearchObjectType.Value;
        }

        /// <summary>
        /// Shared by all instances to map a system type to its setting, and also used as the lock
        /// object in FilterRadioButton_Click.
        /// </summary>
        internal static BiControls.OpenDialogs.Helpers.ConfigurationMapper ConfigurationMappers
        {
            get;
        } = new BiControls.OpenDialogs.Helpers.ConfigurationMapper();

        /// <summary>
        /// The designer height of the panel (38), kept so that Render can restore it after
        /// collapsing the panel to 0.
        /// </summary>
        private readonly int _panelHeight;

        public CnLeafTypeFilter()
        {
            InitializeComponent();
            _panelHeight = _filterPanel.Height;
        }

        /// <summary>
        /// A null leafType builds the "All" button, which has a null Tag. Width is the measured
        /// text plus 60 px for the radio glyph and image; for example, text measuring 40 px gives a
        /// 100 px button.
        /// </summary>
        private RadioButton GetControlForLeafType(OsNodeTypeLeaf leafType)
        {
            var control = new RadioButton
            {
                Tag = leafType,
                Text = GetLeafText(leafType),
                Image = GetLeafImage(leafType),
                TextImageRelation = TextImageRelation.ImageBeforeText
            };

            control.Width = TextRenderer.MeasureText(control.Text, control.Font).Width + 60;
            control.Left = _oldLeft;
            _oldLeft += control.Width;

            control.Click += FilterRadioButton_Click;
            control.KeyDown += RadioButton_KeyDown;

            return control;
        }

        /// <summary>
        /// Re-raises the key on this control so that handlers attached to the filter also receive
        /// keys pressed while a button has focus.
        /// </summary>
        private void RadioButton_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// A null type stands for the "All" button.
        /// </summary>
        private static string GetLeafText(OsNodeTypeLeaf leafType)
        {
            if (leafType == null)
            {
                return CoLanguageOptions.GetLocalizedText("lbl.OpenDs.AllObjectTypes", "All");
            }
            string text;
            if (!LeafTypeTextMap.TryGetValue(leafType, out text))
                return leafType.getName();
            return text;
        }

        /// <summary>
        /// Returns null for the "All" button and for any type without a mapped image.
        /// </summary>
        private static Image GetLeafImage(OsNodeTypeLeaf leafType)
        {
            if (leafType == null)
            {
                return null;
            }
            Image image;
            if (!LeafTypeImageMap.TryGetValue(leafType, out image))
                return null;
            return image;
        }

        private static Image GetImage16x16(CoSharedImageList.DataSourceEnum imageId)
        {
            return CoSharedImageList.GetImage(imageId, CoSharedImageList.ImageSizesEnum.Image16x16);
        }

        /// <summary>
        /// Makes no null checks; IsSelectedLeafType checks SystemInfo before any call that reaches
        /// this method.
        /// </summary>
        internal static ITypedSetting<BiControls.Configuration.SearchObjectType> GetConfiguration(IBrowsingModel browsingModel)
        {
            var systemInfo = browsingModel.SystemInfo;
            var systemType = systemInfo.SystemType;
            return ConfigurationMappers.MapSystemType(systemType);
        }

        /// <summary>
        /// Compares against the setting's current Value; a null type matches only when the stored
        /// value is All.
        /// </summary>
        internal static bool IsCurrentLeafType(IBrowsingModel browsingModel, OsNodeTypeLeaf nodeType)
        {
            var configuration = GetConfiguration(browsingModel);
            if (nodeType == null)
            {
                return BiControls.Configuration.SearchObjectType.All == configuration.Value;
            }
            return LeafTypeMapper.MapOsNodeType(nodeType) == configuration.Value;
        }

        /// <summary>
        /// Same test as IsCurrentLeafType, but against the setting's DefaultValue.
        /// </summary>
        internal static bool IsDefaultLeafType(IBrowsingModel browsingModel, OsNodeTypeLeaf nodeType)
        {
            var configuration = GetConfiguration(browsingModel);
            if (nodeType == null)
            {
                return BiControls.Configuration.SearchObjectType.All == configuration.DefaultValue;
            }
            return LeafTypeMapper.MapOsNodeType(nodeType) == configuration.DefaultValue;
        }

        /// <summary>
        /// With no model or no SystemInfo this returns false, so no button is preselected.
        /// </summary>
        internal static bool IsSelectedLeafType(IBrowsingModel browsingModel, OsNodeTypeLeaf nodeType)
        {
            if (browsingModel?.SystemInfo != null)
                return UseDefault ? IsDefaultLeafType(browsingModel, nodeType) : IsCurrentLeafType(browsingModel, nodeType);
            return false;
        }

        private static readonly bool UseDefault;

        /// <summary>
        /// Returns the height the panel now takes. Passing the same model again returns the current
        /// height without a rebuild. A null model, or one without leaf-type filtering, collapses
        /// the panel to 0.
        /// </summary>
        public int Render(IBrowsingModel browsingModel)
        {
            if (browsingModel == _browsingModel)
                return _filterPanel.Height;
            _browsingModel = browsingModel;
            if (_browsingModel == null || !_browsingModel.SupportsLeafTypeFilter())
            {
                _filterPanel.Height = 0;
                return 0;
            }
            // The old buttons and column styles are removed before the rebuild, so that each
            // Render starts at column 0.
            _filterPanel.Controls.Clear();
            _filterPanel.ColumnStyles.Clear();
            _filterPanel.Height = _panelHeight;
            var supportedLeafTypes = _browsingModel.GetSupportedLeafTypes();
            var count = 0;
            // With 3 supported types there are 4 columns ("All" plus 3); with 1 type there is a
            // single column and no "All" button.
            var count2 = supportedLeafTypes.Length > 1 ? supportedLeafTypes.Length + 1 : supportedLeafTypes.Length;
            _filterPanel.ColumnCount = count2;
            if (supportedLeafTypes.Length > 1)
            {
                var controlForLeafType = GetControlForLeafType(null);
                _filterPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                _filterPanel.Controls.Add(controlForLeafType, count, 0);
                // The "All" button is checked against the null type, which matches the All setting
                // value.
                if (IsSelectedLeafType(_browsingModel, null))
                    controlForLeafType.Select();
                count++;
            }
            foreach (var leafType in supportedLeafTypes)
            {
                var controlForLeafType2 = GetControlForLeafType(leafType);
                _filterPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                _filterPanel.Controls.Add(controlForLeafType2, count, 0);
                if (IsSelectedLeafType(_browsingModel, leafType))
                    controlForLeafType2.Select();
                count++;
            }
            return _filterPanel.Height;
        }

        /// <summary>
        /// Requires Render to have been called with a non-null model. The first call caches the
        /// full supported-types array as the selection.
        /// </summary>
        public OsNodeTypeLeaf[] GetSelectedLeafTypes()
        {
            var currentSelection = _currentSelection;
            if (currentSelection != null)
                return currentSelection;
            _currentSelection = _browsingModel.GetSupportedLeafTypes();
            return _currentSelection;
        }

        /// <summary>
        /// Handles clicks on every button, including "All". The "All" button's Tag is null, so the
        /// pattern test below fails for it and the else branch selects every supported type.
        /// </summary>
        private async void FilterRadioButton_Click(object sender, EventArgs e)
        {
            if (!(sender is RadioButton radioButton))
            {
                return;
            }
            // The busy overlay stays up until SelectionChanged listeners have returned.
            using (BusyOverlay.Show(this))
            {
                // Locking the shared static mapper keeps setting writes from several filter
                // instances from interleaving.
                lock (ConfigurationMappers)
                {
                    var setting = ConfigurationMappers.MapSystemType(_browsingModel.SystemInfo.SystemType);
                    if (radioButton.Tag is OsNodeTypeLeaf nodeType)
                    {
                        _currentSelection = new[] { nodeType };
                        setting.Value = LeafTypeMapper.MapOsNodeType(nodeType);
                    }
                    else
                    {
                        _currentSelection = _browsingModel.GetSupportedLeafTypes();
                        setting.Value = BiControls.Configuration.SearchObjectType.All;
                    }
                }
                // After the short delay, SelectionChanged runs back on the UI thread.
                await Task.Delay(2);
                // Listeners receive the same array object that is held in _currentSelection.
                SelectionChanged?.Invoke(_currentSelection);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-row table that adds columns as it grows, anchored to the bottom, left
        /// and right inside a padded control.
        /// </summary>
        private void InitializeComponent()
        {
            this._filterPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _filterPanel
            // 
            this._filterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._filterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._filterPanel.BackColor = System.Drawing.SystemColors.Window;
            this._filterPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._filterPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this._filterPanel.Location = new System.Drawing.Point(0, 8);
            this._filterPanel.Name = "_filterPanel";
            this._filterPanel.RowCount = 1;
            this._filterPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._filterPanel.Size = new System.Drawing.Size(571, 38);
            this._filterPanel.TabIndex = 1;
            // 
            // CnLeafTypeFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._filterPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CnLeafTypeFilter";
            this.Padding = new System.Windows.Forms.Padding(5, 10, 2, 2);
            this.Size = new System.Drawing.Size(579, 46);
            this.ResumeLayout(false);

        }
    }
}
