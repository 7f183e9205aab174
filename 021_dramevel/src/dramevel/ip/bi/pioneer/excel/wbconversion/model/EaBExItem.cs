using System;
using System.Collections.Generic;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
	/// <summary>
	/// Container for information on sheet items (grid, filter lists, ...)
	/// </summary>
	internal class EaBExItem : ICloneable
	{
		public enum BExItemTypeEnum
		{
			UNKNOWN,
			GRID,
			LIST_OF_FILTERS,
			LIST_OF_MESSAGES,
			TEXT_ELEMENT,
			DROPDOWN,
			RADIO,
			CHECKBOX,
			NAVIGATION_PANE,
			BUTTON,
			LIST_OF_EXCEPTIONS,
			LIST_OF_CONDITIONS,
            CHART
		}

        #region Members

        /// <summary>
        /// The <see cref="EaBExWorkbook"/> that this <see cref="EaBExItem"/> belongs to
        /// </summary>
        protected EaBExWorkbook mWorkbook;

		/// <summary>
		/// All properties of the item
		/// </summary>
		protected Dictionary<string, object> mItemProperties;
		/// <summary>
		/// Item name e.g. ITEM_GRID1
		/// </summary>
		protected string mName;
		/// <summary>
		/// Connected data provider
		/// </summary>
		protected string mDataProvider;
		/// <summary>
		/// Dictionary with Key: Pioneer_sheet_itemid and Value: targetDataProvider e.g. ds_1
		/// </summary>
		protected Dictionary<string, string> mTargetDataProviders;
		/// <summary>
		/// Sheet name where the item is located
		/// </summary>
		protected string mSheet;
		/// <summary>
		/// Range of item e.g. C3:F32
		/// </summary>
		protected string mRange;
		/// <summary>
		/// Type of the item i.e. grid, link bar, ...
		/// </summary>
		protected BExItemTypeEnum mItemType;
		/// <summary>
		/// Signals wheter the conversion process can or cannot convert this item
		/// </summary>
		protected bool mIsConvertible;
		/// <summary>
		/// Repeat Members
		/// </summary>
		protected bool mRepeatMembers;
		/// <summary>
		/// Show Scaling Factors
		/// </summary>
		protected bool mShowScalingFactors;
		/// <summary>
		/// True if the item contains a planning function or planning sequence
		/// </summary>
		protected bool mContainsPlanningObjects;

        #endregion
        #region Member properties

        /// <summary>
        /// The <see cref="EaBExWorkbook">Workbook</see> that this Item belongs to
        /// </summary>
        public EaBExWorkbook Workbook
        {
            get { return mWorkbook; }
        }

        /// <seealso cref="mName"/>
        public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		/// <seealso cref="mDataProvider"/>
		public string DataProvider
		{
			get { return mDataProvider; }
		}

		/// <seealso cref="mRange"/>
		/// <summary>
		/// Copies <see cref="mSheet"/> and <see cref="mRange"/> together i.e. "Main!A1"
		/// </summary>
		public string RangeAddress
		{
			get {				
				// Null unless both sheet and range are non-empty, e.g. sheet "Main" and range
				// "C3:F32" give "Main!C3:F32".
				if (!string.IsNullOrEmpty(mSheet) && !string.IsNullOrEmpty(mRange))
					return (mSheet + "!" + mRange);
				return null;
			}
		}

		/// <seealso cref="mSheet"/>
		public string Sheet
		{
			get { return mSheet; }
			set { mSheet = value; }
		}

		/// <seealso cref="mRange"/>
		public string Range
		{
			get { return mRange; }
			set { mRange = value; }
		}

		/// <summary>
		/// Type of the item i.e. grid, link bar, ...
		/// </summary>
		public BExItemTypeEnum Type
		{
			get { return mItemType; }
			set { mItemType = value; }
		}

		/// <seealso cref="mIsConvertible"/>
		public bool IsConvertible
		{
			get { return mIsConvertible; }
		}

		/// <seealso cref="mRepeatMembers"/>
		public bool RepeatMembers
		{
			get { return mRepeatMembers; }
			set { mRepeatMembers = value; }
		}

		/// <seealso cref="mShowScalingFactors"/>
		public bool ShowScalingFactors
		{
			get { return mShowScalingFactors; }
			set { mShowScalingFactors = value; }
		}

        /// <seealso cref="mContainsPlanningObjects"/>
        public bool ContainsPlanningObjects
        {
            get { return mContainsPlanningObjects; }
        }

        #endregion

        #region Init
        /// <summary>
        /// Constructor
        /// </summary>
        public EaBExItem(EaBExWorkbook iWorkbook, XmlElement iXmlElement)
		{
            mWorkbook = iWorkbook;
			Parse(iXmlElement);
		}

		/// <summary>
		/// Simple consturctor
		/// </summary>
		/// <param name="iName"> </param>
		/// <param name="iItemType"> </param>
		/// <param name="iDataProvider"> </param>
		/// <param name="iRange"> </param>
		/// <param name="iSheet"> </param>
		/// <param name="iIsConvertible"> </param>
		/// <param name="iItemProperties">Properties Dictionary, may link to a dictionary</param>
		public EaBExItem(EaBExWorkbook iWorkbook, string iName, BExItemTypeEnum iItemType, string iDataProvider, string iRange, bool iRepeatMembers, string iSheet, bool iIsConvertible, Dictionary<string, object> iItemProperties, Dictionary<string, string> iTargetDataProviders)
		{
            mWorkbook = iWorkbook;
			mName = iName;
			mItemType = iItemType;
			mDataProvider = iDataProvider;
			mRange = iRange;
			mRepeatMembers = iRepeatMembers;
			mSheet = iSheet;
			mIsConvertible = iIsConvertible;
			mItemProperties = iItemProperties;
			mTargetDataProviders = iTargetDataProviders;
		}

		/// <summary>
		/// Returns a list of target dataproviders, if the item has some
		/// </summary>		
		public List<string> GetTargetDataProviders()
		{
			// Returns null rather than an empty list when there are no target providers; order
			// follows the dictionary's values.
			if (mTargetDataProviders != null && (mTargetDataProviders.Count > 0))
			{
				List<string> lList = new List<string>(mTargetDataProviders.Count);
				foreach (string lTargetDataProvider in mTargetDataProviders.Values)
				{
					lList.Add(lTargetDataProvider);
				}
				return lList;
			}
			return null;
		}

		/// <summary>
		/// Returns a list with the ScrollShapes of the item
		/// </summary>
		internal List<string> GetScrollShapes()
		{
			List<string> lResult = new List<string>();
			if (mItemProperties != null)
			{
				foreach (KeyValuePair<string, object> lPair in mItemProperties)
				{
					if (!string.IsNullOrEmpty(lPair.Key))
					{
						string lShapeName;
						// Keys match case-insensitively by prefix, so "SCROLL_1" and "scrollbar"
						// both count; only string values are taken, and indexed dictionaries are
						// skipped.
						if (lPair.Key.ToLower().StartsWith("scroll"))
						{
							lShapeName = lPair.Value as string;
							if (lShapeName != null)
							{
								lResult.Add(lShapeName);
							}
						}
					}
				}
			}
			// Returns null rather than an empty list when no scroll shape is found.
			if (lResult.Count > 0)
			{
				return lResult;
			}
			return null;
		}

		/// <summary>
		/// Returns the ItemProperty if available, null otherwise
		/// </summary>
		/// <param name="iProperty"></param>
		/// <returns></returns>
		public object GetProperty(string iProperty)
		{
			object lResult;
			if (mItemProperties != null && mItemProperties.TryGetValue(iProperty, out lResult))
				return lResult;
			return null;
		}


		internal Dictionary<string, object> GetAllProperties()
		{
			return mItemProperties;
		}

		#endregion

		#region Xml parsing
		/// <summary>
		/// Parses the XML
		/// </summary>
		private void Parse(XmlElement iXmlElement)
		{
			// Must run first, since every GetProperty call below reads the dictionary it builds.
			ParseGeneric(iXmlElement);

			mName = GetProperty("ITEM_NAME") as string;
			mDataProvider = GetProperty("DATA_PROVIDER") as string;
			mTargetDataProviders = GetProperty("TARGET_DATA_PROVIDER") as Dictionary<string, string>;
			mSheet = GetProperty("SHEET") as string;
			mRange = GetProperty("RANGE") as string;

			string lRenderer = GetProperty("RENDER_CLASS") as string;
			// Without a RENDER_CLASS the item stays UNKNOWN and not convertible, but name,
			// provider, sheet and range are still read above.
			if (lRenderer == null)
			{
				mItemType = BExItemTypeEnum.UNKNOWN;
				mIsConvertible = false;
				return;
			}

			switch (lRenderer)
			{
				case "dramevel.bi.et.analyzer.addin.BExItemGrid":
					mItemType = BExItemTypeEnum.GRID;
					mIsConvertible = true;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemFilter":
					mItemType = BExItemTypeEnum.LIST_OF_FILTERS;
					mIsConvertible = true;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemMessageList":
					mItemType = BExItemTypeEnum.LIST_OF_MESSAGES;
					mIsConvertible = true;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemTextElement":
					// Convertible only when DISPLAY_TEXT_ELEMENTS exists or DISPLAY_STATIC_FILTERS
					// is a BEx true value; an item showing neither is not converted.
					mItemType = BExItemTypeEnum.TEXT_ELEMENT;
					if (GetProperty("DISPLAY_TEXT_ELEMENTS") == null &&
						!EaBExConversionHelper.IsBExTrue(GetProperty("DISPLAY_STATIC_FILTERS") as string))
					{
						mIsConvertible = false;
					}
					else
					{
						mIsConvertible = true;
					}
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemDropDownBox":
					mItemType = BExItemTypeEnum.DROPDOWN;

					string lFilterBy = GetProperty("FILTER_BY") as string;
					// Only a FILTER_BY of exactly "VIEW" blocks conversion; a missing or empty
					// value counts as convertible.
					if (!String.IsNullOrEmpty(lFilterBy) && lFilterBy.Equals("VIEW"))
					{
						//This excludes view based dropdowns
						mIsConvertible = false;
					}
					else
					{
						mIsConvertible = true;
					}
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemRadio":
					mItemType = BExItemTypeEnum.RADIO;
					mIsConvertible = true;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemCheckbox":
					mItemType = BExItemTypeEnum.CHECKBOX;
					mIsConvertible = true;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemNavBlock":
					mItemType = BExItemTypeEnum.NAVIGATION_PANE;
					mIsConvertible = false;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemButton":
					mItemType = BExItemTypeEnum.BUTTON;
					// Must run after mItemType is set to BUTTON, because the check returns false
					// for any other type.
					mContainsPlanningObjects = CheckContainsPlanningObject();
					mIsConvertible = false;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemExceptionList":
					mItemType = BExItemTypeEnum.LIST_OF_EXCEPTIONS;
					mIsConvertible = false;
					break;

				case "dramevel.bi.et.analyzer.addin.BExItemConditionList":
					mItemType = BExItemTypeEnum.LIST_OF_CONDITIONS;
					mIsConvertible = false;
					break;

				default:
					mItemType = BExItemTypeEnum.UNKNOWN;
					mIsConvertible = false;
					break;
			}
		}

		/// <summary>
		/// Parses general stuff - items and planning items
		/// </summary>
		private void ParseGeneric(XmlElement iXmlElement)
		{
			// GetElementsByTagName searches all descendants, so ITEM_PROPERTY nodes nested at any
			// depth are collected.
			XmlNodeList lPropertyNodes = iXmlElement.GetElementsByTagName("ITEM_PROPERTY");
		
			// With no property nodes mItemProperties stays null, and GetProperty then returns null
			// for every key.
			if ((lPropertyNodes != null) && (lPropertyNodes.Count > 0))
			{
				mItemProperties = new Dictionary<string, object>();
				string lKey = null;
				string lValue = null;
				string lIndex = null;
				foreach (XmlNode lPropertyNode in lPropertyNodes)
				{
					lKey = CoUtils.GetNodeValueAsString(lPropertyNode, "Name");

					if (!String.IsNullOrEmpty(lKey))
					{
						lIndex = CoUtils.GetNodeValueAsString(lPropertyNode, "Index");
						lValue = CoUtils.GetNodeValueAsString(lPropertyNode, "Value");
						
						// The first occurrence of a key is stored as a plain string when Index is
						// missing or "0", otherwise as a one-entry index dictionary.
						if (!mItemProperties.ContainsKey(lKey))
						{
							if (lIndex == null || lIndex.Equals("0"))
							{
								mItemProperties.Add(lKey, lValue);
							}
							else
							{
								Dictionary<string, string> lIndexes = new Dictionary<string, string>();
								lIndexes.Add(lIndex, lValue);
								mItemProperties.Add(lKey, lIndexes);
							}

						}
						else
						{
							// A repeated key turns a plain string into an index dictionary,
							// keeping the earlier value under index "0"; for example
							// Name=COMMAND_VALUE seen with Index 0 then 1 ends as {"0": first,
							// "1": second}.
							object lACOnMap = mItemProperties[lKey];
							if (lACOnMap == null || lACOnMap is string)
							{
								//convert to dictionary if not already
								Dictionary<string, string> lIndexes = new Dictionary<string, string>();
								// A repeated Index on the same key makes Dictionary.Add throw an
								// ArgumentException.
								lIndexes.Add("0", lACOnMap as string);
								lIndexes.Add(lIndex, lValue);
								mItemProperties[lKey] = lIndexes;
							}
							else if (lACOnMap is Dictionary<string, string>)
							{
								((Dictionary<string, string>)lACOnMap).Add(lIndex, lValue);
							}
							else
							{
								//shouldn't be the case
								throw new Exception("Invalid BEx Analyzer XML");
							}
						}
					}
				}
			}

	}

		/// <summary>
		/// Checks whether the button executes a planning sequence or planning function
		/// </summary>		
		private bool CheckContainsPlanningObject()
		{
			if (mItemType == BExItemTypeEnum.BUTTON)
			{
				Dictionary<string, string> lCommandValue = GetProperty("COMMAND_VALUE") as Dictionary<string, string>;
				if (lCommandValue != null)
				{
					if (lCommandValue.ContainsValue("EXECUTE_PLANNING_SEQUENCE") ||
						lCommandValue.ContainsValue("EXECUTE_PLANNING_FUNCTION"))
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region Clone
		/// <summary>
		/// Clones the EaBExItem
		/// </summary>		
		public object Clone()
		{
			// The property and target-provider dictionaries are shared with the clone, so changing
			// one changes the other.
			EaBExItem lClone = new EaBExItem(mWorkbook, mName, mItemType, mDataProvider, mRange, mRepeatMembers, mSheet, mIsConvertible, mItemProperties, mTargetDataProviders);
			lClone.mShowScalingFactors = mShowScalingFactors;
			lClone.mContainsPlanningObjects = mContainsPlanningObjects;
            
            return lClone;
        }

		#endregion
	}
}
