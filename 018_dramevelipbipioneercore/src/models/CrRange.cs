using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.selector;


namespace dramevel.ip.bi.pioneer.core.models {
	/// <summary>
	/// Description of a rectangular range of cells in a grid.
	/// PX-QX and PY-QY define opposite corners of the range.
	/// </summary>
	public class CrRange {
		/// <summary>
		/// Corners are stored as given and never normalized, so PX may be greater than QX and PY
		/// greater than QY.
		/// </summary>
		private int mPX;
		private int mPY;
		private int mQX;
		private int mQY;

		/// <summary>X position of first corner.</summary>
		public int PX {
			get { return mPX; }
			set { mPX = value; }
		}
		/// <summary>Y position of first corner.</summary>
		public int PY {
			get { return mPY; }
			set { mPY = value; }
		}
		/// <summary>X position of opposite corner.</summary>
		public int QX {
			get { return mQX; }
			set { mQX = value; }
		}
		/// <summary>Y position of opposite corner.</summary>
		public int QY {
			get { return mQY; }
			set { mQY = value; }
		}

		/// <param name="iPX">X position of first corner.</param>
		/// <param name="iPY">Y position of first corner.</param>
		/// <param name="iQX">X position of opposite corner.</param>
		/// <param name="iQY">Y position of opposite corner.</param>
		public CrRange(int iPX, int iPY, int iQX, int iQY) {
			mPX = iPX;
			mPY = iPY;
			mQX = iQX;
			mQY = iQY;
		}
		/// <param name="iPX">X position.</param>
		/// <param name="iPY">Y position.</param>
		public CrRange(int iPX, int iPY)
			:this(iPX, iPY, iPX, iPY) {
		}
		/// <summary>
		/// Modifies corners of range by specified values.
		/// </summary>
		/// <param name="iX">Offset in X direction.</param>
		/// <param name="iY">Offset in Y direction.</param>
		public void Offset(int iX, int iY) {
			// All four coordinates shift together, e.g. (1,1)-(2,3) offset by (2,-1) becomes
			// (3,0)-(4,2). Without a checked context, int overflow wraps.
			mPX += iX;
			mPY += iY;
			mQX += iX;
			mQY += iY;
		}
	}


}
