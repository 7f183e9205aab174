/*
 * Wraps either a linear or a rectangular Excel gradient behind IGradient. The constructor used
 * decides which field is set, and the other field stays null. Members that belong to the other
 * gradient kind read back 0 and ignore writes. ColorStops is wrapped lazily and cached, and Copy
 * uses it to replace all stops with those of an EaGradient. Calls reach the COM objects directly,
 * not through the office accessor.
 */
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.core.main;


namespace dramevel.ip.bi.pioneer.addins.xlwrap {
  public class GradientWrap : IGradient {

    private Microsoft.Office.Interop.Excel.LinearGradient mLinearGradient;
    private Microsoft.Office.Interop.Excel.RectangularGradient mRectangularGradient;
    /// <summary>
    /// Created on first ColorStops access and reused afterwards, so repeated reads return the same
    /// wrapper.
    /// </summary>
    private ColorStopsWrap mColors;

    public GradientWrap(Microsoft.Office.Interop.Excel.LinearGradient linearGradient) {
      mLinearGradient = linearGradient;
    }

    public GradientWrap(Microsoft.Office.Interop.Excel.RectangularGradient rectangularGradient) {
      mRectangularGradient = rectangularGradient;
    }
    #region IGradient Members

    /// <summary>
    /// Copies only the geometry values the source actually holds. The setters then drop values that
    /// don't fit the wrapped kind, so Degree only takes effect on linear gradients and the
    /// Rectangle values only on rectangular ones.
    /// </summary>
    public void Copy (EaGradient iGradient) {
      if(iGradient.Degree != null) {
        this.Degree = iGradient.Degree.Value;
      }
      if(iGradient.RectangleBottom != null) {
        this.RectangleBottom = iGradient.RectangleBottom.Value;
      }
      if(iGradient.RectangleLeft != null) {
        this.RectangleLeft = iGradient.RectangleLeft.Value;
      }
      if(iGradient.RectangleRight != null) {
        this.RectangleRight = iGradient.RectangleRight.Value;
      }
      if(iGradient.RectangleTop != null) {
        this.RectangleTop = iGradient.RectangleTop.Value;
      }
      // Checked only in Debug builds: the target is expected to hold exactly two stops before they
      // are cleared.
      System.Diagnostics.Debug.Assert(this.ColorStops.Count == 2);
      IColorStops wColorStops = ColorStops;
      // Existing stops are removed first, so the result holds exactly the source's stops. For
      // example, a source with stops at 0, 0.5 and 1 leaves three stops.
      if(wColorStops.Count > 0)
      {
        wColorStops.Clear();
      }

      this.CopyEaColorStopsToIColorStop(wColorStops, iGradient);
    }

    /// <summary>
    /// Adds each source stop at its Position, which must hold a value, and then lets the new stop
    /// copy the rest of that stop's settings. The stops are added in the order the source lists
    /// them.
    /// </summary>
    private void CopyEaColorStopsToIColorStop(IColorStops iColorStops, EaGradient iGradient) {
      foreach (EaColorStop wEaColorStop in iGradient.ColorStops) {
        IColorStop iColorStop = iColorStops.Add(wEaColorStop.Position.Value);
        iColorStop.Copy(wEaColorStop);
      }
    }
    public IColorStops ColorStops {
      get {
        if (mColors == null) {
          // A null linear gradient means the wrapper was built from a rectangular gradient.
          if (mLinearGradient == null) {
            mColors = new ColorStopsWrap(mRectangularGradient.ColorStops);
          } else {
            mColors = new ColorStopsWrap(mLinearGradient.ColorStops);
          }
        }
        return mColors;
      }
    }

    /// <summary>
    /// Reads back 0 for rectangular gradients, and writes are ignored for them.
    /// </summary>
    public double Degree {
      get {
        if (mLinearGradient != null) {
          return mLinearGradient.Degree;
        }
        return 0;
      }
      set {
        if (mLinearGradient != null) {
          mLinearGradient.Degree = value;
        }
      }
    }

    /// <summary>
    /// Like the other Rectangle values, this reads back 0 and ignores writes when the wrapper holds
    /// a linear gradient.
    /// </summary>
    public double RectangleBottom {
      get {
        if (mRectangularGradient != null) {
          return mRectangularGradient.RectangleBottom;
        }
        return 0;
      }
      set {
        if (mRectangularGradient != null) {
          mRectangularGradient.RectangleBottom = value;
        }
      }
    }

    public double RectangleLeft {
      get {
        if (mRectangularGradient != null) {
          return mRectangularGradient.RectangleLeft;
        }
        return 0;
      }
      set {
        if (mRectangularGradient != null) {
          mRectangularGradient.RectangleLeft = value;
        }
      }
    }

    public double RectangleRight {
      get {
        if (mRectangularGradient != null) {
          return mRectangularGradient.RectangleRight;
        }
        return 0;
      }
      set {
        if (mRectangularGradient != null) {
          mRectangularGradient.RectangleRight = value;
        }
      }
    }
    public double RectangleTop {
      get {
        if (mRectangularGradient != null) {
          return mRectangularGradient.RectangleTop;
        }
        return 0;
      }
      set {
        if (mRectangularGradient != null) {
          mRectangularGradient.RectangleTop = value;
        }
      }
    }
    #endregion
  }
}
