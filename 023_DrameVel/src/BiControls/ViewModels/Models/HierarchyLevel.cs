using System.Windows;
using System.Xml.Serialization;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using GalaSoft.MvvmLight;

namespace BiControls.ViewModels.Models
{
    /// <summary>
    ///   Viewmodel of one level in the hierarchy
    /// </summary>
    public class HierarchyLevel : ObservableObject
    {
        #region data

        private string _text;
        private string _id;
        private ILevel _level;
        private bool? _isChecked;
        private bool _isEnabled;
        private bool _isVisible;
        private bool _isSelectAll;
        private bool _isLeavesLevel;
        private Thickness _margin;
        private int? _levelNumber;
        #endregion

        #region properties

		/// <summary>
		///   Display text
		/// </summary>
		public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // The setter bypasses Set, so a change of Text raises no PropertyChanged and a
                // bound view keeps showing the old text.
                _text = value;
            }
        }

		/// <summary>
		///   Unique Id
		/// </summary>
		public string Id
        {
            get
            {
               return _id;
            }
            set
            {
                Set(ref _id, value);
            }
        }

		/// <summary>
		///   Level from Pioneer
		/// </summary>
		[XmlIgnore]
        public ILevel Level
        {
            get
            {
                return _level;
            }
            private set
            {
                // Set returns true only when the reference changes, so LevelNumber is copied from
                // the level only then; a null level would throw here.
                if (Set(ref _level, value))
                {
                    // A level assigned after construction overwrites any LevelNumber set earlier.
                    LevelNumber = value.getLevelNumber();
                }
            }
        }

		/// <summary>
		///   Level number
		/// </summary>
		public int? LevelNumber
        {
            get
            {
                return _levelNumber;
            }
            set
            {
                Set(ref _levelNumber, value);
            }
        }

		/// <summary>
		///   Checked
		/// </summary>
		public bool? IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                Set(ref _isChecked, value);
            }
        }

		/// <summary>
		///   Enabled
		/// </summary>
		public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                Set(ref _isEnabled, value);
            }
        }

		/// <summary>
		///   If visible
		/// </summary>
		public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                Set(ref _isVisible, value);
            }
        }

		/// <summary>
		///   If select all entry
		/// </summary>
		public bool IsSelectAll
        {
            get
            {
                return _isSelectAll;
            }
            set
            {
                Set(ref _isSelectAll, value);
            }
        }

		/// <summary>
		///   If leave level entry
		/// </summary>
		public bool IsLeavesLevel
        {
            get
            {
                return _isLeavesLevel;
            }
            set
            {
                Set(ref _isLeavesLevel, value);
            }
        }

		/// <summary>
		///   Margin
		/// </summary>
		[XmlIgnore]
        public Thickness Margin
        {
            get
            {
                return _margin;
            }
            set
            {
                Set(ref _margin, value);
            }
        }

        #endregion

        #region constructors

        /// <summary>
        ///   Constructor for a real level
        /// </summary>
        /// <param name="iLevel">
        ///   Pioneer level object
        /// </param>
        public HierarchyLevel(ILevel iLevel)
        {
            // Id is built from the level number, e.g. level number 3 gives "level3".
            Id = "level" + iLevel.getLevelNumber();
            Text = iLevel.getLevelText();
            // Level is assigned after Id and Text; its setter also fills LevelNumber.
            Level = iLevel;
            IsEnabled = true;
            IsVisible = true;
            IsChecked = false;
            Margin = new Thickness();
        }

        /// <summary>
        ///   Constructor for a special value entry (e. g. select all)
        /// </summary>
        /// <param name="iId">
        ///   Id
        /// </param>
        /// <param name="iText">
        ///   Text
        /// </param>
        /// <param name="iLevelNumber">
        ///   Level number
        /// </param>
        /// <param name="iLevel">
        ///   Pioneer level object
        /// </param>
        public HierarchyLevel(string iId, string iText, int iLevelNumber, ILevel iLevel)
        {
            Id = iId;
            Text = iText;
            // Level is set before LevelNumber so that the explicit number wins over the one read
            // from the level, which lets special entries such as select all carry -1 with a null
            // level.
            Level = iLevel;
            LevelNumber = iLevelNumber;
            IsEnabled = true;
            IsVisible = true;
            IsChecked = false;
            Margin = new Thickness();
        }

        /// <summary>
        ///   Constructor for Design
        /// </summary>
        public HierarchyLevel()
        {
        }
		#endregion
	}
}
