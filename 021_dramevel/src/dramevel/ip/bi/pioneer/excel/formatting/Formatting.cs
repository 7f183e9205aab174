namespace dramevel.ip.bi.pioneer.excel.formatting
{
	using System;

	using dramevel.ip.bi.pioneer.excel.xl;

	/// <summary>
	/// This class represents an Excel Border. All properties of this class correspond to the properties of Excel Border interface. Some of the properties
	/// (i.e. Color, ColorIndex) can be null for this class in some scenarios where the same properties for Excel Border class would hold values.
	/// An instance of this class is created when we get Border of a cell.
	/// </summary>
	[Serializable]
	public class EaBorder : ICloneable
	{
		private double? mColor;
		private int? mColorIndex;
		private int? mLineStyle;
		private int? mThemeColor;
		private double? mTintAndShade;
		private int? mWeight;
		public double? Color
		{
			get
			{
				return mColor;
			}
			set
			{
				mColor = value;
			}
		}
		public int? ColorIndex
		{
			get
			{
				return mColorIndex;
			}
			set
			{
				mColorIndex = value;
			}
		}
		public int? LineStyle
		{
			get
			{
				return mLineStyle;
			}
			set
			{
				mLineStyle = value;
			}
		}
		public int? ThemeColor
		{
			get
			{
				return mThemeColor;
			}
			set
			{
				mThemeColor = value;
			}
		}
		public double? TintAndShade
		{
			get
			{
				return mTintAndShade;
			}
			set
			{
				mTintAndShade = value;
			}
		}
		public int? Weight
		{
			get
			{
				return mWeight;
			}
			set
			{
				mWeight = value;
			}
		}

		/// <summary>
		/// This method copies all the properties of an Excel Border interface to this class
		/// </summary>
		/// <param name="iBorder">Excel Border interface which needs to be copied</param>
		public void Copy(IBorder iBorder)
		{
			mLineStyle = (int)iBorder.LineStyle;
			// This is reset before the try block so that a failure, or a missing theme colour,
			// reliably triggers the plain-colour fallback below.
			mThemeColor = null;
			// Reading the theme colour can throw for some borders. Any failure is swallowed so
			// that mThemeColor stays null and the code falls back to ColorIndex and Color.
			try
			{
				if (iBorder.ThemeColor != null)
				{
					object themeColor = iBorder.ThemeColor;
					int parsedThemeColor;
					// ThemeColor arrives as an object. A boxed uint is converted directly, and any
					// other value is parsed from its text. If neither works, mThemeColor stays
					// null and the plain colour is read below.
					mThemeColor = (themeColor is uint) ? Convert.ToInt32((uint)themeColor) : int.TryParse(iBorder.ThemeColor?.ToString(), out parsedThemeColor) ? parsedThemeColor : (int?)null;
					object tintAndShade = iBorder.TintAndShade;
					double parsedTintAndShade;
					mTintAndShade = (tintAndShade is double) ? (double)tintAndShade : double.TryParse(iBorder.TintAndShade?.ToString(), out parsedTintAndShade) ? parsedTintAndShade : (double?)null;
				}
			}
			catch (Exception) { }
			// Only one colour form is kept per border. A theme colour with its tint takes
			// priority, and the plain colour fields are read only when no theme colour was
			// obtained.
			if (null == mThemeColor)
			{
				mColorIndex = (int)iBorder.ColorIndex;
				mColor = (double)iBorder.Color;
			}
			mWeight = (int)iBorder.Weight;
		}
		#region ICloneable Members

		/// <summary>
		/// This makes a field-by-field copy through reflection, so any field added later is
		/// included automatically.
		/// </summary>
		public Object Clone()
		{
			EaBorder clone = new EaBorder();
			System.Reflection.FieldInfo[] fields = clone.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			int i = 0;
			foreach (System.Reflection.FieldInfo f in fields)
			{
				// Fields whose type implements ICloneable are deep-cloned, and others are copied
				// as they are. A null cloneable field stays at the new instance's default.
				// Nullable value types do not implement ICloneable, so every field here is copied
				// by value.
				if (f.FieldType.GetInterface("ICloneable", true) != null)
				{
					ICloneable cloneable = (ICloneable)f.GetValue(this);
					if (cloneable != null)
					{
						fields[i].SetValue(clone, cloneable.Clone());
					}
				}
				else
				{
					fields[i].SetValue(clone, f.GetValue(this));
				}
				i++;
			}
			return clone;
		}

		#endregion
	}


	[Serializable]
	public class EaColorStop : ICloneable
	{
		private double? mColor;
		private double? mPosition;
		private int? mThemeColor;
		private double? mTintAndShade;

		public double? Color
		{
			get
			{
				return mColor;
			}
			set
			{
				mColor = value;
			}
		}
		public double? Position
		{
			get
			{
				return mPosition;
			}
			set
			{
				mPosition = value;
			}
		}
		public int? ThemeColor
		{
			get
			{
				return mThemeColor;
			}
			set
			{
				mThemeColor = value;
			}
		}
		public double? TintAndShade
		{
			get
			{
				return mTintAndShade;
			}
			set
			{
				mTintAndShade = value;
			}
		}

		/// <summary>
		/// This method copies all the properties of an Excel ColorStop interface to this class
		/// </summary>
		/// <param name="iColorStop">Excel ColorStop interface which needs to be copied</param>
		public void Copy(IColorStop iColorStop)
		{
			mPosition = iColorStop.Position;
			try
			{
				// A ThemeColor of zero is treated as "no theme colour". The stop then stores only
				// its plain Color.
				if (iColorStop.ThemeColor != 0)
				{
					mThemeColor = iColorStop.ThemeColor;
					mTintAndShade = (double)iColorStop.TintAndShade;
				}
			}
			catch (Exception) { }
			// mThemeColor is not reset in this method, so a second Copy on the same instance can
			// keep a theme colour from an earlier source.
			if (null == mThemeColor)
			{
				mColor = (double)iColorStop.Color;
			}
		}
		#region ICloneable Members

		public Object Clone()
		{
			EaColorStop clone = new EaColorStop();
			System.Reflection.FieldInfo[] fields = clone.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			int i = 0;
			foreach (System.Reflection.FieldInfo f in fields)
			{
				if (f.FieldType.GetInterface("ICloneable", true) != null)
				{
					ICloneable cloneable = (ICloneable)f.GetValue(this);
					if (cloneable != null)
					{
						fields[i].SetValue(clone, cloneable.Clone());
					}
				}
				else
				{
					fields[i].SetValue(clone, f.GetValue(this));
				}
				i++;
			}
			return clone;
		}

		#endregion
	}

	[Serializable]
	public class EaGradient : ICloneable
	{
		private System.Collections.Generic.List<EaColorStop> mColorStops = new System.Collections.Generic.List<EaColorStop>();
		private double? mDegree;
		private double? mRectangleBottom;
		private double? mRectangleLeft;
		private double? mRectangleRight;
		private double? mRectangleTop;

		/// <summary>
		/// The getter returns a fresh array, so resizing it does not change this gradient. The
		/// elements are the same EaColorStop objects, though, so editing one of them does change
		/// the gradient.
		/// </summary>
		public EaColorStop[] ColorStops
		{
			get
			{
				EaColorStop[] colorStopArr = new EaColorStop[mColorStops.Count];
				mColorStops.CopyTo(colorStopArr);
				return colorStopArr;
			}
			set
			{
				// The setter stores the given stop objects without copying them. A null array
				// throws in the foreach only after the existing stops are cleared.
				mColorStops.Clear();
				foreach (EaColorStop colorStop in value)
				{
					mColorStops.Add(colorStop);
				}
			}
		}
		public double? Degree
		{
			get
			{
				return mDegree;
			}
			set
			{
				mDegree = value;
			}
		}
		public double? RectangleBottom
		{
			get
			{
				return mRectangleBottom;
			}
			set
			{
				mRectangleBottom = value;
			}
		}
		public double? RectangleLeft
		{
			get
			{
				return mRectangleLeft;
			}
			set
			{
				mRectangleLeft = value;
			}
		}
		public double? RectangleRight
		{
			get
			{
				return mRectangleRight;
			}
			set
			{
				mRectangleRight = value;
			}
		}
		public double? RectangleTop
		{
			get
			{
				return mRectangleTop;
			}
			set
			{
				mRectangleTop = value;
			}
		}

		/// <summary>
		/// This method copies all the properties of an Excel Gradient interface to this class
		/// </summary>
		/// <param name="iGradient">Excel Gradient interface which needs to be copied</param>
		public void Copy(IGradient iGradient)
		{
			mDegree = (double?)iGradient.Degree;
			mRectangleBottom = (double?)iGradient.RectangleBottom;
			mRectangleLeft = (double?)iGradient.RectangleLeft;
			mRectangleRight = (double?)iGradient.RectangleRight;
			mRectangleTop = (double?)iGradient.RectangleTop;
			SetColorStops(iGradient.ColorStops);
		}

		/// <summary>
		/// This method copies the IColorStops interface parameter into an internal datastructure
		/// in this class
		/// </summary>
		/// <param name="iColorStops"> IColorStops interface </param>
		private void SetColorStops(IColorStops iColorStops)
		{
			// Stops are rebuilt from the source, in enumeration order, on every copy.
			mColorStops.Clear();
			foreach (IColorStop iColorStop in iColorStops)
			{
				EaColorStop colorStop = new EaColorStop();
				colorStop.Copy(iColorStop);
				mColorStops.Add(colorStop);
			}
		}
		#region ICloneable Members

		public Object Clone()
		{
			EaGradient clone = new EaGradient();
			System.Reflection.FieldInfo[] fields = clone.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			int i = 0;
			foreach (System.Reflection.FieldInfo f in fields)
			{
				if (f.FieldType.GetInterface("ICloneable", true) != null)
				{
					ICloneable cloneable = (ICloneable)f.GetValue(this);
					if (cloneable != null)
					{
						fields[i].SetValue(clone, cloneable.Clone());
					}
				}
				else
				{
					fields[i].SetValue(clone, f.GetValue(this));
				}
				i++;
			}
			// The reflection loop above copies the list reference, which would leave both objects
			// sharing one list. Here the clone gets its own list of cloned stops, so editing one
			// gradient's stops never changes the other's.
			if (null != mColorStops)
			{
				clone.mColorStops = new System.Collections.Generic.List<EaColorStop>(mColorStops.Count);
				for (i = 0; i < mColorStops.Count; i++)
				{
					clone.mColorStops.Add((EaColorStop)mColorStops[i].Clone());
				}
			}
			return clone;
		}

		#endregion
	}

	/// <summary>
	/// This class represents an Excel Interior. All properties of this class correspond to the properties of Excel Interior interface. Some of the properties
	/// (i.e. Color, ColorIndex) can be null for this class in some scenarios where the same properties for Excel Interior class would hold values.
	/// An instance of this class is created when we get Interior of a cell.
	/// </summary>
	[Serializable]
	public class EaInterior : ICloneable
	{
		private double? mColor;
		private int? mColorIndex;
		private EaGradient mGradient;
		private bool? mInvertIfNegative;
		private int? mPattern;
		private double? mPatternColor;
		private int? mPatternColorIndex;
		private int? mPatternThemeColor;
		private double? mPatternTintAndShade;
		private int? mThemeColor;
		private double? mTintAndShade;

		public double? Color
		{
			get
			{
				return mColor;
			}
			set
			{
				mColor = value;
			}
		}
		public int? ColorIndex
		{
			get
			{
				return mColorIndex;
			}
			set
			{
				mColorIndex = value;
			}
		}
		public EaGradient Gradient
		{
			get
			{
				return mGradient;
			}
			set
			{
				mGradient = value;
			}
		}
		public bool? InvertIfNegative
		{
			get
			{
				return mInvertIfNegative;
			}
			set
			{
				mInvertIfNegative = value;
			}
		}
		public int? Pattern
		{
			get
			{
				return mPattern;
			}
			set
			{
				mPattern = value;
			}
		}
		public double? PatternColor
		{
			get
			{
				return mPatternColor;
			}
			set
			{
				mPatternColor = value;
			}
		}
		public int? PatternColorIndex
		{
			get
			{
				return mPatternColorIndex;
			}
			set
			{
				mPatternColorIndex = value;
			}
		}
		public int? PatternThemeColor
		{
			get
			{
				return mPatternThemeColor;
			}
			set
			{
				mPatternThemeColor = value;
			}
		}
		public double? PatternTintAndShade
		{
			get
			{
				return mPatternTintAndShade;
			}
			set
			{
				mPatternTintAndShade = value;
			}
		}
		public int? ThemeColor
		{
			get
			{
				return mThemeColor;
			}
			set
			{
				mThemeColor = value;
			}
		}
		public double? TintAndShade
		{
			get
			{
				return mTintAndShade;
			}
			set
			{
				mTintAndShade = value;
			}
		}

		/// <summary>
		/// This method copies all the properties of an Excel Interior interface to this class
		/// </summary>
		/// <param name="iInterior">Excel Interior interface which needs to be copied</param>
		public void Copy(IInterior iInterior)
		{
			// A null interior leaves every field unchanged.
			if (null == iInterior)
			{
				return;
			}
			mPattern = (int)iInterior.Pattern;
			// This is cleared first so that a non-gradient pattern never keeps a gradient from an
			// earlier copy.
			mGradient = null;
			// Both gradient patterns copy only the gradient. Their colour and pattern-colour
			// fields are left untouched.
			if (mPattern.Value == (int)EaXlPattern.xlPatternLinearGradient)
			{
				mGradient = new EaGradient();
				mGradient.Copy(iInterior.Gradient);
			}
			else if (mPattern.Value == (int)EaXlPattern.xlPatternRectangularGradient)
			{
				mGradient = new EaGradient();
				mGradient.Copy(iInterior.Gradient);
			}
			else if (mPattern.Value != (int)EaXlPattern.xlPatternNone)
			{
				mThemeColor = null;
				try
				{
					// Only positive theme colours count. Zero, null, or a value that cannot be
					// read falls through to ColorIndex and Color.
					if (iInterior.ThemeColor != null && (int)iInterior.ThemeColor > 0)
					{
						mThemeColor = (int)iInterior.ThemeColor;
						mTintAndShade = (double)iInterior.TintAndShade;
					}
				}
				catch (Exception) { }
				if (null == mThemeColor)
				{
					mColorIndex = (int)iInterior.ColorIndex;
					mColor = (double)iInterior.Color;
				}
				mPatternThemeColor = null;
				try
				{
					// The pattern colour follows the same rule, independently of the fill: a theme
					// colour when one is positive, otherwise the index and plain colour.
					if (iInterior.PatternThemeColor != null && (int)iInterior.PatternThemeColor > 0)
					{
						mPatternThemeColor = (int)iInterior.PatternThemeColor;
						mPatternTintAndShade = (double)iInterior.PatternTintAndShade;
					}
				}
				catch (Exception) { }
				if (null == mPatternThemeColor)
				{
					mPatternColorIndex = (int)iInterior.PatternColorIndex;
					// PatternColor can arrive boxed as an int or as a double. Unboxing needs the
					// exact type, so each case is cast separately.
					mPatternColor = (iInterior.PatternColor is int) ? (int)iInterior.PatternColor : (double)iInterior.PatternColor;
				}
			}
		}
		#region ICloneable Members

		public Object Clone()
		{
			// The reflection loop gives the clone its own EaGradient, because EaGradient
			// implements ICloneable. The nullable fields are copied by value.
			EaInterior clone = new EaInterior();
			System.Reflection.FieldInfo[] fields = clone.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			int i = 0;
			foreach (System.Reflection.FieldInfo f in fields)
			{
				if (f.FieldType.GetInterface("ICloneable", true) != null)
				{
					ICloneable cloneable = (ICloneable)f.GetValue(this);
					if (cloneable != null)
					{
						fields[i].SetValue(clone, cloneable.Clone());
					}
				}
				else
				{
					fields[i].SetValue(clone, f.GetValue(this));
				}
				i++;
			}
			return clone;
		}

		#endregion
	}
}
