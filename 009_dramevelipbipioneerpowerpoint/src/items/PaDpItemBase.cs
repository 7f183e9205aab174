using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.items
{
    /// <summary>
    /// Base class for PowerPoint grid.
    /// </summary>
    [Serializable]
    public abstract class PaDpItemBase : CrModelItemGrid
    {
        /// <summary>
        /// The slide number it was inserted on (if one was selected).
        /// </summary>
        protected int mSlideIndex;

        /// <summary>
        /// The slide and shape combined key in PPT.
        /// </summary>
        protected string mKeyPpt;

        /// <summary>
        /// Grid needs to be redisplayed.
        /// </summary>
        private bool mRedisplayRequired;

        /// <summary>
        /// Do initialization and grid display.
        /// </summary>
        protected abstract void DoRedisplay();


        #region properties

        /// <summary>
        /// Indicates whether grid needs to be redisplayed.
        /// </summary>
        public bool RedisplayRequired
        {
            get
            {
                return this.mRedisplayRequired;
            }
            set
            {
                this.mRedisplayRequired = value;
            }
        }

        /// <summary>
        /// Grid Key.
        /// </summary>
        public string Key
        {
            get
            {
                return this.mKey.StringValue;
            }
            set
            {
                this.mKey.StringValue = value;
            }
        }

        /// <summary>
        /// The slide and shape combined key in PPT.
        /// </summary>
        public string KeyPpt
        {
            get
            {
                return this.mKeyPpt;
            }
            set
            {
                this.mKeyPpt = value;
            }
        }

        /// <summary>
        /// The slide number it was inserted on (if one was selected).
        /// </summary>
        public int SlideIndex
        {
            get
            {
                return this.mSlideIndex;
            }
            set
            {
                this.mSlideIndex = value;
            }
        }

        /// <summary>
        /// Main model object, the grid's DP(data provider).
        /// </summary>
        public ICoModel ModelObject
        {
            get
            {
                return (this.DataProvider);
            }
        }

        /// <summary>
        /// Settings of the grid (scaling info visibility and lock row/col).
        /// </summary>
        public string GridSettings
        {
            get
            {
                StringWriter lXmlStringWriter = new StringWriter ();
                XmlWriterSettings lSettings = new XmlWriterSettings ();
                // Leaving out the declaration lets the result be embedded as a fragment and read
                // back through the setter.
                lSettings.OmitXmlDeclaration = true;
                XmlWriter lXmlWriter = XmlWriter.Create (lXmlStringWriter, lSettings);

                PaModelApplication application = (PaModelApplication)((CrSession)PaSession.Instance).ActiveApplication;
                PaSerialization lSerializing = new PaSerialization (application);

                lSerializing.WriteGridItem (lXmlWriter, this);

                // The writer is closed before reading, so all buffered output has reached the
                // StringWriter.
                lXmlWriter.Close ();
                lXmlStringWriter.Close ();

                return lXmlStringWriter.ToString();
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                bool hasScalingFactors = false;

                // A missing or unparsable setting leaves both flags unchanged, because
                // ExtractGridSetting returns an empty string and TryParse fails on it.
                if (bool.TryParse (this.ExtractGridSetting (value, "DisplayScalingUnitsInHeader"), out hasScalingFactors))
                {
                    // The model value and the live grid setting are kept in step, so the next
                    // redisplay shows the restored state.
                    this.DisplayScalingUnitsInHeader.BoolValue = hasScalingFactors;
                    this.Grid.Settings.HasScalingFactors = hasScalingFactors;
                }
            }
        }

        #endregion 


        #region constructors

        /// <summary>
        /// Initializes the PaDpItemBase instance.
        /// </summary>
        /// <param name="iParent">Parent model [Document].</param>
        /// <param name="iKey">Model key.</param>
        public PaDpItemBase (ICrModel iParent, String iKey)
            : base (iParent, iKey)
        {
        }

        #endregion


        #region public methods

        /// <summary>
        /// Retrieve this object as an XMLNode.
        /// </summary>
        /// <param name="iDocument">xml document.</param>
        /// <returns>An XMLNode.</returns>
        public abstract XmlNode GetAsXml (XmlDocument iDocument);

        /// <summary>
        /// Redisplay model on demand.
        /// </summary>
        public void Redisplay ()
        {
            if (this.mRedisplayRequired)
            {
                DoRedisplay();
                // The flag is cleared only after DoRedisplay returns, so a redisplay that throws
                // is tried again on the next call.
                this.mRedisplayRequired = false;
            }
        }

        /// <summary>
        /// Force Redisplay
        /// </summary>
        public void ForceRedisplay ()
        {
            // Leaves RedisplayRequired unchanged, so a later Redisplay still runs if a change is
            // pending.
            DoRedisplay();
        }

        /// <summary>
        /// Returns the current ShapeObject from PPT
        /// </summary>
        /// <returns>IPaPptShape.</returns>
        public virtual IPaPptShape GetShape()
        {
            // KeyPpt must hold the slide ID and the shape name joined by '_', as in "256_Table1",
            // which gives slide "256" and shape "Table1". A key with no '_' throws here, before
            // the try block, and any text after a second '_' is dropped.
            String lCurrentSlide = this.KeyPpt.Split('_')[0] ;
            string lShape = this.KeyPpt.Split('_')[1];
            
            IPaPptShape lNewShape;
            // A missing slide or shape, such as one the user has deleted, is reported as null
            // instead of an exception.
            try
            {
                lNewShape = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(lCurrentSlide).Shapes[lShape];
            }
            catch
            {
                return null;
            }

            return lNewShape;
        }

        /// <summary>
        /// Reorders the selected dataprovider in powerpoint
        /// </summary>
        /// <param name="iZOrderCmd">ZOrderCommand.</param>
        public virtual void SetZOrder (PaConstants.MsoZOrderCmd iZOrderCmd)
        {
            // GetShape returns null once the shape can no longer be found, in which case there is
            // nothing to reorder.
            IPaPptShape lShape = this.GetShape();
            if (lShape != null)
            {
                lShape.ZOrder (iZOrderCmd);
            }
        }

        /// <summary>
        /// Updates the selected dataprovider in powerpoint.
        /// </summary>
        public virtual void Update()
        {
        }

        /// <summary>
        /// Renames the selected dataprovider in powerpoint.
        /// </summary>
        /// <param name="iShapeName">ShapeName.</param>
        public virtual void RenameShape (string iShapeName)
        {
        }

        /// <summary>
        /// Called by Core when notification of a change has been received.
        /// </summary>
        /// <param name="eventArgs">event data.</param>
        public override void OnModelChangedEvent (CoEventArgs eventArgs)
        {
            // While events are ignored, no redisplay is scheduled and the base class is not
            // notified.
            if (!this.mIgnoreEvents)
            {
                this.RedisplayRequired = true;
                base.OnModelChangedEvent (eventArgs);
            }
        }

        /// <summary>
        /// Collects DPs to be posted.
        /// </summary>
        /// <param name="cListDpsForResultSetGet">List of DPs.</param>
        public void GetObjectsForMassCall(List<ICrDataProvider> cListDpsForResultSetGet)
        {
            // Only grids waiting to be redisplayed add their data provider, so a mass result-set
            // fetch skips grids that are already current.
            if (this.RedisplayRequired)
            {
                cListDpsForResultSetGet.Add(this.DataProvider);
            }
        } 

        #endregion

        #region protected methods

        /// <summary>
        /// Handle data provider change.
        /// </summary>
        /// <param name="iEventArgs">event data.</param>
        protected override void EhDataProviderChanged (CoEventArgs iEventArgs)
        {
            this.RedisplayRequired = true;

            CrDataProviderEventArgs dpEventArgs = iEventArgs as CrDataProviderEventArgs;
            if (dpEventArgs != null)
            {
                // A data provider or axis change can alter the row and column count, so the cached
                // table design is dropped and rebuilt from the new shape. Other change types keep
                // the existing design.
                if (dpEventArgs.Type == CrDataProviderEventType.DataProviderChanged || dpEventArgs.Type == CrDataProviderEventType.AxisChanged)
                {
                    // Reset table design so that it can be regenerated with the proper number of rows and/or columns.
                    this.Grid.ResetTableDesignManager ();
                }
            }
        }

        /// <summary>
        /// Initializes model object with Data Provider.
        /// </summary>
        /// <param name="iDpModel">Data provider.</param>
        protected void InitModel (ICrDataProvider iDpModel)
        {
            this.AssignDataProvider (iDpModel);
            // A newly assigned provider has not been drawn yet, so the next Redisplay must render
            // it.
            this.RedisplayRequired = true;
        }

        /// <summary>
        /// Finds the text between the first &lt;name&gt; and the first &lt;/name&gt; in the
        /// settings string by plain text search, without parsing the XML. Returns an empty string
        /// when either tag is missing. For "&lt;A&gt;true&lt;/A&gt;" and name "A", the start is 0,
        /// the tag length is 3, the end is 7, so the length is 4 and the result is "true".
        /// </summary>
        protected string ExtractGridSetting (string iGridSettings, string iSettingName)
        {
            string lResult = "";
            string lStartTag = "<" + iSettingName + ">";
            string lEndTag = "</" + iSettingName + ">";
            int lStartIndex = iGridSettings.IndexOf (lStartTag);
            int lEndIndex = iGridSettings.IndexOf (lEndTag);
            // This length is only meaningful when both tags were found; the check below returns
            // before it is used otherwise.
            int lLength = lEndIndex  - (lStartIndex + lStartTag.Length);

            if (lStartIndex == -1 || lEndIndex == -1)
            {
                return lResult;
            }

            lResult = iGridSettings.Substring (lStartIndex + lStartTag.Length, lLength);
            return lResult;
        }
        #endregion
    }
}
