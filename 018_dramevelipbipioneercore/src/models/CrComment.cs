/*
 * Holds one user comment attached to a data provider: its plain and formatted text, author,
 * visibility, and the size and relative position of its shape. Instances are created either with
 * an explicit key or with the next virtual key from the session.
 */
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Represents a comment that the user entered during prepare.
    /// </summary>
    public class CrComment : CrModelBase, ICrComment
    {



        public const string LOCAL_SOURCE = "local";
		public const string BIP_SOURCE = "bip";

        protected string mFormattedText;
		protected string mText;
		protected string mAuthor;

		public string Text
		{
			get {
                return mText;
			}

			set {
                mText = value;
			}
		}

		public string FormattedText
		{
			get {
                return mFormattedText;
			}

			set {
                mFormattedText = value;
			}
		}

		public string Author
		{
			get {
                return mAuthor; 
			}
			set {
				this.mAuthor = value; 
			}
		}

		public string Source
		{
			// Every instance reports the local source; there is no setter.
			get { return LOCAL_SOURCE; }
		}

		public bool Visible { get; set; }

		public float ShapeHeight { get; set; }
		public float ShapeWidth { get; set; }
		public float ShapeRelativeTopPosition { get; set; }
		public float ShapeRelativeLeftPosition { get; set; }

		public ICrDataProvider DataProvider
		{
			// Casts Parent to ICrDataProvider; a parent of another type throws
			// InvalidCastException.
			get { return (ICrDataProvider)Parent; }
		}


		public CrComment(ICrDataProvider  iDataProvider, string iKey)	: base(iDataProvider, iKey) {}

		/// <summary>
		/// Draws a fresh key from the session, so each call consumes one virtual key.
		/// </summary>
		public CrComment(ICrDataProvider iDataProvider)	: this(iDataProvider, CrSession.Instance.GetNextVirtualKey()) {}
	}
}
