/*
 * Wraps a PowerPoint interop shape behind IPaPptShape and keeps the shape's Id and its slide's
 * SlideID so the live COM object can be found again when the cached reference stops working.
 * Nearly every member goes through the Shape property, which tests the cached object and otherwise
 * searches the active presentation by those two ids. When no shape can be found, getters return
 * fallback values such as an empty string, Single.MinValue, msoFalse, -1 or null, and most setters
 * do nothing. Related objects are returned as new wrappers around the matching interop objects,
 * and Dispose releases the COM reference.
 */
using System;
using System.Runtime.InteropServices;

using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The interop shape field is not serialized, so after deserialization the cached reference is
    /// null, the validity test fails, and the shape is found again from the stored slide and shape
    /// ids.
    /// </summary>
    [Serializable]
    class PaPptShapeWrap : IPaPptShape, IDisposable
    {
        #region private members

        /// <summary>
        /// Holds the last value given to the Hyperlink setter; the getter returns it without
        /// reading the hyperlink already stored on the shape.
        /// </summary>
        private string _link;
        /// <summary>
        /// For building a custom id of the form slide_shape
        /// </summary>
        private int _shapeId;

        /// <summary>
        /// For building a id of the form slide_shape
        /// </summary>
        private int _slideId;
        /// <summary>
        /// PowerPoint Shape
        /// </summary>
        [NonSerialized]
        Microsoft.Office.Interop.PowerPoint.Shape _shape;

        #endregion

        /// <summary>
        /// Records both ids at construction so that later lookups can find the shape again even
        /// after the reference passed in has become invalid.
        /// </summary>
        public PaPptShapeWrap(Microsoft.Office.Interop.PowerPoint.Shape cShape)
        {
            Shape = (cShape);
            try
            {
                // The shape Id is stored before the parent is read, so the catch block below can
                // search for it; if reading Id itself throws, the search uses 0.
                _shapeId = Shape.Id;
                Microsoft.Office.Interop.PowerPoint.Slide parentSlide = Shape?.Parent;
                _slideId = parentSlide.SlideID;
            }
            catch
            {
                // If the parent slide cannot be read, the slide is found
                // by iterating through all the slides and their shapes
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in PaSession.Instance.PptApplication.ActivePresentation.Slides)
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in slide.Shapes)
                        if (shape.Id == _shapeId)
                        {
                            _slideId = slide.SlideID;
                            return;
                        }
                // With -1 no slide matches in the Shape getter, so once the cached reference fails
                // the shape can no longer be found.
                _slideId = -1;
            }
        }

        /// <summary>
        /// Shape PowerPoint Id
        /// </summary>
        public String ShapeId
        {
            get
            {
                // The name is read live, so for a shape named "Title 1" on slide 256 this gives
                // "256_Title 1", and renaming the shape changes the result.
                return _slideId + "_" + Shape?.Name;
            }
        }

        Microsoft.Office.Interop.PowerPoint.Shape Shape
        {
            // Each access first checks the cached reference and only searches the slides when that
            // check fails.
            get
            {
                // Checking for invalid COM Object
                if (IsShapeComObjectValid())
                    return _shape;
                else
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in PaSession.Instance.PptApplication.ActivePresentation.Slides)
                    {
                        // Shape Ids are matched only inside the slide with the stored SlideID.
                        if(slide.SlideID == _slideId)
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in slide.Shapes)
                                if (shape.Id == _shapeId)
                                {
                                    // The shape that is found is cached again, so later accesses
                                    // skip the search while it stays valid.
                                    _shape = shape;
                                    return _shape;
                                }
                    }
                    // Nothing is cached on failure, so each later access searches again and logs
                    // again.
                    CoLogger.Write(String.Format("Shape {0} cannot be retrieved.", _shapeId), CoLogger.Severity.Error, null);

                    return null;
                }
            }
            set
            {
                _shape = value;
            }
        }

        /// <summary>
        /// Reading Id from a released or deleted COM object throws, and a null reference throws
        /// NullReferenceException, so both count as invalid.
        /// </summary>
        private bool IsShapeComObjectValid()
        {
            try
            {
                int id = _shape.Id;
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Returns the zero-based position in the parent slide's Shapes collection; for the third
        /// shape, location is 3 at the match and 2 is returned. No match or any exception gives -1.
        /// </summary>
        public int Index
        {
            get
            {
                try
                {
                    var location = 1;
                    Microsoft.Office.Interop.PowerPoint.Slide parent = Shape?.Parent;
                    var shapes = parent?.Shapes;

                    if (shapes != null)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape sh in shapes)
                        {
                            // Shape is read again on every pass, so each comparison goes through
                            // the validity check.
                            if (sh.Id == Shape?.Id)
                                return location - 1;
                            location++;
                        }
                    }
                }
                catch { }
                return -1;
            }
        }

        /// <summary>
        /// The group shape gets its own constructor pass, with its own id and slide lookup.
        /// </summary>
        public IPaPptShape ParentGroup
        {
            get
            {
                return new PaPptShapeWrap(Shape?.ParentGroup);
            }
        }

        /// <summary>
        /// Gets/sets the name for the shape shape
        /// </summary>
        public string ShapeName
        {
            get
            {
                if(Shape != null)
                    return Shape.Name;
                return String.Empty;
            }
            set
            {
                if (Shape != null)
                    Shape.Name = value;
            }
        }

        /// <summary>
        /// Gets/sets the text of the shape.
        /// </summary>
        public string Text
        {
            get
            {
                // Can return null when the text frame or text range is null; the setter has no
                // such guards.
                if (Shape != null)
                    return Shape.TextFrame?.TextRange?.Text;
                return String.Empty;
            }
            set
            {
                if (Shape != null)
                    Shape.TextFrame.TextRange.Text = value;
            }
        }

        /// <summary>
        /// Get/Sets the Visibility of the Shape.
        /// </summary>
        public CrMsoTriState Visible
        {
            get
            {
                // Casting between the two tri-state enums relies on them having the same numeric
                // values.
                if (Shape != null)
                    return (CrMsoTriState)Shape.Visible;
                return CrMsoTriState.msoFalse;
            }
            set
            {
                if (Shape != null)
                    Shape.Visible = (Microsoft.Office.Core.MsoTriState)value;
            }
        }

        public string Hyperlink
        {
            get
            {
                return _link;
            }
            set
            {
                // The value is stored before the shape is touched, so the getter returns it even
                // when no shape is found.
                _link = value;
                // The null-conditional operator skips the whole chain when Shape is null, leaving
                // sh null.
                Microsoft.Office.Interop.PowerPoint.Hyperlink sh = Shape?.TextFrame.TextRange.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink;
                // A value containing a comma is set as the click action's SubAddress, which
                // targets a slide in this presentation; any other value is set as the external
                // Address.
                if (value.Contains(",")) // navigating to slide number
                {
                    if (sh != null) sh.SubAddress = value;
                }
                else // navigating to URL
                {
                    if (sh != null) sh.Address = value;
                }
            }
        }

        public float Width
        {
            get
            {
                if (Shape != null)
                    return Shape.Width;
                // Single.MinValue marks a missing shape and cannot be confused with a real size or
                // position.
                return Single.MinValue;
            }
            set
            {
                if (Shape != null)
                    Shape.Width = value;
            }
        }

        public float Height
        {
            get
            {
                if (Shape != null)
                    return Shape.Height;
                return Single.MinValue;
            }
            set
            {
                if (Shape != null)
                    Shape.Height = value;
            }
        }

        public float Left
        {
            get
            {
                if (Shape != null)
                    return Shape.Left;
                return Single.MinValue;
            }
            set
            {
                if (Shape != null)
                {                    
                    // Only Left catches and logs a rejected value as a warning; the Width, Height
                    // and Top setters let such errors propagate.
                    try
                    {
                        Shape.Left = value;
                    }
                    catch(Exception e)
                    {
                        CoLogger.Write(String.Format("Shape {0} Left value {1} invalid: {2}", Shape.Name, value, e.Message), CoLogger.Severity.Warning, null);
                    }
                }                    
            }
        }

        public float Top
        {
            get
            {
                if(Shape != null)
                    return Shape.Top;
                return Single.MinValue;                
            }
            set
            {
                if (Shape != null)
                    Shape.Top = value;
            }
        }

        public IPaPptGroupShapes GroupItems
        {
            get
            {
                // Any exception from reading GroupItems or building the wrapper gives null to the
                // caller.
                try
                {
                    return new PaPptGroupShapesWrap(Shape?.GroupItems);
                }
                catch(Exception)
                {
                    return null;
                }

            }
        }

        public PaConstants.MsoShapeStyleIndex ShapeStyle
        {
            get
            {
                // With no shape, the partial style value below is returned as the default.
                if(Shape?.ShapeStyle != null)
                {
                    Microsoft.Office.Core.MsoShapeStyleIndex? styleIndex = Shape?.ShapeStyle;
                    // The enum cast relies on the PaConstants values matching the Office enum
                    // values.
                    return (PaConstants.MsoShapeStyleIndex)(styleIndex);
                }
                return PaConstants.MsoShapeStyleIndex.msoShapeStylePartialStyle;
            }

            set
            {
                if (Shape != null)
                    Shape.ShapeStyle = (Microsoft.Office.Core.MsoShapeStyleIndex)value;
            }
        }

        /// <summary>
        /// Apply pastes formatting that an earlier PickUp copied from a shape.
        /// </summary>
        public void Apply()
        {
            Shape?.Apply();
        }

        public void PickUp()
        {
            Shape?.PickUp();
        }

        public void Copy()
        {
            Shape?.Copy();
        }

        public void Cut()
        {
            Shape?.Cut();
        }

        public void Delete()
        {
            Shape?.Delete();
        }

        /// <summary>
        /// Reorder the Shape to Setting of the Z Order.
        /// </summary>
        /// <param name="iZOrder">Specifies the type of reordering</param>
        public void ZOrder(PaConstants.MsoZOrderCmd iZOrder)
        {
            // This default is also used for any PaConstants value that the switch does not list.
            Microsoft.Office.Core.MsoZOrderCmd zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoBringForward;
            switch (iZOrder)
            {
                case PaConstants.MsoZOrderCmd.msoBringForward:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoBringForward; break;
                case PaConstants.MsoZOrderCmd.msoBringInFrontOfText:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoBringInFrontOfText; break;
                case PaConstants.MsoZOrderCmd.msoBringToFront:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront; break;
                case PaConstants.MsoZOrderCmd.msoSendBackward:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoSendBackward; break;
                case PaConstants.MsoZOrderCmd.msoSendBehindText:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoSendBehindText; break;
                case PaConstants.MsoZOrderCmd.msoSendToBack:
                    zOrderCmd = Microsoft.Office.Core.MsoZOrderCmd.msoSendToBack; break;
            }
            Shape?.ZOrder(zOrderCmd);
        }


        public IPaPptSlide Slide
        {

            get
            {
                // The parent is assigned to a Slide variable, so a shape whose parent is not a
                // slide cannot give a slide wrapper here.
                Microsoft.Office.Interop.PowerPoint.Slide slide = Shape?.Parent;
                if (slide != null)
                    return new PaPptSlideWrap(slide);
                return null;
            }
        }


        public IPaPptTable Table
        {
            get
            {
                // A null Shape makes the comparison false, so null is returned.
                if (Shape?.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                    return new PaPptTableWrap(Shape);
                return null;
            }
        }

        public IPaPptChart Chart
        {
            get
            {
                // The wrapper is created for every shape that exists, without checking whether the
                // shape holds a chart.
                if (Shape != null)
                    return new PaPptChartWrap(Shape);
                return null;
            }
        }

        public IPaPptTextFrame TextFrame
        {
            get
            {
                return new PaPptTextFrameWrap(Shape?.TextFrame);
            }
        }

        /// <summary>
        /// Selects the current object shape, shape range, slide range, or text range.
        /// </summary>
        public void Select()
        {
            Shape?.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
        }

        public void AddCustomerData()
        {
            if (Shape == null)
            {
                return;
            }

            // The loop runs from Count down to 1 because deleting a part moves the later parts to
            // lower indexes.
            for(int i = Shape.CustomerData.Count;i>0;i--)
            {
                Microsoft.Office.Core.CustomXMLPart customerData = Shape.CustomerData._Index(i) as Microsoft.Office.Core.CustomXMLPart;
                if (customerData != null)
                {
                    Shape.CustomerData.Delete(customerData.Id);
                }
            }
            // After the loop, one new empty part is added, so a shape holds one fresh part plus
            // any items that were not CustomXMLPart.
            Shape.CustomerData.Add();
        }

        #region IDisposable Members

        /// <summary>
        /// releases the COM object
        /// </summary>
        public void Dispose()
        {
            try
            {
                // If Shape resolves to null, ReleaseComObject throws ArgumentNullException, which
                // is logged at verbose level.
                Marshal.ReleaseComObject(Shape);
            }
            catch (Exception e)
            {
                CoLogger.Write(e.ToString(), CoLogger.Severity.Verbose, null);
            }
            finally
            {
                // Clearing the cache does not disable the wrapper; a later access searches for the
                // shape again by its ids.
                Shape = null;
            }
        }


        #endregion
    }
}
