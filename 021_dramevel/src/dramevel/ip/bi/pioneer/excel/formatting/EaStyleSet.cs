/*
 * Keeps a named set of EaStyle objects keyed by style name, with an optional image, and offers
 * lookup, add, delete and name listing. The nested StyleNames class holds the fixed style names
 * and prefixes the static helpers check for. Those helpers build levelled and column variants of
 * names and test whether a list of names completes a group. Clone gives a deep copy of the styles,
 * Equals and GetHashCode go by name only, and IsExactlyTheSame compares two sets by their
 * serialized bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.excel.formatting
{
    [Serializable]
	public class EaStyleSet : ICloneable
	{
		private string mName;
		private Image mImage;		
		/// <summary>
		/// Keys match each style's Name at the time it was added; renaming a style later does not
		/// change its key.
		/// </summary>
		protected Dictionary<String, EaStyle> mStyles = new Dictionary<string,EaStyle>();
		
		public static class StyleNames
		{
            public static string Dummy = "Dummy";

            public static string DimensionCell = "SAPDimensionCell";
            public static string HierarchyCell = "SAPHierarchyCell";            
            public static string MemberCell = "SAPMemberCell";
            public static string MemberTotalCell = "SAPMemberTotalCell";
            public static string DataCell = "SAPDataCell";
            public static string DataTotalCell = "SAPDataTotalCell";
            public static string GroupingFillCell = "SAPGroupingFillCell";

            public static string EditableDataCell = "SAPEditableDataCell";
            public static string ReadonlyDataCell = "SAPReadonlyDataCell";
            public static string LockedDataCell = "SAPLockedDataCell";
            public static string EditableDataTotalCell = "SAPEditableDataTotalCell";
            public static string ReadonlyDataTotalCell = "SAPReadonlyDataTotalCell";
            public static string LockedDataTotalCell = "SAPLockedDataTotalCell";

            public static string Emphasized = "SAPEmphasized";
            public static string EmphasizedTotal = "SAPEmphasizedTotal";
            public static string EmphasizedEditableDataCell = "SAPEmphasizedEditableDataCell";
            public static string EmphasizedEditableDataTotalCell = "SAPEmphasizedEditableDataTotalCell";
            public static string EmphasizedReadonlyDataCell = "SAPEmphasizedReadonlyDataCell";
            public static string EmphasizedReadonlyDataTotalCell = "SAPEmphasizedReadonlyDataTotalCell";
            public static string EmphasizedLockedDataCell = "SAPEmphasizedLockedDataCell";
            public static string EmphasizedLockedDataTotalCell = "SAPEmphasizedLockedDataTotalCell";

            public static string ExceptionLevel1 = "SAPExceptionLevel1";
            public static string ExceptionLevel2 = "SAPExceptionLevel2";
            public static string ExceptionLevel3 = "SAPExceptionLevel3";
            public static string ExceptionLevel4 = "SAPExceptionLevel4";
            public static string ExceptionLevel5 = "SAPExceptionLevel5";
            public static string ExceptionLevel6 = "SAPExceptionLevel6";
            public static string ExceptionLevel7 = "SAPExceptionLevel7";
            public static string ExceptionLevel8 = "SAPExceptionLevel8";
            public static string ExceptionLevel9 = "SAPExceptionLevel9";

            public static string Border = "SAPBorder";
            public static string HierarchyOddCell = "SAPHierarchyOddCell";
            public static string MessageText = "SAPMessageText";
            public static string Formula = "SAPFormula";
            public static string Error = "SAPError";
            public static string DataRemoved = "SAPDataRemoved";

            /// <summary>
            /// Holds 23 of the names above; MemberCell, MemberTotalCell, HierarchyCell,
            /// HierarchyOddCell, Formula and the emphasized names are not in it. Static fields are
            /// initialized in textual order, so this array must stay below the names it uses or it
            /// would hold nulls.
            /// </summary>
            public static string[] ForcedStylesList = new string[] { 
                DimensionCell, 
                DataCell, 
                DataTotalCell, 
                GroupingFillCell,
                EditableDataCell, ReadonlyDataCell, LockedDataCell, EditableDataTotalCell, ReadonlyDataTotalCell, LockedDataTotalCell,
                ExceptionLevel1, ExceptionLevel2, ExceptionLevel3, ExceptionLevel4, ExceptionLevel5, ExceptionLevel6, ExceptionLevel7, ExceptionLevel8, ExceptionLevel9, 
                Border, DataRemoved, Error, MessageText};

            public static string MemberGroupPrefix = "SAPMem";
            public static string HierGroupPrefix = "SAPHier";
        }// END StyleNames

		public EaStyleSet()
		{
		}

		/// <summary>
		/// Rejects a null or empty name; the parameterless constructor leaves the name null.
		/// </summary>
		public EaStyleSet(string iName)
		{
			if (string.IsNullOrEmpty(iName))
				throw new Exception(("iName is empty"));
			mName = iName;
		}


		public string Name
		{
			set { mName = value; }
			get { return mName; }
		}

		public Image Image
		{
			set { mImage = value; }
			get { return mImage; }
		}
		
		/// <summary>
		/// The setter empties the set and then adds each style by Name. A duplicate or null name
		/// throws from Dictionary.Add, and the styles added before it stay in place. A null array
		/// throws after the set has been cleared. The getter returns a new array, so changing that
		/// array does not change the set.
		/// </summary>
		public EaStyle[] Styles
		{
			set
			{
				mStyles.Clear();
				foreach (EaStyle style in value)
					mStyles.Add(style.Name, style);
			}
			get
			{
				EaStyle[] styles = new EaStyle[mStyles.Values.Count];
				mStyles.Values.CopyTo(styles, 0);
				return styles;
			}
		}

		/// <summary>
		/// Returns null when no style has that name; a null name makes TryGetValue throw.
		/// </summary>
		public EaStyle GetStyle(string iName)
		{
			EaStyle rEaStyle = null;
			mStyles.TryGetValue(iName, out rEaStyle);

			return rEaStyle;
		}

		/// <summary>
		/// When CrUtils.registryGet returns "False" for the key in the call, compared ignoring
		/// case, every name counts as contained; any other result, null included, falls back to a
		/// key lookup.
		/// </summary>
		public bool ContainStyle(string name)
		{
            if(string.Compare(CrUtils.registryGet("RESTRICT_SAP_STYLE"), bool.FalseString, true) == 0)
                return true;

			return mStyles.ContainsKey(name);
		}

		/// <summary>
		/// Adds or replaces by name, so the last style added under a name wins; an empty name is
		/// accepted.
		/// </summary>
		public void Add(EaStyle iStyle)
		{
			if (iStyle == null)
				throw new Exception("iStyle is empty");
			if (iStyle.Name == null)
				throw new Exception("iStyle.Name is empty");

			if (mStyles.ContainsKey(iStyle.Name))
				mStyles[iStyle.Name] = iStyle;
			else
				mStyles.Add(iStyle.Name, iStyle);
		}

		/// <summary>
		/// Removing a name that is not present does nothing.
		/// </summary>
		public void Delete(string iName)
		{
			if (mStyles.ContainsKey(iName)) 
				mStyles.Remove(iName);
		}

		/// <summary>
		/// Returns a new list, so later changes to the set do not show in it.
		/// </summary>
		public List<String> GetStyleNames()
		{
			String[] keys = new String[mStyles.Keys.Count];
			mStyles.Keys.CopyTo(keys,0);

			return new List<string>(keys);
		}
		
		public static string GetColumnsVersion(String iString) 
		{
			return iString + "X";
		}

		// For each level, we could pass a different style. Add number as suffix to identify the level
		public static string GetLevelledVersion(string iString, bool iIsX, int iLevel)
		{
			// The level goes before the X suffix: for "Cell", level 2 gives "Cell2", or "Cell2X"
			// when iIsX is true.
			if(iIsX)
				return GetColumnsVersion(iString + iLevel);

			return iString + iLevel;
		}
		
		
		public static bool IsMemberGroupComplete(List<String> iStyleNames)
		{
			bool _Complete = false;
			if (iStyleNames.Contains(StyleNames.MemberCell) && iStyleNames.Contains(StyleNames.MemberTotalCell))
				_Complete = true;
			return _Complete;
		}

		public static bool IsEmphasizeGroupComplete(List<String> iStyleNames)
		{
			bool _Complete = false;
			if (iStyleNames.Contains(StyleNames.Emphasized))
				_Complete = true;
			return _Complete;
		}

		public static bool IsHierGroupComplete(List<String> iSapStylesInWb)
		{
			bool _Complete = false;
			// Either the plain hierarchy name or its level 0 variant, that name with "0" appended,
			// completes the group.
			if (iSapStylesInWb.Contains(StyleNames.HierarchyCell) ||
                iSapStylesInWb.Contains(GetLevelledVersion(StyleNames.HierarchyCell, false, 0))
				)
				_Complete = true;

			return _Complete;
		}


        #region ICloneable Members

        /// <summary>
        /// The reflection loop clones the Image, since Image implements ICloneable, and shares the
        /// name string. It copies the dictionary by reference, because Dictionary does not
        /// implement ICloneable.
        /// </summary>
        public object Clone()
        {
            EaStyleSet _EaStyleSet = new EaStyleSet();

            System.Reflection.FieldInfo[] _Info = _EaStyleSet.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Public);

            int i = 0;
            foreach (System.Reflection.FieldInfo _FieldInfo in _Info)
            {
                if (_FieldInfo.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable _ICloneable = (ICloneable)_FieldInfo.GetValue(this);
                    if (_ICloneable != null)
                        _Info[i].SetValue(_EaStyleSet, _ICloneable.Clone());
                }
                else
                {
                    _Info[i].SetValue(_EaStyleSet, _FieldInfo.GetValue(this));
                }
                i++;
            }

            // The shared dictionary is replaced by a new one holding clones of each style, keyed
            // by the clone's name. Without this, the copy and the original would add to and remove
            // from the same dictionary.
            _EaStyleSet.mStyles = new Dictionary<string, EaStyle>();
            foreach (EaStyle _EaStyle in mStyles.Values)
            {
                EaStyle _TempStyle = (EaStyle)_EaStyle.Clone();
                _EaStyleSet.mStyles.Add(_TempStyle.Name, _TempStyle);
            }

            return _EaStyleSet;
        }
        #endregion

        /// <summary>
        /// Two sets are equal when their types and names match, whatever styles they hold; with a
        /// null or empty name a set is not even equal to itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            { return false; }

            if (GetType() != obj.GetType())
            { return false; }

            EaStyleSet _Eq = (EaStyleSet)obj;

            // If mName is empty, this cannot equal to any other obj.
            if (string.IsNullOrEmpty(mName))
            { return false; }

            return mName.Equals(_Eq.mName);
        }

        /// <summary>
        /// Matches Equals by hashing the name; with no name it falls back to the object's own hash.
        /// </summary>
        public override int GetHashCode()
        {
            int _Tmp = 0;
            if (mName!= null)
            { _Tmp = mName.GetHashCode(); }
            else
            { _Tmp = base.GetHashCode();  }

            return _Tmp;
        }

        /// <summary>
        /// Unlike Equals, this compares contents. A differing style count returns false at once.
        /// Otherwise both sets are serialized with BinaryFormatter and their Base64 texts are
        /// compared, so the names, image and every style must serialize to the same bytes. Every
        /// object reachable from either set must be serializable, or Serialize throws.
        /// </summary>
        internal bool IsExactlyTheSame(EaStyleSet lSapStyleSet)
        {
            bool _Result = true;
                        
            if (lSapStyleSet.mStyles.Count != this.mStyles.Count)
                _Result = false;
            else
            {
                BinaryFormatter _Formatter = new BinaryFormatter();
                MemoryStream _DefinedStyleSet = new MemoryStream();
                _Formatter.Serialize(_DefinedStyleSet, this);

                MemoryStream _SapStyleSet = new MemoryStream();
                _Formatter.Serialize(_SapStyleSet, lSapStyleSet);

                string _StyleSetString = ConvertMemoryStreamToString(_DefinedStyleSet);
                string _SapStyleSetString = ConvertMemoryStreamToString(_SapStyleSet);

                _DefinedStyleSet.Close();
                _SapStyleSet.Close();

                _Result = _StyleSetString.Equals(_SapStyleSetString);
            }

            return _Result;
        }

        /// <summary>
        /// Serialize leaves the stream at its end, so it is rewound before reading; the whole
        /// buffer is then encoded as Base64, so equal strings mean equal bytes.
        /// </summary>
        private string ConvertMemoryStreamToString(MemoryStream ms)
        {
            ms.Seek(0, SeekOrigin.Begin);
            Byte[] _BytesClass = new byte[ms.Length];
            ms.Read(_BytesClass, 0, (int)ms.Length);

            return Convert.ToBase64String(_BytesClass);
        }
    }
}
