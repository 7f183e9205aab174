/*
 * Places a PowerPoint info field on a slide as a grouped pair of text boxes, a label above a
 * value, and keeps them in step with a data provider. The first constructor creates, centres,
 * groups and selects the pair; the second rebinds to existing shapes from the stored keys
 * "slideId_shapeName" when an item is rebuilt, and Clone uses it too. DoRedisplay rebuilds the
 * info field model, rewrites the value text and notes whether the user edited the label. On the
 * first redisplay of a newly created item it starts a timer whose Elapsed handler swaps the two
 * configured shape styles, then CleanUpBlinkEffect stops the blinking.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing;

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.controls;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;
using Microsoft.Office.Core;




namespace dramevel.ip.bi.pioneer.powerpoint.items
{
    [Serializable()]
    internal class PaDpInfoFieldItem : PaDpItemBase, ICloneable
    {
        /// <summary>
        /// Not serialized; after rebuilding, the value shape is looked up again from KeyPpt.
        /// </summary>
        [NonSerialized()]
        private IPaPptShape mShapeValue;

        private IPaPptShape mShapeLabel;
        /// <summary>
        /// Selects which info field CrDpInfoField reads from the data provider; it is also written
        /// to XML and passed on by Clone.
        /// </summary>
        private CreInfoFieldType mInfoFieldType;
        private CrDpInfoField mCrInfoField;
        /// <summary>
        /// Key of the label shape, in the same "slideId_shapeName" form as KeyPpt; the
        /// deserialization constructor splits it on '_'.
        /// </summary>
        private string mShapeMetaKey;
        /// <summary>
        /// Once set to true it is never set back to false here; it stops the label text from being
        /// overwritten when the item is rebuilt.
        /// </summary>
        private bool mLabelChangedByUser = false;
        private Timer mTimerBlink;
        /// <summary>
        /// These four defaults are replaced by ReadSettings in the first constructor; the
        /// deserialization constructor keeps them.
        /// </summary>
        private int mTimerInterval = 400;
        private int mTimerRepeat = 4;
        /// <summary>
        /// Counts blink ticks; it is reset to 0 by CreateTimer and by CleanUpBlinkEffect.
        /// </summary>
        private int mTimerBlinkCounter;
        private int mShapeStyleOne = 1;
        private int mShapeStyleTwo = 4;
        /// <summary>
        /// Only true for newly created items, so only those blink on their first redisplay; the
        /// deserialization constructor sets it to false.
        /// </summary>
        private bool mFirstTime = true;

        // Constructor
        public PaDpInfoFieldItem(ICrDataProvider iDpModel, CreInfoFieldType iInfoFieldType, string iKey,
                                 string iSlideId)
            : base(iDpModel, iKey)
        {
            // Init needs the model set up first, because CrDpInfoField is built from DataProvider.
            InitModel(iDpModel);
            Init(iInfoFieldType);
            ReadSettings();
            CreateTimer();

            // Uses the slide with the given ID if one is passed, otherwise the selected slide;
            // mSlideIndex is always taken from the selected slide.
            IPaPptSlides slides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            IPaPptSlide slide = null;
            if (iSlideId != null && iSlideId.Length > 0)
            {
                slide = slides.FindBySlideID(iSlideId);
            }
            else
            {
                slide = slides[slides.SelectedSlideIndex];
            }
            mSlideIndex = slides.SelectedSlideIndex;
            var slideHeight = PaSession.Instance.PptApplication.ActivePresentation.PageSetup.SlideHeight;
            var slideWidth = PaSession.Instance.PptApplication.ActivePresentation.PageSetup.SlideWidth;
            // NaN is passed for position and size; the box is positioned below once its size is
            // known.
            mShapeValue = slide.Shapes.AddTextbox(float.NaN, float.NaN, float.NaN, float.NaN);
            mShapeValue.Text = "";
            if (mCrInfoField.Value != null)
            {
                mShapeValue.Text = mCrInfoField.Value.ToString();
            }

            // Centres the value box, or pins it to the edge if it is larger than the slide. For
            // example, a slide 720 wide and a box 100 wide give Left = (720 - 100) / 2 = 310.
            mShapeValue.Left = mShapeValue.Width > slideWidth ? 0 : (slideWidth - mShapeValue.Width) / 2;
            mShapeValue.Top = mShapeValue.Height > slideHeight ? 0 : (slideHeight - mShapeValue.Height) / 2;

            // Records the value box's formatting; CleanUpBlinkEffect later calls Apply on both
            // shapes when blinking ends.
            mShapeValue.PickUp();
            // This "slideId_shapeName" key is later split on '_' by GetShape and by the
            // deserialization constructor.
            KeyPpt = slide.SlideID + "_" + mShapeValue.ShapeName;

            mShapeLabel = slide.Shapes.AddTextbox(float.NaN, float.NaN, float.NaN, float.NaN);
            mShapeLabel.Text = mCrInfoField.Label;
            mShapeLabel.Left = mShapeValue.Left;
            // Puts the label directly above the value box, left-aligned with it.
            mShapeLabel.Top = mShapeValue.Top - mShapeLabel.Height;
            mShapeLabel.PickUp();

            mShapeMetaKey = slide.SlideID + "_" + mShapeLabel.ShapeName;

            IPaPptShapeRange shapeRange;
            // Groups label and value so they move together; GetShape and IsGroupItem later search
            // inside slide groups for these names.
            shapeRange = slide.Shapes.Range(new string[] { mShapeLabel.ShapeName, mShapeValue.ShapeName });
            shapeRange.Group();
            shapeRange.Select(true);

        }

        //Constructor for deserialization -- this is already called for initial deserialization
        public PaDpInfoFieldItem(ICrDataProvider iDpModel, CreInfoFieldType iInfoFieldType, string iKey,
                                 string iKeyPpt, string iShapeMetaKey, bool iLabelChangedByUser)
            : base(iDpModel, iKey)
        {
            // Does not call ReadSettings or CreateTimer, so this item keeps the default timing and
            // styles, and with mFirstTime false it does not blink.
            InitModel(iDpModel);
            Init(iInfoFieldType);
            mLabelChangedByUser = iLabelChangedByUser;
            KeyPpt = iKeyPpt;
            //The slide index must be reset on slide id, as after deserialization the user could have moved slide or reordered slides
            string shapeName;
            IPaPptSlide iSlide = null;
            try
            {
                // The slide is found by ID rather than by index because slides may have been moved
                // or reordered since the item was saved.
                string slideID = this.KeyPpt.Split('_')[0];
                iSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(slideID);
                mSlideIndex = iSlide.SlideIndex;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Unknown Slide ID in CustomXML: " + ex.ToString(), CoLogger.Severity.Error, null);
                // An unknown slide ID is logged and rethrown, so construction fails.
                throw;
            }

            shapeName = KeyPpt.Split('_')[1]; //to fets the Item Name from iKeyPpt
            // The shape is looked for inside the slide's groups first, then by its full key across
            // the presentation; if both fail it stays null and only an error is logged.
            mShapeValue = this.IsGroupItem(iSlide, shapeName);
            if (mShapeValue == null)
            {
                try
                {
                    mShapeValue = PaSession.Instance.PptApplication.ActivePresentation.GetShape(iKeyPpt);
                }
                catch (Exception)
                {
                    CoLogger.Write("InfoField - mShapeValue can't be found!", CoLogger.Severity.Error, null);
                }

            }

            mShapeMetaKey = iShapeMetaKey;

            // The label is resolved the same way from mShapeMetaKey.
            shapeName = mShapeMetaKey.Split('_')[1];
            mShapeLabel = this.IsGroupItem(iSlide, shapeName);
            if (mShapeLabel == null)
            {
                try
                {
                    mShapeLabel = PaSession.Instance.PptApplication.ActivePresentation.GetShape(mShapeMetaKey);
                }
                catch (Exception)
                {
                    CoLogger.Write("InfoField - mShapeLabel can't be found!", CoLogger.Severity.Error, null);
                }
            }
            // If user changed label, it should stay the same, otherwise it's updated
            // through changing InfoFields.
            if (!LabelChangedByUser && mShapeLabel != null)
                mShapeLabel.Text = mCrInfoField.Label;
            mFirstTime = false;
        }

        /// <summary>
        /// Unsubscribes the blink handler when the finalizer runs.
        /// </summary>
        ~PaDpInfoFieldItem()
        {
            if (mTimerBlink != null)
            {
                mTimerBlink.Elapsed -= this.mTimerBlink_Elapsed;
            }
        }

        /// <summary>
        /// Sets the info field type and creates the info field model for it.
        /// </summary>
        private void Init(CreInfoFieldType iInfoFieldType)
        {
            mInfoFieldType = iInfoFieldType;
            mCrInfoField = new CrDpInfoField(mInfoFieldType, DataProvider);
        }

        public bool LabelChangedByUser
        {
            get { return mLabelChangedByUser; }
            set { mLabelChangedByUser = value; }
        }

        public string ShapeMetaKey
        {
            get { return mShapeMetaKey; }
        }

        public CreInfoFieldType InfoFieldType
        {
            get { return mInfoFieldType; }
        }

        /// <summary>
        /// Reads the live text of the label shape, which may differ from the model label after a
        /// user edit.
        /// </summary>
        public string Label
        {
            get { return mShapeLabel.Text; }
        }

        /// <summary>
        /// Flags the label as edited when its text differs from the model label, or when reading it
        /// throws a COMException.
        /// </summary>
        public override void Update()
        {
            if (mShapeLabel != null)
            {
                try
                {
                    if (mShapeLabel.Text != mCrInfoField.Label)
                    {
                        mLabelChangedByUser = true;
                    }
                }
                catch (COMException)
                {
                    mLabelChangedByUser = true;
                }

            }
        }

        /// <summary>
        /// Renames the value shape and sets KeyPpt to the shape's ID.
        /// </summary>
        public override void RenameShape(string iShapeName)
        {
            mShapeValue.ShapeName = iShapeName;
            KeyPpt = mShapeValue.ShapeId;
        }

        ///<summary> Method for retrieving the Infofield Shape without reference Ppt Slide object </summary>
        private IPaPptShape IsGroupItem(IPaPptSlide iSlide, string iShapeName)
        {
            IPaPptShape retShp = null;
            for (int i = 0; i < iSlide.Shapes.Count; i++)
            {
                var gpitems = iSlide.Shapes[i].GroupItems;
                if(gpitems!=null)
                {
                    try
                    {
                        retShp = gpitems[iShapeName];
                    }
                    catch (Exception)
                    {

                        continue;
                    }
                    break;
                }
            }
            return retShp;
        }

        /// <summary>
        /// Returns the group that holds the value shape, not the shape itself; any failure while
        /// finding the slide or group gives null.
        /// </summary>
        public override IPaPptShape GetShape()
        {
            //Reconstructing the object form the keys since all objects are not serialized during deserialization...
            string slideID = this.KeyPpt.Split('_')[0];
            string shapeName = KeyPpt.Split('_')[1];
            IPaPptSlide tempSlide;
            IPaPptShape retShp;
            try
            {
                tempSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(slideID);
                retShp = GetGroupItem(tempSlide, shapeName);
            }
            catch
            {
                return null;
            }
            return retShp;
        }

        ///<summary> Method for retrieving the Infofield Shape without reference Ppt Slide object </summary>
        private IPaPptShape GetGroupItem(IPaPptSlide iSlide, string iShapeName)
        {
            IPaPptShape retShp = null;
            for (int i = 0; i < iSlide.Shapes.Count; i++)
            {
                var gpitems = iSlide.Shapes[i].GroupItems;
                if (gpitems != null)
                {
                    try
                    {
                        retShp = gpitems[iShapeName];
                        // The member lookup on the line above is kept only because it throws when
                        // the name is missing, which moves the loop to the next group.
                        retShp = iSlide.Shapes[i]; // replace retShp with its parent, because COF Ck Marker code looks for an item of type IPaPptShape not IPaPptGroupShape.
                    }
                    catch (Exception)
                    {

                        continue;
                    }
                    break;
                }
            }
            return retShp;
        }
        /// <summary>
        /// Loads settings for highlighting Infofield elements
        /// </summary>
        private void ReadSettings()
        {
            // Reads the timer repeat count, tick interval in milliseconds and the two shape style
            // indexes that the blink alternates.
            HighLightingConfiguration highlighting = new HighLightingConfiguration();
            mTimerRepeat = highlighting.HighlightShapeTimerRepeat.Value;
            mTimerInterval = highlighting.HighlightShapeTimerInterval.Value;
            mShapeStyleOne = highlighting.HighlightShapeStyleOne.Value;
            mShapeStyleTwo = highlighting.HighlightShapeStyleTwo.Value;
        }

        /// <summary>
        /// Redisplays this item, highlights the shape.
        /// </summary>
        protected override void DoRedisplay()
        {
            // When the provider has been cleaned, the value box shows the provider's in-place
            // message instead, and the label and blink steps are skipped.
            if (DataProvider.Cleaned.BoolValue)
            {
                try
                {
                    mShapeValue.Text = DataProvider.GetInplaceMessage();
                }
                catch (Exception)
                {
                }
                return;
            }

            // The model is rebuilt on every redisplay so that value and label reflect the
            // provider's current state.
            mCrInfoField = new CrDpInfoField(mInfoFieldType, DataProvider);
            try
            {
                if (mCrInfoField != null && mCrInfoField.Value != null)
                {
                    // Tabs become ": ", so a value "Region\tEMEA" is shown as "Region: EMEA".
                    String value = mCrInfoField.Value.ToString().Replace("\t", ": ");
                    //dates are formatted with the en-US long date pattern
                    if (mCrInfoField.ValueType == CreValueType.DateTime)
                    {
                        try
                        {
                            // Dates drop the time part and use the en-US long date pattern, for
                            // example "Monday, March 4, 2024"; if the cast fails the text from the
                            // line above is kept and a warning is logged.
                            value = ((DateTime)mCrInfoField.Value).Date.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat.LongDatePattern);
                        }
                        catch (Exception e)
                        {
                            CoLogger.Write("Cannot convert InfoField Date to DateTime object: " + e.Message, CoLogger.Severity.Warning, null);
                        }
                    }
                    mShapeValue.Text = value;
                }
                else
                {
                    mShapeValue.Text = "";
                }
            }
            catch (Exception)
            {

            }

            // A label that no longer matches the model label, or that cannot be read, is treated
            // as changed by the user.
            if (mShapeLabel != null)
            {
                try
                {
                    if (mShapeLabel.Text != mCrInfoField.Label)
                    {
                        mLabelChangedByUser = true;
                    }
                }
                catch (Exception)
                {
                    mLabelChangedByUser = true;
                }
            }

            if (mFirstTime)
            {
                mFirstTime = false;
                if (mTimerBlink == null)
                {
                    CreateTimer();
                }

                // If timer is still running, stop it.
                if (mTimerBlinkCounter > 0 && mTimerBlinkCounter < mTimerRepeat)
                {
                    CleanUpBlinkEffect();
                }

                try
                {
                    // Sets both shapes to style one before the timer starts, so the first tick
                    // switches them to style two.
                    mShapeValue.ShapeStyle = (PaConstants.MsoShapeStyleIndex)mShapeStyleOne;
                    if (mShapeLabel != null)
                    {
                        try
                        {
                            mShapeLabel.ShapeStyle = mShapeValue.ShapeStyle;
                            // We are using ShapeStyleOne for label as well!
                            mShapeLabel.TextFrame.TextRange.Font.Bold = (CrMsoTriState)MsoTriState.msoTrue;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception)
                {
                }
                // The timer is started only here; its ticks run mTimerBlink_Elapsed until
                // CleanUpBlinkEffect stops it.
                mTimerBlink.Start();
            }
        }

        /// <summary>
        /// Creates a new Timer and registers it for the elapsed function
        /// </summary>
        private void CreateTimer()
        {
            // A System.Timers.Timer repeats by default, so Elapsed keeps firing every
            // mTimerInterval ms until it is stopped.
            mTimerBlink = new Timer();
            mTimerBlink.Elapsed += this.mTimerBlink_Elapsed;
            mTimerBlink.Interval = mTimerInterval;
            mTimerBlinkCounter = 0;
        }

        /// <summary>
        /// Cleans up the blink effect and stops the blink timer.
        /// </summary>
        private void CleanUpBlinkEffect()
        {
            try
            {
                mTimerBlink.Stop();
                mShapeValue.Apply();
                if (mShapeLabel != null)
                {
                    mShapeLabel.Apply();
                    mShapeLabel.TextFrame.TextRange.Font.Bold = (CrMsoTriState)MsoTriState.msoTrue;
                }
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                mTimerBlinkCounter = 0;
            }
        }

        /// <summary>
        /// Blink the shape, change the shape style as defined by Highlightconfiguration
        /// </summary>
        private void mTimerBlink_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                mShapeValue.ShapeStyle = (PaConstants.MsoShapeStyleIndex)((int)mShapeValue.ShapeStyle == mShapeStyleTwo ? mShapeStyleOne : mShapeStyleTwo);
                if (mShapeLabel != null)
                {
                    mShapeLabel.ShapeStyle = mShapeValue.ShapeStyle;
                }
                if (mTimerBlinkCounter > mTimerRepeat)
                {
                    CleanUpBlinkEffect();
                }
                else
                {
                    mTimerBlinkCounter++;
                }
            }
            catch (Exception)
            {
                CleanUpBlinkEffect();
            }
        }

        /// <summary>
        /// Writes a Textbox element with the info field type as an attribute and the current value
        /// text as CDATA; the label is not included.
        /// </summary>
        public override XmlNode GetAsXml(XmlDocument iDocument)
        {
            XmlElement xmlItem = iDocument.CreateElement("Textbox");
            XmlAttribute xmlType = iDocument.CreateAttribute("InfoFieldType");
            xmlType.Value = mInfoFieldType.ToString();
            xmlItem.Attributes.Append(xmlType);
            XmlCDataSection cdata = iDocument.CreateCDataSection(mShapeValue.Text);
            xmlItem.AppendChild(cdata);
            return xmlItem;
        }

        #region ICloneable
        /// <summary>
        /// Clones through the deserialization constructor, so the copy looks up its shapes from the
        /// keys and does not blink.
        /// </summary>
        public object Clone()
        {
            return new PaDpInfoFieldItem(DataProvider, InfoFieldType, Key, KeyPpt,
                ShapeMetaKey, LabelChangedByUser);
        }
        #endregion
    }
}
