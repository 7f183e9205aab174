/*
 * Builds the Syncfusion edit-control language for the formula syntax and answers the editor's
 * highlighting, tooltip and intellisense queries. The constructor fills the language in a fixed
 * order: named text formats, fixed lexems (bracket, apostrophe, digits, dot), one lexem and split
 * per applicable structure member, and one lexem and split per formula operator. The FormatName of
 * every lexem must match a format added in initBaseFormats. After a successful save, RefreshSplits
 * rebuilds the member and operator splits. The context-choice methods look at the lexem left of
 * the cursor, and the lexem before a dot, to decide what to offer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Enums;
using FormulaFunctionType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   /// <summary>
   /// Adds to CnFormulaModel the editor language and the intellisense logic that work against the
   /// Syncfusion EditControl.
   /// </summary>
   internal class CnFormulaEditorModel : CnFormulaModel
   {
      /// <summary>
      /// Language configuration shared with the edit control. Lexems refer to its formats by name.
      /// </summary>
      public IConfigLanguage Language { get; set; }

      /// <summary>
      /// Default constructor.
      /// </summary>
      /// <param name="configurator">The configurator.</param>
      /// <param name="iQueryView">The i query view.</param>
      /// <param name="iStructure">The i structure.</param>
      /// <param name="iSelectedFormula">The i selected formula.</param>
      public CnFormulaEditorModel(Config configurator, IQueryView iQueryView, IQvStructure iStructure, IQvFormula iSelectedFormula)
         : base(iQueryView, iStructure, iSelectedFormula)
      {
         Language = configurator.CreateLanguageConfiguration("BicsFormulaLanguage");
         // Formats are created first because the lexems added next name them in FormatName.
         initBaseFormats();
         initBaseLexems();
         // Member text is taken from MemberPresentation at construction. RefreshSplits later
         // rebuilds only the splits, so the member lexems created here are not touched again.
         initLexemsAndSplitsForMembers();
         initOperators();
      }

      /// <summary>
      /// Depends on two values only: Language.Splits.Clear() and Language.ResetCaches().
      /// They trigger a more or less immediate reevaluation of all splits. 
      /// So it is not required to access the syncfusion language object(s) anywhere else.
      /// That is, as long as Language.ResetCaches() is called.
      /// </summary>
      public void RefreshSplits()
      {
         // Clear removes every split, including the operator splits added in initOperators. Member
         // and operator splits are both added back below.
         Language.Splits.Clear();
         foreach (IInfoObjectMember infoObjectMember in GetApplicableStructureMembers())
         {
            // Uses the current MemberPresentation, so splits follow the member texts as they are
            // now shown.
            var splitValue = infoObjectMember.getValue(MemberPresentation);
            Split infoObjectSplit = new Split(splitValue, false);
            Language.Splits.Add(infoObjectSplit);
         }
         foreach (FormulaOperator infoQvFormulaOperator in GetFormulaOperators())
         {
            Split opSplit = new Split(infoQvFormulaOperator.getShortCut(), false);
            Language.Splits.Add(opSplit);
         }
         Language.ResetCaches();
      }

      /// <summary>
      /// Saves the formula, and reloads the splits.
      /// This is necessary, because the Fx<->R/M conversion is only done if fast typing stopped since a sec or so.
      /// Use case for example: Go to calc panel, drop a member display and type "A". The calc stays F("A"), since calc panel onchange was never called. Text changed, qview did not.
      /// Now, when you alter the text (the splits are executed), the A can be changed to R(...) or M(A) only by an extra widget signal (textchanged, or onchange whatever).
      /// </summary>
      /// <param name="name">The name.</param>
      /// <param name="expression">The expression.</param>
      /// <returns></returns>
      public override bool SaveFormula(string name, string expression)
      {
         // The splits are rebuilt only after a successful save. On failure the language stays as
         // it was and false is returned.
         bool retVal = base.SaveFormula(name, expression);
         if (retVal)
         {
            RefreshSplits();
         }
         return retVal;
      }

      /// <summary>
      /// Adds the context choice and context hint for currentEditLine.
      /// </summary>
      /// <param name="formulaControl">The formula control.</param>
      /// <param name="controller">The controller.</param>
      public void AddContextChoiceItems(EditControl formulaControl, IContextChoiceController controller)
      {
         // The lexem left of the cursor. It stays null when the cursor is at column 1 or less, so
         // both members and operators are offered.
         ILexem prec = null;
         var column = formulaControl.CurrentColumn;

         if (column > 1)
         {
            prec = formulaControl.GetLine(formulaControl.CurrentLine).FindLexemByColumn(column - 1);
         }

         if (prec != null)
         {
            // A dot selects the list by the lexem before it. For example, "M." offers members,
            // "F." offers function categories plus all operators, and a function-type name
            // followed by a dot offers only that type's operators.
            if (prec.Text == ".")
            {
               var column2 = prec.Column;
               var line2 = formulaControl.GetLine(formulaControl.CurrentLine);
               // A dot at column 1 has no lexem before it, so nothing is added.
               if (column2 > 1)
               {
                  ILexem prec2 = line2.FindLexemByColumn(column2 - 1);
                  if (prec2.Text == "M")
                  {
                     addMembersToContextChoice(controller);
                  }
                  else if (prec2.Text == "F")
                  {
                     addOperatorCategoriesToContextChoice(controller);
                     addOperatorsToContextChoice(controller);
                  }
                  else
                  {
                     // The text is compared with each applicable function type's name. If none
                     // matches, the list stays empty.
                     foreach (FormulaFunctionType functionType in GetApplicableFunctionTypes())
                     {
                        if (prec2.Text == functionType.getName())
                        {
                           addOperatorsToContextChoice(controller, functionType);
                        }
                     }
                  }
               }
            }
            else if (prec.Text == "'")
            {
               // After an apostrophe, only member values are offered.
               addMembersToContextChoice(controller);
            }
            else
            {
               // Any other lexem left of the cursor gets the same full list as an empty line:
               // members first, then operators.
               addMembersToContextChoice(controller);
               addOperatorsToContextChoice(controller);
            }
         }
         else
         {
            addMembersToContextChoice(controller);
            addOperatorsToContextChoice(controller);
         }
      }

      private void addOperatorsToContextChoice(IContextChoiceController controller, FormulaFunctionType functionType)
      {
         // The type's operators are filtered again by getFunctionType, so only exact matches are
         // listed.
         foreach (FormulaOperator formulaOperator in GetFormulaOperators(functionType))
         {
            if (formulaOperator.getFunctionType() == functionType)
            {
               controller.Items.Add(formulaOperator.getShortCut(), formulaOperator.getLongDescription(getLocalizationService()), controller.Images["operator"]);
            }
         }
      }

      private void addOperatorCategoriesToContextChoice(IContextChoiceController controller)
      {
         List<FormulaFunctionType> applicableFunctionTypes = GetApplicableFunctionTypes();
         // With zero or one function type no category folders are shown. The caller still adds all
         // operators.
         if (applicableFunctionTypes.Count <= 1)
         {
            return;
         }

         foreach (FormulaFunctionType functionType in applicableFunctionTypes)
         {
            // The item text is the type name, which is the same string that AddContextChoiceItems
            // and CheckContextChoiceBeforeOpen match before a dot.
            controller.Items.Add(functionType.getName(), functionType.getText(getLocalizationService()), controller.Images["folder"]);
         }
      }

      private void addOperatorsToContextChoice(IContextChoiceController controller)
      {
         foreach (FormulaOperator formulaOperator in GetFormulaOperators())
         {
            controller.Items.Add(formulaOperator.getShortCut(), formulaOperator.getLongDescription(getLocalizationService()), controller.Images["operator"]);
         }
      }

      private void addMembersToContextChoice(IContextChoiceController controller)
      {
         foreach (IInfoObjectMember member in GetApplicableStructureMembers())
         {
            string value = member.getValue(MemberPresentation);
            // Members with a null or empty value in the current presentation are left out of the
            // list.
            if (!string.IsNullOrEmpty(value))
            {
               controller.Items.Add(value, member.getName(), controller.Images["member"]);
            }
         }
      }

      /// <summary>
      /// The lexem's format name selects the tooltip. An operator gets its short description, a
      /// known member gets its name, and anything else gets an empty string.
      /// </summary>
      public string TooltipFor(ILexem lexem)
      {
         if (lexem.Config.FormatName == "Operator")
         {
            return getFormulaOperator(lexem.Text).getShortDescription(getLocalizationService());
         }
         if (lexem.Config.FormatName == "Member")
         {
            var member = getStructureMember(lexem.Text);
            if (member != null)
            {
               return member.getName();
            }
         }
         return string.Empty;
      }

      public bool ContextPromptAvailable(ILexem lexem)
      {
         FormulaOperator formulaOperator = getFormulaOperator(lexem.Text);
         // Only operators with a bracket presentation have a parameter prompt.
         return formulaOperator != null && formulaOperator.hasBracketPresentation();
      }

      /// <summary>
      /// Adds the context prompts.
      /// </summary>
      /// <param name="lexem">The lexem.</param>
      /// <param name="e">The event argument.</param>
      public void AddContextPrompts(ILexem lexem, ContextPromptUpdateEventArgs e)
      {
         // The list is cleared first, so a lexem that is not such an operator shows no prompt at
         // all.
         e.List.Clear();
         if (ContextPromptAvailable(lexem))
         {
            var formulaOperator = getFormulaOperator(lexem.Text);
            if (formulaOperator != null)
            {
               string syntax = formulaOperator.getSyntax(getLocalizationService());
               e.AddPrompt(syntax, formulaOperator.getLongDescription(getLocalizationService()));
            }
         }
      }

      /// <summary>
      /// Registers six named formats. The names are referenced by the FormatName of the lexems
      /// created later.
      /// </summary>
      private void initBaseFormats()
      {
         ISnippetFormat number = Language.Add("Number");
         number.Font = new Font("Courier New", 10, FontStyle.Bold);
         number.FontColor = Color.Green;

         ISnippetFormat op = Language.Add("Operator");
         op.Font = new Font("Courier New", 10);
         op.FontColor = Color.DarkCyan;

         ISnippetFormat member = Language.Add("Member");
         member.Font = new Font("Courier New", 10, FontStyle.Bold | FontStyle.Italic);
         member.FontColor = Color.RoyalBlue;

         ISnippetFormat ctx = Language.Add("ContextHelper");
         ctx.Font = new Font("Courier New", 10, FontStyle.Bold | FontStyle.Italic);
         ctx.FontColor = Color.Gray;

         ISnippetFormat bracket = Language.Add("Bracket");
         bracket.Font = new Font("Courier New", 12, FontStyle.Bold);
         bracket.FontColor = Color.Gray;

         ISnippetFormat apos = Language.Add("Apos");
         apos.Font = new Font("Courier New", 12, FontStyle.Bold);
         apos.FontColor = Color.DarkBlue;
      }

      private void initBaseLexems()
      {
         // lexem highlighting
         ConfigLexem braceBegin = new ConfigLexem("(", ")", FormatType.ForeColor, true);
         // Both ends are plain text, not patterns. DropContextPrompt on "(" opens the parameter
         // prompt, which AddContextPrompts fills.
         braceBegin.IsBeginRegex = false;
         braceBegin.IsEndRegex = false;
         braceBegin.DropContextChoiceList = false;
         braceBegin.DropContextPrompt = true;
         braceBegin.FormatName = "Bracket";

         ConfigLexem singleApos = new ConfigLexem("'", "", FormatType.ForeColor, false);
         singleApos.IsBeginRegex = false;
         singleApos.IsEndRegex = false;
         // Typing an apostrophe opens the choice list, and AddContextChoiceItems then offers
         // members.
         singleApos.DropContextChoiceList = true;
         singleApos.FormatName = "Apos";

         ConfigLexem number = new ConfigLexem("[0-9]+", "", FormatType.ForeColor, false);
         // Only the begin is a pattern: one or more digits.
         number.IsBeginRegex = true;
         number.IsEndRegex = false;
         number.FormatName = "Number";

         ConfigLexem contextHelper = new ConfigLexem(".", "", FormatType.ForeColor, false);
         contextHelper.IsBeginRegex = false;
         contextHelper.IsEndRegex = false;
         // A dot opens the choice list. CheckContextChoiceBeforeOpen can still cancel it.
         contextHelper.DropContextChoiceList = true;
         contextHelper.FormatName = "ContextHelper";

         Language.Lexems.Add(braceBegin);
         Language.Lexems.Add(singleApos);
         Language.Lexems.Add(number);
         Language.Lexems.Add(contextHelper);
      }

      private void initLexemsAndSplitsForMembers()
      {
         foreach (IInfoObjectMember infoObjectMember in GetApplicableStructureMembers())
         {
            // The lexem and the split use the same member string, so a typed member value is
            // highlighted and treated as one token.
            ConfigLexem lexemMember = new ConfigLexem(infoObjectMember.getValue(MemberPresentation), "", FormatType.ForeColor, false);
            lexemMember.IsEndRegex = false;
            lexemMember.FormatName = "Member";
            Language.Lexems.Add(lexemMember);

            Split infoObjectSplit = new Split(infoObjectMember.getValue(MemberPresentation), false);
            Language.Splits.Add(infoObjectSplit);
         }
      }

      private void initOperators()
      {
         foreach (FormulaOperator infoQvFormulaOperator in GetFormulaOperators())
         {
            // lexem highlighting
            ConfigLexem lexemOp = new ConfigLexem(infoQvFormulaOperator.getShortCut(), "", FormatType.ForeColor, true);
            lexemOp.IsEndRegex = false;
            lexemOp.FormatName = "Operator";
            Language.Lexems.Add(lexemOp);

            Split opSplit = new Split(infoQvFormulaOperator.getShortCut(), false);
            Language.Splits.Add(opSplit);
         }
      }
      /// <summary>
      /// Decides if the intellisense list opens depending on the given context.
      /// </summary>
      /// <param name="formulaControl">The formula control.</param>
      /// <param name="controller">The controller.</param>
      /// <param name="cancelEventArgs">The cancel event arguments.</param>
      public void CheckContextChoiceBeforeOpen(EditControl formulaControl, IContextChoiceController controller, System.ComponentModel.CancelEventArgs cancelEventArgs)
      {
         // With a null controller, Cancel keeps whatever value it arrived with.
         if (controller != null)
         {
            cancelEventArgs.Cancel = false;
            IRenderedLexem dropText = controller.Dropper;

            // Only a dot can cancel the list. Any other dropper always opens it.
            if (dropText != null && ((ILexem)dropText).Text == ".")
            {
               var column2 = ((ILexem)dropText).Column;
               var line2 = formulaControl.GetLine(formulaControl.CurrentLine);
               if (column2 > 1)
               {
                  ILexem prec2 = line2.FindLexemByColumn(column2 - 1);
                  // The list stays open only after M, F or a known function-type name. For
                  // example, "x." is cancelled.
                  if (prec2.Text != "M" && prec2.Text != "F" && !(getFormulaFunctionType(prec2.Text) != null))
                  {
                     cancelEventArgs.Cancel = true;
                     return;
                  }
               }
               else
               {
                  // A dot at column 1 has nothing before it, so the list is cancelled.
                  cancelEventArgs.Cancel = true;
               }
            }
         }
      }
   }
}
