/*
 * Builds a flat context menu with one item per applicable structure member. BuildEntries clears
 * the menu and rebuilds it from the inherited model; with no model, nothing changes. Members that
 * are not IQvStructureMember are skipped. Each item stores the member's value, in the model's
 * current presentation, as a quoted string in Tag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   internal class CnMemberMenuStrip : CnFormulaEditorContextMenuStrip
   {
      private IContainer components;

      #region constructor

      /// <summary>
      /// Standard constructor
      /// </summary>
      public CnMemberMenuStrip()
      {
         InitializeComponent();
      }
      #endregion

      protected override void BuildEntries()
      {
         if (mModel == null)
         {
            return;
         }

         Items.Clear();

         AddMembers();
      }

      private void AddMembers()
      {
         List<IInfoObjectMember> members = mModel.GetApplicableStructureMembers();

         if (members == null)
         {
            return;
         }

         // Entries are collected first and added with one AddRange call.
         List<ToolStripItem> memberEntries = new List<ToolStripItem>();

         foreach (IInfoObjectMember member in members)
         {
            // Members of any other type get no entry.
            IQvStructureMember structureMember = member as IQvStructureMember;
            if (structureMember != null)
            {
               CnToolStripMenuItem subMenu = GetMemberEntry(structureMember);
               if (subMenu != null)
               {
                  memberEntries.Add(subMenu);
               }
            }
         }

         Items.AddRange(memberEntries.ToArray());
      }

      private CnToolStripMenuItem GetMemberEntry(IQvStructureMember iMember)
      {
         if (iMember == null)
         {
            return null;
         }

         if (mModel == null)
         {
            return null;
         }

         CnToolStripMenuItem entry = new CnToolStripMenuItem();
         entry.Name = iMember.getName();
         entry.Text = iMember.getText();
         string tagValue = iMember.getValue(mModel.MemberPresentation);
         // Apostrophes inside the value are escaped before the value is wrapped in apostrophes.
         // For example, a'b becomes 'a\'b'.
         tagValue = tagValue.Replace("'", "\\'");
         entry.Tag = "'" + tagValue + "'";

         return entry;
      }



      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      #endregion
   }
}
