/*
 * A WinForms control that lets the user pick one date for a selector characteristic and writes it
 * into that characteristic's component list as its only member. Assigning Characteristic loads the
 * calendar from the first single-member component already in the list. If the list is empty, it
 * sets the current date and commits it. SelectDate does every commit: it clears the list and adds
 * either the loaded member for the chosen day or a new literal member holding the formatted date.
 * Space, Enter, UpdateSelection and double clicks route through it or the form's accept button.
 * The double-click path relies on the position stored by MouseDown.
 */
#region [Using Directives]

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using java.util;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using DrameVel.Cof.Core.Localisation;

#endregion

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// Represents a data picker for date members
    /// </summary>
    public class CnSelectorDatePicker : UserControl, ICnCommandEnabledControl
    {
        #region Properties

        #region mCharacteristic

        /// <summary>
        /// the corresponding characteristic
        /// </summary>
        private ICrSelectorCharacteristic mCharacteristic = null;

        #endregion mCharacteristic

        #endregion Properties

        #region (De)Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CnSelectorDatePicker()
        {
            this.InitializeComponent();
            // This must come after InitializeComponent, which sets the picker's Culture to the
            // invariant culture; assigned in the other order, the designer value would win.
            this.mDatePicker.Culture = DrameVel.Cof.Core.Localisation.Locale.CurrentThreadCulture;
            // The inner grid is reached as Controls[0] only once the picker has loaded, so the
            // keyboard wiring is deferred to the Load event.
            this.mDatePicker.Load += this.mDatePicker_Load;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCharacteristic">CRSelector Characteristic</param>
        public CnSelectorDatePicker(CrSelectorCharacteristic iCharacteristic)
            : this()
        {
            // Only the field is set here; unlike the Characteristic setter, this neither refreshes
            // the calendar nor passes the characteristic to the attribute menu strip.
            this.mCharacteristic = iCharacteristic;
            if (this.mCharacteristic != null)
            {
                // This clears the same flag that the Characteristic setter clears after
                // refreshing.
                this.mCharacteristic.EmptySelection = false;
            }
        }

        #endregion (De)Constructor

        #region Event Handling
        # region mDatepicker_Load()
        /// <summary>
        /// Binding events for datepicker controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mDatePicker_Load(object sender, EventArgs e)
        {
            ((this.mDatePicker.Controls[0] as Syncfusion.Windows.Forms.Grid.GridControl)).WantTabKey = false;

            (this.mDatePicker.Controls[0] as Syncfusion.Windows.Forms.Grid.GridControl).KeyDown += CnSelectorDatePicker_KeyDown;
        }
        # endregion
        # region CnSelectorDatePicker_KeyDown()
        /// <summary>
        /// If selected key is enter, then will click on default button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CnSelectorDatePicker_KeyDown(object sender, KeyEventArgs e)
        {
            // The two checks are independent. Space only commits the calendar value to the
            // component list, while Enter commits it and then submits the parent form through its
            // accept button.
            if (e.KeyCode == Keys.Space)
            {
                this.SelectDate();
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectDate();
                ParentForm.AcceptButton.PerformClick();
            }
        }
        # endregion
        # region Characteristic()
        /// <summary>
        /// Set the characteristic and refresh the control
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                // Assigning null only clears the field. The attribute menu strip keeps whatever
                // characteristic it was given before, and the calendar is left as it is.
                return this.mCharacteristic;
            }
            set
            {
                this.mCharacteristic = value;
                if (this.mCharacteristic != null)
                {
                    // The menu strip gets the characteristic before RefreshSelection runs.
                    // RefreshSelection may call SelectDate, which clears and refills the component
                    // list.
                    this.mNameCaptionAttributeMenuStrip.Characteristic = this.mCharacteristic;

                    this.RefreshSelection();

                    this.mCharacteristic.EmptySelection = false;
                }
            }
        }
        # endregion
        # region RefreshSelection()
        /// <summary>
        /// Refreshs the displayed date from the characteristic if it has members.
        /// </summary>
        private void RefreshSelection()
        {
            // no selector present yet
            if (this.mCharacteristic == null)
            {
                return;
            }

            // The flag is fixed to false, so a non-empty component list always leads to
            // RefeshSelectionWithPreselectionNotUsingBookedValues.
            bool useBookedValues = false;

            // there are selectable members
            if (this.mCharacteristic.ComponentListEmpty == false)
                this.RefreshSelectionWithPreselection(useBookedValues);
            else
                // use current date and set calendar
                this.RefreshSelectionInitially();
        }
        # endregion

        /// <summary>
        /// Setting of current Date.
        /// </summary>
        private void RefreshSelectionInitially()
        {
            if (this.mCharacteristic == null)
            {
                return;
            }

            // The member list is checked even though only the current date is used, so with no
            // loaded members nothing is shown or committed.
            System.Collections.Generic.List<ICrSelectorMember> memberList = this.mCharacteristic.GetMemberList();

            if (memberList == null || memberList.Count == 0)
            {
                return;
            }

            // A new java.util.Date holds the current moment. SelectDate later drops the time part
            // through Value.Date.
            Date currentDate = new Date();

            this.mDatePicker.Value = currentDate.ToDateTime();
            
            // This commits the current date to the component list, so a fresh selector starts with
            // that date selected.
            this.SelectDate();
        }

        # region refresh selection with preselection
        /// <summary>
        /// Refreshes the calendar selection from the bookings made previously.
        /// </summary>
        /// <param name="iUseBookedValues">indicates whether to use current or booked values</param>
        private void RefreshSelectionWithPreselection(bool iUseBookedValues)
        {
            if (iUseBookedValues)
            {
                this.RefreshSelectionWithPreselectionUsingBookedValues();
            }
            else
            {
                this.RefeshSelectionWithPreselectionNotUsingBookedValues();
            }
        }

        /// <summary>
        /// Refreshes the current selection from the current component list
        /// </summary>
        private void RefeshSelectionWithPreselectionNotUsingBookedValues()
        {
            if (this.mCharacteristic == null)
            {
                return;
            }

            // Only the first component is read, and only when it selects a single member; ranges,
            // multi-member components or unparsable dates leave the calendar as it was.
            IComponentList componentList = this.mCharacteristic.ComponentList;

            if (componentList == null)
            {
                return;
            }

            List components = componentList.getComponents();

            if (components == null || components.size() == 0)
            {
                return;
            }

            // The list is a java.util.List, so its items come back untyped and are cast; a
            // non-IComponent item ends the refresh.
            IComponent firstComponent = components.get(0) as IComponent;

            if (firstComponent == null)
            {
                return;
            }

            if (firstComponent.isSingleMemberSelection() == false)
            {
                return;
            }

            IInfoObjectMember firstComponentMember = firstComponent.getSingleMember();

            if (firstComponentMember == null)
            {
                return;
            }

            DateTime? firstComponentMemberDate = this.GetDateFromMember(firstComponentMember);

            if (firstComponentMemberDate == null)
            {
                return;
            }

            // The calendar Value and the highlighted selection are set here. The filter is
            // left untouched.
            this.mDatePicker.Value = firstComponentMemberDate.Value;
            this.mDatePicker.SelectedDates = new DateTime[] { firstComponentMemberDate.Value };
        }

        /// <summary>
        /// Refreshes the calendar selection from the booked members
        /// </summary>
        private void RefreshSelectionWithPreselectionUsingBookedValues()
        {
            if (this.mCharacteristic == null)
            {
                return;
            }

            // Members without a characteristic member or a parsable date are skipped. Checked ones
            // are highlighted, and the calendar value comes from the first member with a date,
            // checked or not.
            System.Collections.Generic.List<ICrSelectorMember> memberList = this.mCharacteristic.GetMemberList();

            if (memberList == null || memberList.Count == 0)
            {
                return;
            }

            DateTime defaultDate = DateTime.Today;
            System.Collections.Generic.List<DateTime> selectedDates = new System.Collections.Generic.List<DateTime>();

            bool firstMember = true;

            foreach (ICrSelectorMember crMember in memberList)
            {
                if (crMember.Member == null)
                {
                    continue;
                }

                if (crMember.Member.CharacteristicMember == null)
                {
                    continue;
                }

                DateTime? memberDate = this.GetDateFromMember(crMember.Member.CharacteristicMember);

                if (memberDate == null)
                {
                    continue;
                }

                if (crMember.CheckState == CrSelectorCheckState.Checked)
                {
                    selectedDates.Add(memberDate.Value);
                }

                // For example, with member A unchecked and member B checked, Value becomes A's
                // date and SelectedDates holds B's date. SelectDate then commits Value, which is
                // A's date.
                if (firstMember)
                {
                    defaultDate = memberDate.Value;

                    firstMember = false;
                }
            }

            // If no member is checked, the calendar and the component list stay unchanged, even
            // when some dates were parsed.
            if (selectedDates.Count == 0)
            {
                return;
            }

            this.mDatePicker.Value = defaultDate;
            this.mDatePicker.SelectedDates = selectedDates.ToArray();

            // SelectDate commits only mDatePicker.Value, not the whole SelectedDates array, so at
            // most one date ends up in the component list.
            this.SelectDate();
        }

        #endregion

        # region mDatePicker_DoubleClick()

        /// <summary>
        /// Performs the accept button if there was a double click on a date element.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void mDatePicker_DoubleClick(object sender, EventArgs e)
        {
            // get the bounds of the calendar element
            int calendarElementTop = this.mDatePicker.Top + this.mDatePicker.HeaderHeight;
            // The rectangle uses the picker's Left and Top, so it is in this control's
            // coordinates. Its vertical span leaves out HeaderHeight at the top and BottomHeight
            // at the bottom.
            int calendarElementLeft = this.mDatePicker.Left;
            // With the designer layout at Top 30, and if HeaderHeight and BottomHeight were both
            // 20, this gives a rectangle at (0, 50) sized 299 by 208.
            int calendarElementHeight = this.mDatePicker.Height - (this.mDatePicker.BottomHeight + this.mDatePicker.HeaderHeight);
            int calendarElementWidth = this.mDatePicker.Width;

            // create a rectangle from the coordinates above - this determines the calendar element area
            Rectangle calendarElementRectangle = new Rectangle(calendarElementLeft, calendarElementTop, calendarElementWidth, calendarElementHeight);

            // check if the calendar element area contains the position of the last click
            if (calendarElementRectangle.Contains(this.mLastClickLocation))
            {
                // execute accept button on parent form
                this.ParentForm.AcceptButton.PerformClick();
            }
        }

        # endregion

        # region GetDateFromMember()

        /// <summary>
        /// Parses a date from the passed member
        /// <para>If parsing of the text representation fails, we use the date representation of the member </para>
        /// <para>to call the ToDateTime conversion.</para>
        /// </summary>
        /// <param name="member">IInfoObjectMember member</param>
        /// <returns>System.DateTime value representing the member's date</returns>
        private DateTime? GetDateFromMember(IInfoObjectMember member)
        {
            // The mask comes from the application's PROPERTY_DATE_FORMAT_MASK property, not from
            // GetDateFormat, so parsing and SelectDate's formatting can use different masks.
            if (member == null)
            {
                return null;
            }

            MemberType memberType = member.getType();

            string dateFormat = ((IService)CnSession.Instance.ActiveApplication.BicsApplication).getProperties().getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);

            DateTime? result = null;

            // if the member type is a literal member then we try to parse the text displayed
            if (MemberType.LITERAL_MEMBER.Equals(memberType))
            {
                try
                {
                    // ParseExact needs the text to match the mask exactly; for example, a
                    // two-digit year fails against a yyyy mask. Any failure, including a null text
                    // or mask, is caught below.
                    result = DateTime.ParseExact(member.getText(), dateFormat, DrameVel.Cof.Core.Localisation.Locale.CurrentThreadCulture);
                }
                catch (Exception ex)
                {
                    // A literal member has no date fallback, so a text that does not parse is
                    // logged and treated as no date.
                    CoLogger.Write("Couldn't parse DateTime out of LiteralMember \"" + member.getText() + "\". Expected format is \"" + dateFormat + "\"", ex);

                    // not a valid date
                    return null;
                }
                
                return result;
            }

            // Non-literal members are parsed from their selection input string first.
            try
            {
                // try to parse the date from the input string for selection
                result = DateTime.ParseExact(member.getInputStringForSelection(), dateFormat, DrameVel.Cof.Core.Localisation.Locale.CurrentThreadCulture);
            }
            catch (Exception)
            {
                // If parsing fails, the member's own date value is used. If that is null too,
                // result stays null.
                if (member.getDate() != null)
                {
                    DateTime memberDate = member.getDate().ToDateTime();

                    result = memberDate;
                }
            }

            return result;
        }

        # endregion

        /// <summary>
        /// Captures the last position of a mouse click for later processing.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">used to access the current mouse position</param>
        private void mDatePicker_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before DoubleClick, so the double-click handler reads the position
            // of the click that started it.
            this.mLastClickLocation = e.Location;
        }

        #endregion Event Handling


        /// <summary>
        /// Each missing piece falls back to the grid date format: no characteristic, no selector,
        /// no application, or an empty application format.
        /// </summary>
        private string GetDateFormat()
        {
            if (this.mCharacteristic == null)
            {
                return CnSession.Instance.FormatHelper.GetBicsGridDateFormat();
            }

            // The selector is reached through the characteristic's nested Characteristic
            // properties; the returned application supplies the preferred date format.
            ISelector selector = this.mCharacteristic.Characteristic.Characteristic.getSelector();

            if (selector == null)
            {
                return CnSession.Instance.FormatHelper.GetBicsGridDateFormat();
            }

            var app = selector.getApplication();

            if (app == null)
            {
                return CnSession.Instance.FormatHelper.GetBicsGridDateFormat();
            }

            string dateFormat = CnSession.Instance.FormatHelper.GetBicsDateFormat(app);

            if (string.IsNullOrEmpty(dateFormat))
            {
                return CnSession.Instance.FormatHelper.GetBicsGridDateFormat();
            }

            return dateFormat;
        }

        /// <summary>
        /// Adds selected member to the component list
        /// </summary>
        private void SelectDate()
        {
            // Value.Date drops the time, so the lookup and the formatted text both use midnight of
            // the chosen day.
            var date = this.mDatePicker.Value.Date;
            var format = GetDateFormat();

            // This text is used only when no loaded member matches the date, as the value of the
            // new literal member.
            string memberTextValue = date.ToString(format);

            // Clearing first keeps the component list at exactly one member after every commit.
            // Without it, repeated Space presses would pile up dates. The method expects
            // mCharacteristic to be set, since it is dereferenced here.
            this.mCharacteristic.ComponentList.clear();

            // GetMember looks up a loaded member for the date; null sends the date down the
            // literal-member path.
            ICrSelectorMember firstDateMember = this.mCharacteristic.GetMember(date);

            if (firstDateMember == null)
            {
                // CSEL-5736: no member was found -> member might not have been loaded initially
                // create a literal member from the selected date, add it as component after the basic filtering
                ICrSelectorLiteralMember dateLiteralMember = new CrSelectorLiteralMember(memberTextValue, this.mCharacteristic);

                // create bics member and add it to the component list
                ILiteralMember bicsMember = dateLiteralMember.Characteristic.Characteristic.Characteristic.createPresentationLiteralMember();

                // The presentation literal gets the formatted date text for the literal member's
                // presentation before it joins the component list.
                bicsMember.setValue(dateLiteralMember.Presentation.Presentation, memberTextValue);

                dateLiteralMember.Characteristic.ComponentList.addMember(bicsMember);
            }
            else
            {
                // A matching loaded member is added through its characteristic member, the same
                // object GetDateFromMember reads when the calendar is refreshed.
                this.mCharacteristic.ComponentList.addMember(firstDateMember.Member.CharacteristicMember);
            }
        }

        /// <summary>
        /// This is the public way to commit the current calendar value; like Space, it replaces the
        /// component list without submitting the form.
        /// </summary>
        public void UpdateSelection()
        {
            this.SelectDate();
        }

        /// <summary>
        /// This handler and the three below are empty: the control does nothing on processing
        /// completion, deserialization or command setup.
        /// </summary>
        public void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        /// <summary>
        /// The processor is stored here but never read within this class.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get;
            set;
        }

        #region # WINFORMS DESIGNED CODE #

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The inner grid of this picker is wired in its Load handler, and its MouseDown and
        /// DoubleClick events are wired in InitializeComponent.
        /// </summary>
        private CnDatePicker mDatePicker;
        private CnDropDownButton mNameCaptionDropDownButton;
        /// <summary>
        /// This strip is shared by the drop-down button as both its context menu and split menu. It
        /// receives the characteristic only through the Characteristic setter.
        /// </summary>
        private CnSelectorTextKeyAttributeMenuStrip mNameCaptionAttributeMenuStrip;

        /// <summary>
        /// Initializes all controls of the designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mNameCaptionDropDownButton = new CnDropDownButton();
            this.mNameCaptionAttributeMenuStrip = new CnSelectorTextKeyAttributeMenuStrip(this.components, null);
            this.mDatePicker = new dramevel.ip.bi.pioneer.controls.CommonControls.CnDatePicker();
            ((System.ComponentModel.ISupportInitialize)(this.mDatePicker)).BeginInit();
            this.SuspendLayout();
            // 
            // mNameCaptionDropDownButton
            // 
            this.mNameCaptionDropDownButton.ArrowEnabled = true;
            this.mNameCaptionDropDownButton.AutoSize = true;
            this.mNameCaptionDropDownButton.ContextMenuStrip = this.mNameCaptionAttributeMenuStrip;
            this.mNameCaptionDropDownButton.ControlCommandProcessor = null;
            this.mNameCaptionDropDownButton.ImageListKey = "";
            this.mNameCaptionDropDownButton.Location = new System.Drawing.Point(0, 1);
            this.mNameCaptionDropDownButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.mNameCaptionDropDownButton.MaximumSize = new System.Drawing.Size(0, 23);
            this.mNameCaptionDropDownButton.Name = "mNameCaptionDropDownButton";
            this.mNameCaptionDropDownButton.Size = new System.Drawing.Size(69, 23);
            this.mNameCaptionDropDownButton.SplitMenuStrip = this.mNameCaptionAttributeMenuStrip;
            this.mNameCaptionDropDownButton.TabIndex = 4;
            this.mNameCaptionDropDownButton.Text = "Display";
            this.mNameCaptionDropDownButton.TextKey = "mnh.selector.Display";
            this.mNameCaptionDropDownButton.UseVisualStyleBackColor = true;
            // 
            // mNameCaptionAttributeMenuStrip
            // 
            this.mNameCaptionAttributeMenuStrip.Characteristic = null;
            this.mNameCaptionAttributeMenuStrip.ControlCommandProcessor = null;
            this.mNameCaptionAttributeMenuStrip.Name = "mNameCaptionAttributeMenuStrip";
            this.mNameCaptionAttributeMenuStrip.ParentInfoVisible = false;
            this.mNameCaptionAttributeMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.mNameCaptionAttributeMenuStrip.Text = "";
            // 
            // mDatePicker
            // 
            this.mDatePicker.AllowMultipleSelection = false;
            this.mDatePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDatePicker.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.mDatePicker.Culture = new System.Globalization.CultureInfo("");
            this.mDatePicker.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.mDatePicker.DaysHeaderInterior = new BrushInfo(System.Drawing.SystemColors.Control);
            this.mDatePicker.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDatePicker.HeaderStartColor = System.Drawing.SystemColors.ControlDark;
            this.mDatePicker.HighlightColor = System.Drawing.Color.Black;
            this.mDatePicker.Iso8601CalenderFormat = false;
            this.mDatePicker.Location = new System.Drawing.Point(0, 30);
            this.mDatePicker.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(165)))), ((int)(((byte)(220))))); 
            this.mDatePicker.Name = "mDatePicker";
            this.mDatePicker.Office2007Theme = Syncfusion.Windows.Forms.Office2007Theme.Black;
            this.mDatePicker.SelectedDates = new System.DateTime[] {
        new System.DateTime(2014, 4, 7, 0, 0, 0, 0),
        new System.DateTime(2014, 4, 7, 0, 0, 0, 0)};
            this.mDatePicker.Size = new System.Drawing.Size(299, 248);
            this.mDatePicker.TabIndex = 1;
            this.mDatePicker.ThemedEnabledScrollButtons = false;
            this.mDatePicker.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.mDatePicker.WeekInterior = new BrushInfo(System.Drawing.SystemColors.Control);
            // 
            // mDatePicker.NoneButton
            // 
            this.mDatePicker.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2007;
            this.mDatePicker.NoneButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.mDatePicker.NoneButton.IsBackStageButton = false;
            this.mDatePicker.NoneButton.Location = new System.Drawing.Point(227, 0);
            this.mDatePicker.NoneButton.Office2007ColorScheme = Syncfusion.Windows.Forms.Office2007Theme.Black;
            this.mDatePicker.NoneButton.Size = new System.Drawing.Size(72, 20);
            this.mDatePicker.NoneButton.Text = "None";
            this.mDatePicker.NoneButton.UseVisualStyle = false;
            this.mDatePicker.NoneButton.Visible = false;
            // 
            // mDatePicker.TodayButton
            // 
            this.mDatePicker.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2007;
            this.mDatePicker.TodayButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.mDatePicker.TodayButton.IsBackStageButton = false;
            this.mDatePicker.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.mDatePicker.TodayButton.Office2007ColorScheme = Syncfusion.Windows.Forms.Office2007Theme.Black;
            this.mDatePicker.TodayButton.Size = new System.Drawing.Size(299, 20);
            this.mDatePicker.TodayButton.Text = "Today";
            this.mDatePicker.TodayButton.UseVisualStyle = false;
            this.mDatePicker.TodayButton.Visible = false;
            this.mDatePicker.DoubleClick += new System.EventHandler(this.mDatePicker_DoubleClick);
            this.mDatePicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mDatePicker_MouseDown);
            // 
            // CnSelectorDatePicker
            // 
            this.Controls.Add(this.mNameCaptionDropDownButton);
            this.Controls.Add(this.mDatePicker);
            this.Name = "CnSelectorDatePicker";
            this.Size = new System.Drawing.Size(299, 277);
            ((System.ComponentModel.ISupportInitialize)(this.mDatePicker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion # WINFORMS DESIGNED CODE #

        /// <summary>
        /// This stays at (0, 0) until the first MouseDown on the date picker.
        /// </summary>
        private System.Drawing.Point mLastClickLocation;
    }
}
