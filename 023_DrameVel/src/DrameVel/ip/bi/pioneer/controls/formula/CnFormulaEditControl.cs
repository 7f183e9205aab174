/*
 * Hosts a formula editor built on the Syncfusion EditControl that hands language rules,
 * context-choice items, prompts, tooltips and validation to a CnFormulaEditorModel created in
 * Initialize. Initialize must run before editing, because every event handler uses that model. A
 * DispatcherTimer restarts on each line change and pauses while the context-choice list is open;
 * when it ticks it validates the text through the model and then with extra member checks. It
 * raises the validation event with the result, underlines error lexems with a red wave and tints
 * the background. After a completion list closes, an item picked after a "." has its "M." or "F."
 * prefix removed from the text.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Configuration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;
using Syncfusion.Drawing;
using Syncfusion.IO;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Configuration;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using ILexem = Syncfusion.Windows.Forms.Edit.Interfaces.ILexem;
using UpdateTooltipEventArgs = Syncfusion.Windows.Forms.Edit.UpdateTooltipEventArgs;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    /// <summary>
    /// Extension of Syncfusion.Windows.Forms.Edit.EditControl
    /// </summary>
    internal class CnFormulaEditControl : EditControl
    {
        private CnFormulaEditorModel mFormulaEditorModel;
        /// <summary>
        /// Holds the text of a context-choice item inserted after a "." lexem; ReplaceShortCuts
        /// reads it when the list closes and clears it once a prefix has been replaced.
        /// </summary>
        private string mInsertedContextChoiceItem;
        /// <summary>
        /// Lexem saved by FormulaControlContextPromptBeforeOpen and handed to the model when the
        /// prompt actually opens.
        /// </summary>
        private ILexem mContextPromptLexem = null;
        /// <summary>
        /// Set while ReplaceShortCuts rewrites Text, so the resulting line changes do not restart
        /// the validation countdown.
        /// </summary>
        private bool mDuringTextReplacement;
        private DispatcherTimer mValidationTimer;
        /// <summary>
        /// Text of the last timer validation; a tick with unchanged text does nothing.
        /// </summary>
        private String mLastValidatedText = "";
        /// <summary>
        /// Red bold wave format registered once in Initialize and reused by HighlightErrorPositions
        /// for every error underline.
        /// </summary>
        private ISnippetFormat mWaveLineFormat;

        /// <summary>
        /// Configures a single-pane, word-wrapped editor with no line numbers, splitters, outlining
        /// or horizontal scroller, and a 300 by 150 context-choice popup.
        /// </summary>
        public CnFormulaEditControl()
        {
            AutoCompleteSingleLexem = true;
            MarkLineWrapping = false;
            SaveOnClose = false;
            ShowColumnGuides = false;
            ShowHorizontalScroller = false;
            ShowHorizontalSplitters = false;
            ShowLineNumbers = false;
            ShowOutliningCollapsers = false;
            ShowOutliningTooltip = false;
            ShowVerticalSplitters = false;
            WordWrap = true;

            ContextChoiceSize = new System.Drawing.Size(300, 150);
            DefaultNewLineStyle = NewLineStyle.Control;
        }

        public string FormulaString
        {
            // Newlines come back in Control style, matching DefaultNewLineStyle set in the
            // constructor; this string is what gets validated and compared.
            get { return GetTextWithNewLineStyle(NewLineStyle.Control); }
        }

        /// <summary>
        /// The order matters: the model must exist before its Language is applied, handlers are
        /// wired before the formula text is loaded, and the timer is created only after that text
        /// is set.
        /// </summary>
        public void Initialize(IQueryView iBicsQueryView, IQvStructure iStructure, IQvFormula iSelectedFormula)
        {
            mFormulaEditorModel = new CnFormulaEditorModel(Configurator, iBicsQueryView, iStructure, iSelectedFormula);
            ApplyConfiguration(mFormulaEditorModel.Language);

            // Clears the language caches after the model's configuration has been applied.
            Language.ResetCaches();

            ContextChoiceBeforeOpen += new CancelEventHandler(FormulaControlOnContextChoiceBeforeOpen);
            ContextChoiceOpen += new ContextChoiceEventHandler(contextChoiceOpen);
            ContextChoiceClose += new ContextChoiceCloseEventHandler(OnContextChoiceClose);
            ContextChoiceSelectedTextInsert += new ContextChoiceTextInsertEventHandler(contextChoiceTextInsert);
            ContextPromptOpen += new ContextPromptUpdateEventHandler(FormulaControlContextPromptOpen);
            ContextPromptBeforeOpen += new CancelEventHandler(FormulaControlContextPromptBeforeOpen);
            UpdateContextToolTip += new UpdateTooltipEventHandler(updateContextToolTip);
            LineChanged += new TextChangedEventHandler(FormulaControlOnLineChanged);

            initContextChoiceIcons();

            if (iSelectedFormula != null && iSelectedFormula.hasInputString())
            {
              // Only a formula that has an input string preloads the editor; otherwise the editor
              // keeps its current text.
              Text = iSelectedFormula.getInputString();
            }
            // timer for expression validation
            this.mValidationTimer = new DispatcherTimer();

            FormulaEditorConfiguration formulaEditorConfiguration = new FormulaEditorConfiguration();
            // The interval is read in whole seconds; for example, a value of 3 makes a validation
            // run three seconds after the last line change.
            int validationInterval = (int)formulaEditorConfiguration.FormulaExpressionValidationInterval.Value;
            // With a value of 0 or less the interval is left unset, and startValidationTimer never
            // starts the timer, so automatic validation is off.
            if(validationInterval>0)
            {
                this.mValidationTimer.Interval = TimeSpan.FromSeconds(validationInterval);
            }
            this.mValidationTimer.Tick += new EventHandler(this.TimedValidation );
            
            this.startValidationTimer();

            // Registered last, so any tick that underlines errors happens after this format
            // exists.
            mWaveLineFormat = RegisterUnderlineFormat(Color.Red, UnderlineStyle.Wave, UnderlineWeight.Bold);
        }

        /// <summary>
        /// start the validation timer, unless the ineterval is set to 0 which means no automatic validation
        /// </summary>
        private void startValidationTimer()
        {
            // A fresh configuration is read on every call, so the same interval check as in
            // Initialize decides whether the timer runs.
            FormulaEditorConfiguration formulaEditorConfiguration = new FormulaEditorConfiguration();
            if( (int)formulaEditorConfiguration.FormulaExpressionValidationInterval.Value>0)
            {
                this.mValidationTimer.Start();
            }
        }

        /// <summary>
        /// Event handler for the timer tick, perform a validation in regular intervals
        /// </summary>
        private void TimedValidation(object sender, EventArgs e)
        {
            // avoid repeated validation of the same expression
            if(this.mLastValidatedText != this.FormulaString)
            { 
              // Recorded before validating, so an expression that failed is not validated again
              // until the text changes.
              this.mLastValidatedText = this.FormulaString;

              // Stays false for empty text, so the event is still raised and the background turns
              // SeaShell.
              bool result = false;
              ValidationEventArgs validationEventArgs = new ValidationEventArgs();

              if(!String.IsNullOrEmpty(this.FormulaString) )
              {
                MessageEnumeration bicsMessages = this.mFormulaEditorModel.ValidateFormulaExpression(this.FormulaString, out result);
                validationEventArgs.BicsMessages = bicsMessages;
                // The member checks run only after the model accepts the expression; a rejected
                // expression gets underlines instead of further messages.
                if(result)
                {
                  List<string> furtherMessages;
                  result = this.validateSyntaxIndependentAspects(this.FormulaString, out furtherMessages);
                  validationEventArgs.FurtherMessages = furtherMessages;
                }
                else
                {
                  // Converts the message enumeration into an array so each message can be mapped
                  // to a lexem and underlined.
                  this.HighlightErrorPositions(bicsMessages.toArray(new IMessage[bicsMessages.size()]));
                }
              }

              validationEventArgs.ValidationResult = result;
              this.mValidationChangedEvent(this, validationEventArgs);
              // White marks a valid expression and SeaShell an invalid or empty one; any line
              // change sets it back to White.
              BackgroundColor = result ? new BrushInfo(Color.White) : new BrushInfo(Color.SeaShell);
            }
        }

        /// <summary>
        /// validate the operators 'Relation to Dynamic Calculation' and 'Reverse Sign',
        /// which cannot be validated by BICS core
        /// </summary>
        /// <param name="formulaString">expression to validate</param>
        /// <param name="messages">in oput param to communicate messages to caller function</param>
        /// <returns>returns true or false</returns>
        public bool validateSyntaxIndependentAspects(string formulaString, out List<string> messages)
        {
          messages = new List<string>();
          // Without a model there is nothing to check against, so the expression counts as invalid
          // and the message list stays empty.
          if (mFormulaEditorModel == null) {
            return false;
          }

          List<IQvStructureMember> usedMembers;
          usedMembers = mFormulaEditorModel.GetUsedCharacteristicMembersAfterValidation(formulaString);
          // A null list from the model is treated as a failure, while an empty list below is
          // treated as success.
          if (usedMembers == null) {
            return false;
          }
          if (usedMembers.Count == 0) {
            //no member selected -> existing session variables or constant values
            return true;
          }

          //Create message for each used member as id may point to the same member!
          List<IQvStructureMember> dynamicCalcMembers = mFormulaEditorModel.ContainsMembersWithDynamicCalculations(usedMembers);
          // One message per entry, and each message ends with three spaces.
          foreach(IQvStructureMember dynamicCalcMember in dynamicCalcMembers) {
            string message = CoLanguageOptions.GetLocalizedText("msg.CalcEditor.DynCalc", "{0} is a dynamic calculation. The calculation must not contain elements with a dynamic calculation.", new object[] { dynamicCalcMember.getText() });
            messages.Add(message + "   ");
          }

          // Any dynamic-calculation member makes the expression invalid, and the reverse-sign
          // check below is skipped.
          if (dynamicCalcMembers.Count > 0) {
            // there are some members with relation to dynamic calculation -> error
            return false;
          }

          // Reverse-sign members only add messages; the method still returns true.
          List<IQvStructureMember> reverseSignMembers = mFormulaEditorModel.GetMembersWithReverseSign(usedMembers);
          foreach (IQvStructureMember reverseSignMember in reverseSignMembers)
          {
            string message = CoLanguageOptions.GetLocalizedText("msg.CalcEditor.ReverseSign", "{0} was defined with reverse sign. The reverse sign has to be considered in the definition of the calculation.", new object[] { reverseSignMember.getText() });
            messages.Add(message + "   ");
         }
         // reverse sign is no error, only show the message
         return true;
        }

        /// <summary>
        /// Registers the three images under the keys "member", "operator" and "folder", which
        /// context-choice items can refer to by name.
        /// </summary>
        private void initContextChoiceIcons()
        {
            Image member = CoSharedImageList.GetImage(CoSharedImageList.DataSourceEnum.Dimensions, CoSharedImageList.ImageSizesEnum.Image16x16);
            Image folder = CoSharedImageList.GetImage(CoSharedImageList.DataSourceEnum.Folder, CoSharedImageList.ImageSizesEnum.Image16x16);
            Image @operator = CoSharedImageList.GetImage(CoSharedImageList.RibbonEnum.Calculations, CoSharedImageList.ImageSizesEnum.Image16x16);

            ContextChoiceController.AddImage("member", member);
            ContextChoiceController.AddImage("operator", @operator);
            ContextChoiceController.AddImage("folder", folder);
        }

        /// <summary>
        /// Restarts the validation that contextChoiceOpen stopped, then removes any "M." or "F."
        /// prefix left by the chosen item.
        /// </summary>
        private void OnContextChoiceClose(IContextChoiceController controller, DialogResult dialogresult)
        {
            if (mValidationTimer != null)
            {
                startValidationTimer();
            }
            ReplaceShortCuts();
        }

        private void FormulaControlOnContextChoiceBeforeOpen(object sender, CancelEventArgs cancelEventArgs)
        {
            // The model decides whether the list may open and sets the cancel flag itself.
            mFormulaEditorModel.CheckContextChoiceBeforeOpen(this, sender as IContextChoiceController, cancelEventArgs);
        }

        /// <summary>
        /// Determine where to insert the characterContextMemberChoice/NCSIDContextMemberChoice context prompt window.
        /// This is done by looking for the first left parenthesis from right to left in current line lexems.
        /// </summary>
        /// <returns>The char index to the insert the context choice window</returns>
        private int GetContextPromptCharIndex(ILexemLine line)
        {
            // The result is a lexem index, not a character column, and stays -1 when the line has
            // no "(".
            int charIndex = -1;
            //Loop lexems to find "("
            for (int i = 0; i < line.LineLexems.Count; i++)
            {
                ILexem lexem = (line.LineLexems[i] as ILexem);
                // The loop runs to the end of the line, so the index kept is that of the last "(",
                // for example 3 in a line whose lexems are A ( B ( C.
                if (lexem.Text == "(")
                {
                    //Found this lexem, keep
                    charIndex = i;
                }
             }
            return charIndex;
        }

        private void FormulaControlOnLineChanged(object sender, EventArgs eventArgs)
        {
            // Any edit clears the old error underlines and the error tint, since they may no
            // longer match the text.
            removeErrorUnderlines();
            BackgroundColor = new BrushInfo(Color.White);

            if (!mDuringTextReplacement)
            {
                // This null check is needed because Initialize wires this handler and assigns Text
                // before it creates the timer.
                if(mValidationTimer!=null)
                {
                    // Stopping and starting restarts the countdown, so validation runs only once
                    // typing has paused for a full interval.
                    this.mValidationTimer.Stop();
                    this.startValidationTimer();
                }
            }
        }

        private void ReplaceShortCuts()
        {
            if (!String.IsNullOrEmpty(mInsertedContextChoiceItem))
            {
                // Each replacement below assigns Text, which raises line changes; the flag keeps
                // those from restarting the timer.
                mDuringTextReplacement = true;
                //replace F. and M. shortcuts
                if (mFormulaEditorModel.MemberExists(mInsertedContextChoiceItem))
                {
                    // The member name is matched inside single quotes; for example, Revenue turns
                    // "M.'Revenue'" into "'Revenue'". Replace changes every occurrence in the
                    // whole text, not only the one just inserted.
                    string memberName = "'" + mInsertedContextChoiceItem + "'";
                    if (Text.Contains("M." + memberName))
                    {
                        Text = Text.Replace("M."+memberName, memberName);
                        mInsertedContextChoiceItem = null;
                    }
                }
                else if (mFormulaEditorModel.OperatorExists(mInsertedContextChoiceItem))
                {
                    // An operator is first matched in the form "F." followed by its name.
                    if (Text.Contains("F." + mInsertedContextChoiceItem))
                    {
                        Text = Text.Replace("F." + mInsertedContextChoiceItem, mInsertedContextChoiceItem);
                        mInsertedContextChoiceItem = null;
                    }

                    QvFormula.FormulaFunctionType functionType = mFormulaEditorModel.getFunctionTypeOfOperator(mInsertedContextChoiceItem);
                    if (functionType != null) 
                    { 
                      // Then the form with its function type's name between "F." and the operator
                      // is tried, built as "F.", type name, ".", operator name.
                      string key = "F." + functionType.getName() + "." + mInsertedContextChoiceItem;
                      if (Text.Contains(key))
                      {
                        Text = Text.Replace(key, mInsertedContextChoiceItem);
                        mInsertedContextChoiceItem = null;
                      }
                    }
                }
                // When nothing matched, the item stays recorded and is tried again after the next
                // list closes.
                mDuringTextReplacement = false;
            }
        }

        private void FormulaControlContextPromptOpen(object sender, ContextPromptUpdateEventArgs e)
        {
            // Passes the lexem chosen in FormulaControlContextPromptBeforeOpen so the model can
            // add the prompt entries for it.
            mFormulaEditorModel.AddContextPrompts(mContextPromptLexem, e);
        }

        private void FormulaControlContextPromptBeforeOpen(object sender, CancelEventArgs e)
        {
            ILexemLine line = GetLine(CurrentLine);
            ILexem previousLexem;
            // The prompt is only considered when the line has a "(" lexem at index 1 or later; a
            // "(" found only at index 0, or no "(" at all, cancels it.
            if (GetContextPromptCharIndex(line) > 0)
            {
                // Takes the lexem two columns left of the caret; for example, with the caret at
                // column 10 the lexem at column 8 is used.
                previousLexem = CurrentLexem(2);
                if (previousLexem != null && mFormulaEditorModel.ContextPromptAvailable(previousLexem))
                {
                    mContextPromptLexem = previousLexem;
                    e.Cancel = false;
                    return;
                }
                e.Cancel = true;

            }
            else
            {
                e.Cancel = true;

            }
        }
        #region Highlighting

        /// <summary>
        /// Removes all squiggly red error underlines (the red squiggles seen in expressions with errors).
        /// </summary>
        private void removeErrorUnderlines()
        {
            //Determine where to start
            int lineCnt = PhysicalLineCount;
            // Lines are numbered from 1, and empty lines are skipped because there is no span to
            // clear.
            for (int i = 1; i <= lineCnt; i++)
            {
                int lineLength = GetLine(i).LineLength;
                if (lineLength >= 1)
                {
                    RemoveUnderline(new System.Drawing.Point(1, i), new System.Drawing.Point(lineLength, i));
                }
            }
        }

        #endregion

        private void updateContextToolTip(object sender, UpdateTooltipEventArgs e)
        {
            // A tooltip already filled in by someone else is left as it is.
            if (e.Text == string.Empty)
            {
                // Turns the mouse point into a text position, with Y as the line number and X as
                // the column used to find the lexem.
                System.Drawing.Point p = PointToVirtualPosition(new System.Drawing.Point(e.X, e.Y));
                if (p.Y > 0)
                {
                    ILexemLine lexemLine = GetLine(p.Y);
                    if (lexemLine != null)
                    {
                        ILexem lexem = lexemLine.FindLexemByColumn(p.X);
                        if (lexem != null)
                        {
                            e.Text = mFormulaEditorModel.TooltipFor(lexem);
                        }
                    }
                }
            }

        }

        private void contextChoiceOpen(IContextChoiceController controller)
        {
            // Pausing keeps validation from running while the user is still choosing;
            // OnContextChoiceClose restarts it.
            if( this.mValidationTimer != null)
            {
                this.mValidationTimer.Stop();
            }
            mFormulaEditorModel.AddContextChoiceItems(this, controller);
        }

       
        private void contextChoiceTextInsert(IContextChoiceController sender, ContextChoiceTextInsertEventArgs args)
        {
            // Only items chosen after a "." lexem are remembered for the prefix removal in
            // ReplaceShortCuts.
            if (sender.Dropper != null && ((ILexem)sender.Dropper).Text == ".")
            {
                // The raw item text is kept, before the quote escaping applied below.
                mInsertedContextChoiceItem = args.InsertText;
            }

            if (mFormulaEditorModel.MemberExists(args.InsertText))
            {
                // Single quotes inside a member name are escaped with a backslash, because the
                // inserted name is itself wrapped in single quotes.
                args.InsertText = args.InsertText.Replace("'", "\\'");
                IList lexems = GetLine(CurrentLine).LineLexems;

                if (lexems.Count > 1)
                {
                    //Normal case (2 lexems preceeding the currently entered position)
                    ILexem previousLexem = CurrentLexem(1);
                    // An opening quote is added only if neither the lexem one column left of the
                    // caret nor the one two columns left is already a quote.
                    if (previousLexem != null && previousLexem.Text != "'")
                    {
                        previousLexem = CurrentLexem(2);
                        if (previousLexem != null && previousLexem.Text != "'")
                        {
                            // For example, Revenue typed after "a + " becomes "'Revenue' " once
                            // the closing quote and space are added below.
                            args.InsertText = "'" + args.InsertText;
                        }
                    }
                }
                else if (lexems.Count == 1)
                {
                    //Fringe case 1 lexem preceeding the currently entered position (only in annotations) e.g ~(6''.[0CUST_DOM...)
                    if ((lexems[0] as ILexem).Text != "'")
                    {
                        args.InsertText = "'" + args.InsertText;
                    }

                }
                else
                {
                    //Even more fringe case - no lexems at all ... (only in atn)
                    args.InsertText = "'" + args.InsertText;
                }
                // Closes the quote and adds a space so typing can continue after the member.
                args.InsertText = args.InsertText + "' ";
            }
            else if (mFormulaEditorModel.OperatorExists(args.InsertText))
            {
                FormulaOperator formulaOperator = mFormulaEditorModel.getFormulaOperator(args.InsertText);
                // Operators without a bracket form get a trailing space; bracketed ones are
                // inserted as they are.
                if (! formulaOperator.hasBracketPresentation())
                {
                    args.InsertText = args.InsertText + " ";
                }
            }


        }
        #region Editor interface API
        public bool SaveFormula(String name, String expression)
        {
            // Delegates to the model and returns its result; this needs Initialize to have run.
            return mFormulaEditorModel.SaveFormula(name, expression);
        }
        public void InsertText(String iText)
        {
          // Inserts at the caret's current line and column.
          InsertText(this.CurrentLine, this.CurrentColumn , iText);
        }
        #endregion
        /// <summary>
        /// Returns the lexem iShift columns left of the caret, or null when there is no current
        /// line or the shifted column is below 1; for example, with the caret at column 2 and a
        /// shift of 2 the column is 0, so the result is null.
        /// </summary>
        private ILexem CurrentLexem(int iShift = 0)
        {
            int currentLine = CurrentLine;
            if (currentLine > 0)
            {
                var line = GetLine(currentLine);
                if (line != null)
                {
                    int currentColumn = CurrentColumn;
                    if (currentColumn > 0)
                    {
                        int column = currentColumn - iShift;
                        if (column > 0)
                        {
                            return line.FindLexemByColumn(column);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The timer is stopped and detached before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Stopping and unhooking the tick handler keeps TimedValidation from running on a
            // control that is being disposed.
            if (this.mValidationTimer != null)
            {
                this.mValidationTimer.Stop();
                this.mValidationTimer.Tick -= new EventHandler(this.TimedValidation);
            }
            base.Dispose(disposing);
        }

        public void registerValidationEventHandler(EventHandler<ValidationEventArgs> iValidationChanged)
        {
            // The handler is added through its Invoke method, because the event's delegate type is
            // ValidationChangedHandler rather than EventHandler.
            this.mValidationChangedEvent += iValidationChanged.Invoke;
        }

        internal void SerializeTraceContent(XmlElement iXmlElement, XmlDocument iXmlDocument)
        {
            // A missing element or document adds nothing to the trace.
            if (iXmlElement == null)
                return;
            if (iXmlDocument == null)
                return;
            SerializeAttributes(iXmlElement, iXmlDocument);
        }

        private void SerializeAttributes(XmlElement iXmlElement, XmlDocument iXmlDocument)
        {
            if (iXmlElement == null)
                return;
            if (iXmlDocument == null)
                return;


            XmlAttribute att = iXmlDocument.CreateAttribute("visible");
            // Written as the bool's string form, "True" or "False".
            att.Value = Visible.ToString();
            iXmlElement.Attributes.Append(att);

            att = iXmlDocument.CreateAttribute("enabled");
            att.Value = Enabled.ToString();
            iXmlElement.Attributes.Append(att);
        }

        #region HighlightingWithExternalError
        /// <summary>
        /// Highlight the characteristic and operator expression
        /// having a error within the expression 
        /// in syncfusions expression builder textbox
        /// </summary>
        /// <param name="iMessagesEnum">Error messages which show up </param>
        public void HighlightErrorPositions(IEnumerable<IMessage> iMessagesEnum)
        {
            // Each message is mapped by the model to a column (X) and line (Y) in the text.
            foreach (IMessage message in iMessagesEnum)
            {
                Point errorPosition = mFormulaEditorModel.GetErrorPosition(message);
                // A message at -1,-1, on a line that does not exist, or at a column with no lexem
                // ends the whole loop, so messages after it are not underlined.
                if(errorPosition.X == -1 && errorPosition.Y == -1)
                {
                    //no error position found
                    return;
                }
                //determine physical and logical error positions
                ILexemLine lexemLine = GetLine(errorPosition.Y);
                if (lexemLine == null)
                {
                    return;
                }
                ILexem lexem = lexemLine.FindLexemByColumn(errorPosition.X);
                if (lexem == null)
                {
                    return;
                }
               
                int lexemLength = lexem.Length;
                // The underline covers the whole lexem that holds the error column, from its start
                // column to its start column plus its length.
                int startRow = lexem.Column;
                //Replace spans for first error expression onto the syncfusion control
                SetUnderline(new System.Drawing.Point(startRow, errorPosition.Y), new System.Drawing.Point(startRow + lexemLength, errorPosition.Y), mWaveLineFormat);
            }
        }
        #endregion HighlightingWithExternalError

        #region events
        /// <summary>
        /// Raised on every timer validation that sees changed text; handlers are added through
        /// registerValidationEventHandler.
        /// </summary>
        private event ValidationChangedHandler mValidationChangedEvent;
        #endregion
    }

}
