/*
 * A WinForms navigation-pane tree control that shows the members of one query view structure as a
 * flat list of nodes. Setting the QvStructure property stores the structure and also passes it to
 * the base control as its display object and empty drop target. The DisplayHeader and DisplayTree
 * overrides then render the header and tree from the stored structure. A drop is refused if any
 * dragged item does not wrap a CrQvCharacteristicMember; otherwise the base class decides the
 * effect.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using java.util;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Tree control that lists the members of a query view structure.
    /// </summary>
    public class CnQvStructureTreeControl : CnTreeControl
    {
        private IQvStructure mQvStructure = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The QvStructure
        /// </summary>
        public IQvStructure QvStructure
        {
            get
            {
                return mQvStructure;
            }

            set
            {
                mQvStructure = value;
                // The same value goes into both base-control fields, so they always match the
                // stored structure; assigning null clears all three.
                pDisplayObject = value;
                pEmptyDragDropTarget = value;
            }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public CnQvStructureTreeControl()
        {
            InitializeComponent();

            // DisplayTree adds every member itself in one pass, so on-demand loading and
            // asynchronous value fetching are switched off in the base.
            pLoadOnDemand = false;
            pFetchValuesAsync = false;
        }

        /// <summary>
        /// Display header info
        /// </summary>
        protected override void DisplayHeader()
        {
            base.DisplayHeader();

            // The header starts as the localized label text, with "Measures" as the fallback, and
            // is replaced by the structure's text only when that text is non-empty; a null
            // structure or an empty name keeps the localized header.
            HeaderText = CoLanguageOptions.GetLocalizedText(pLabelHeaderText.TextKey, "Measures");

            if (mQvStructure != null)
            {
                string name = mQvStructure.getText();

                if (!string.IsNullOrEmpty(name))
                {
                    HeaderText = name;
                }
            }
        }

        /// <summary>
        /// Display tree
        /// </summary>
        protected override void DisplayTree()
        {
            List members = null;
            Iterator i = null;
            IQvStructureMember member = null;
            TreeNodeAdv node = null;

            // The nodes are cleared even when no structure is set, which leaves an empty tree; a
            // null member list or a null iterator also ends with no nodes.
            this.SuspendLayout();
            pTree.Nodes.Clear();

            if (mQvStructure != null)
            {
                members = CrQvCharacteristic.GetMembersFilteredSorted(mQvStructure);

                if (members != null)
                {
                    i = members.iterator();
                    
                    if (i != null)
                    {
                        // The presentation is fetched once per fill and reused to build each
                        // member's display text.
                        CrPresentation presentation = CrBicsTextHelper.GetResultSetPresentation(mQvStructure);

                        while (i.hasNext())
                        {
                            member = (IQvStructureMember)i.next();

                            node = new TreeNodeAdv();
                            node.Text = CrBicsTextHelper.GetResultSetText(presentation, member);
                            // Each node keeps its member object in Tag alongside the text shown.
                            node.Tag = member;
                            pTree.Nodes.Add(node);
                        }
                    }
                }
            }

            // Passing false resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Override CalculateDragDropEffects to calculate the effects of dragging a list of items onto a given structure
        /// Any invalid item in iPasteInfo.SourceContext.Views rejects the drop
        ///  Invalid item: not core CrQvCharacteristicMember
        /// </summary>
        /// <param name="iPasteInfo">a paste info structure that represents the dragged items and target structure</param>
        /// <returns>drag drop effects that can be performed on the dragged items onto the target structure</returns>
        protected override DragDropEffects CalculateDragDropEffects(CoPasteInfo iPasteInfo)
        {
            DragDropEffects result = DragDropEffects.None;

            // The flag is never reset, so one non-member item rejects the whole drop. For example,
            // if three items are dragged and the second is not a CrQvCharacteristicMember, the
            // result is None.
            bool isListContainsInValidItem = false;

            if ((iPasteInfo != null) && (iPasteInfo.SourceContext != null) && (iPasteInfo.SourceContext.Views != null))
            {
                foreach (ICoSelectable selectable in iPasteInfo.SourceContext.Views)
                {
                    if (!(selectable.ModelObject is CrQvCharacteristicMember))
                    {
                        isListContainsInValidItem = true;
                    }

                }
            }

            // A null paste info, source context or view list leaves the flag false, so the base
            // class decides the effect in those cases.
            if (!isListContainsInValidItem)
            {
                result = base.CalculateDragDropEffects(iPasteInfo);
            }

            return result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit dispose; the base Dispose
            // runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
            this.pPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTree
            // 
            this.pTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.HelpTextControl.Name = "helpText";
            this.pTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.pTree.HelpTextControl.TabIndex = 0;
            this.pTree.HelpTextControl.Text = "help text";
            this.pTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.pTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.ToolTipControl.Name = "toolTip";
            this.pTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.pTree.ToolTipControl.TabIndex = 1;
            this.pTree.ToolTipControl.Text = "toolTip";
            // 
            // pLabelHeaderText
            // 
            this.pLabelHeaderText.Text = "Measures";
            this.pLabelHeaderText.TextKey = "lbl.Measures";
            // 
            // pLabelHeaderIcon
            // 
            this.pLabelHeaderIcon.ImageListKey = "NavigationPane.Measures";
            // 
            // CnQvStructureTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.HeaderText = "Measures";
            this.Name = "CnQvStructureTreeControl";
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
            this.pPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
