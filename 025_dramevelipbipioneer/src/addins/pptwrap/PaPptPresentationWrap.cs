/*
 * Wraps a PowerPoint Presentation as both an IPaPptPresentation and an office document. It exposes
 * slides, custom XML parts, page setup, shape lookup by a combined slide and shape id, saving,
 * closing, the saved flag and built-in document properties. The abstract base holds the COM
 * presentation and forwards most calls to it, while PaPptPresentationWrap adds the file extension
 * and an integer file format derived from the presentation's full name. The save methods catch and
 * log failures and report them as false, but SaveCopyAs, Close and ApplyTemplate let exceptions
 * propagate. Dispose releases the COM reference and nulls it, so no member may be used afterwards.
 */
using System;

using System.Collections.Generic;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    /// <summary>
    /// ppt Wrapper for the presentation class
    /// </summary>
    public abstract class PaPptPresentationBaseWrap : IPaPptPresentation
    {
        #region Constructor
        /// <summary>
        /// Protected so the derived class can read FullName. The constructor stores it as given,
        /// and Dispose sets it to null.
        /// </summary>
        protected Microsoft.Office.Interop.PowerPoint.Presentation mPresentation;
        /// <summary>
        /// Not filled by the constructor; it stays null until a caller assigns DocumentInfo.
        /// </summary>
        private CrDocumentInfo mDocumentInfo;

        public PaPptPresentationBaseWrap(Microsoft.Office.Interop.PowerPoint.Presentation cPresentation)
        {
            mPresentation = cPresentation;
        }
        #endregion Constructor

        #region IPaPptPresentation Members

        public object Presentation
        {
            // Returns the raw interop object typed as object, letting callers reach members this
            // wrapper does not expose.
            get { return mPresentation; }
        }

        public Boolean ReadOnly
        {
            get
            {
                // Only msoTrue counts as read-only; every other tri-state value yields false.
                MsoTriState Value = mPresentation.ReadOnly;
                if (Value == MsoTriState.msoTrue)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Gets the specified shape in the presentation by its Id
        /// </summary>
        /// <param name="iShapeId">Id of the shape (Format: {slideId}_{shapeId})</param>
        public IPaPptShape GetShape(string iShapeId)
        {
            IPaPptShape shape = null;

            IPaPptSlide slide = null;

            // An id such as "256_12" splits into slide id "256" and shape key "12". Anything that
            // does not give exactly two parts, such as "1_2_3" or "12", returns null.
            string[] ids = iShapeId.Split('_');

            if (ids.Length != 2)
            {
                return null;
            }

            slide = Slides.FindBySlideID(ids[0]);
            shape = slide.Shapes[ids[1]];

            // When the direct lookup finds nothing, each top-level shape that has GroupItems is
            // tried in turn. A lookup that throws moves on to the next shape, and the first one
            // that does not throw ends the search with whatever it returned, including null.
            if (shape == null) //Try look for it in the groups
            {
                for (int i = 0; i < slide.Shapes.Count; i++)
                {
                    var items = slide.Shapes[i].GroupItems;
                    if (items != null)
                    {
                        try
                        {
                            shape = items[ids[1]];
                        }
                        catch (Exception) { continue; }
                        return shape;
                    }
                }
            }

            return shape;
        }

        public void ApplyTemplate(string iTemplatePath)
        {
            mPresentation.ApplyTemplate(iTemplatePath);
        }


        public IPaPptSlides Slides
        {
            get
            {
                // Each read wraps the current COM collection in a new wrapper; the same holds for
                // CustomXmlParts and PageSetup.
                return new PaPptSlidesWrap(mPresentation.Slides);
            }
        }

        public IPaCustomXmlParts CustomXmlParts
        {
            get
            {
                return new PaCustomXmlPartsWrap(mPresentation.CustomXMLParts);
            }
        }

        public IPaPptPageSetup PageSetup
        {

            get { return new PaPptPageSetupWrap(mPresentation.PageSetup); }
        }
        #endregion IPaPptPresentation Members

        #region object overrides
        /// <summary>
        /// Equality and the hash code both defer to the wrapped COM object, so wrappers count as
        /// equal when their wrapped presentations are Equal.
        /// </summary>
        public override bool Equals(object iObject)
        {
            bool result = false;
            if (iObject is PaPptPresentationWrap)
            {
                var pptPres = (PaPptPresentationBaseWrap)iObject;
                if (mPresentation.Equals(pptPres.mPresentation))
                    result = true;
            }
            return result;
        }

        public override int GetHashCode()
        {
            return mPresentation.GetHashCode();
        }
        #endregion

        #region ICrOfficeDocument Members

        /// <remarks>
        /// Infos for saving or opening a presentation
        /// </remarks>
        public CrDocumentInfo DocumentInfo
        {
            get { return mDocumentInfo; }
            set { mDocumentInfo = value; }
        }


        public virtual int FileFormat
        {
            // Base defaults of -1 and an empty extension, overridden by PaPptPresentationWrap.
            get { return -1; }
        }

        public virtual string Extension
        {
            get { return ""; }
        }

        /// <summary>
        /// Gets the Name of the document.
        /// </summary>
        public string Name
        {
            get { return mPresentation.Name; }
        }

        /// <summary>
        /// Gets the Fullname of the document.
        /// </summary>
        public string FullName
        {
            get { return mPresentation.FullName; }
        }

        /// <summary>
        /// Gets the path of the document.
        /// </summary>
        public string Path
        {
            get { return mPresentation.Path; }
        }


        /// <summary>
        /// The int is cast directly to PpSaveAsFileType, and msoTriStateMixed is passed as the
        /// third argument. Returns true once the call returns, or false after logging the exception
        /// message as a warning.
        /// </summary>
        public bool SaveAs(string fileName, int fileFormat, bool addToMru)
        {
            bool success = false;
            try
            {
                mPresentation.SaveAs(fileName, (PpSaveAsFileType)fileFormat, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
                success = true;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
            }
            return success;
        }

        /// <summary>
        /// Saves in PowerPoint's default format; otherwise behaves like the overload above.
        /// </summary>
        public bool SaveAs(string fileName, bool addToMru, bool alertBeforeOverwrite = true)
        {
            bool success = false;
            try
            {
                mPresentation.SaveAs(fileName, PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
                success = true;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
            }
            return success;
        }

        /// <summary>
        /// Saves the document.
        /// </summary>
        public bool Save()
        {
            bool success = false;
            try
            {
                mPresentation.Save();
                success = true;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
            }
            return success;
        }

        public void SaveCopyAs(string iFileName)
        {
            // There is no try/catch here, so a failed copy reaches the caller as an exception.
            mPresentation.SaveCopyAs(iFileName, PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTriStateMixed);
        }

        public void Close()
        {
            Close(false);
        }

        /// <summary>
        /// The save runs before the close so changes are written while the presentation is still
        /// open. With false, Close is called without a save.
        /// </summary>
        public void Close(bool iSaveChanges)
        {
            if (iSaveChanges)
            {
                mPresentation.Save();
            }
            mPresentation.Close();
        }

        public bool Saved
        {
            get
            {
                if (mPresentation.Saved == MsoTriState.msoTrue)
                    return true;
                return false;
            }
            // Setting true writes only when the presentation is not already saved and is not
            // read-only, so a read-only presentation keeps reporting unsaved. Setting false writes
            // only when the flag is not already msoFalse.
            set
            {
                if (value == true)
                {
                    if (mPresentation.Saved != MsoTriState.msoTrue)
                    {
                        if (mPresentation.ReadOnly != MsoTriState.msoTrue)
                            mPresentation.Saved = MsoTriState.msoTrue;
                    }
                }
                else
                {
                    if (mPresentation.Saved != MsoTriState.msoFalse)
                        mPresentation.Saved = MsoTriState.msoFalse;
                }
            }
        }

        /// <summary>
        /// Gets the value of the specified property
        /// </summary>
        /// <param name="iPropertyName">Property name</param>
        /// <returns>Property value</returns>
        public object GetDocumentPropertyValue(string iPropertyName)
        {
            object value = null;

            try
            {

                object coll = mPresentation.BuiltInDocumentProperties;


                // The property collection is read before this check, and a null or empty name then
                // returns null without a lookup.
                if (String.IsNullOrEmpty(iPropertyName))
                {
                    return null;
                }

                // Only a collection that casts to DocumentProperties is searched; otherwise the
                // result stays null. Any exception from the lookup or from reading Value is logged
                // as a warning, and null is returned.
                if (coll is DocumentProperties)
                {
                    DocumentProperty prop = ((DocumentProperties)coll)[iPropertyName];
                    if (prop != null)
                    { value = prop.Value; }
                }


            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Warning);
            }

            return value;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // A failed release is logged as an error and not rethrown, and the field is
                // cleared in every case.
                Marshal.ReleaseComObject(mPresentation);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mPresentation = null;
            }
        }

        #endregion
    }

    public class PaPptPresentationWrap : PaPptPresentationBaseWrap
    {
        #region Constructor
        public PaPptPresentationWrap(Microsoft.Office.Interop.PowerPoint.Presentation cPresentation)
            : base(cPresentation)
        {
        }
        #endregion Constructor

        #region ICrOfficeDocument Members

        public override int FileFormat
        {
            get
            {
                // Maps the extension case-insensitively to an integer code. For a full name ending
                // "Deck.PPTM", Extension gives "PPTM", which is lowercased to "pptm" and gives 25.
                // Any extension not listed falls back to 24, the same code as "pptx".
                string extension = Extension;
                int format = 0;
                switch (extension.ToLowerInvariant())
                {
                    case "pptx":
                        format = 24;
                        break;
                    case "pptm":
                        format = 25;
                        break;
                    case "ppsx":
                        format = 28;
                        break;
                    case "ppsm":
                        format = 29;
                        break;
                    case "potx":
                        format = 26;
                        break;
                    case "potm":
                        format = 27;
                        break;
                    case "pptt":
                        format = 31;
                        break;
                    case "ppt":
                        format = 1;
                        break;
                    default:
                        format = 24;
                        break;
                }
                return format;
            }
        }

        public override string Extension
        {
            get
            {
                string extension = "";
                try
                {
                    // GetExtension returns the extension with its dot, for example ".pptx", so the
                    // leading dot is stripped to give "pptx".
                    extension = System.IO.Path.GetExtension(mPresentation.FullName);
                    if (extension != null && extension.StartsWith("."))
                    {
                        extension = extension.Remove(0, 1);
                    }
                }
                catch
                {
                }
                // Any exception above is swallowed. Both that case and a full name with no
                // extension, such as "Presentation1", produce "pptx".
                if (String.IsNullOrEmpty(extension))
                {
                    extension = "pptx";
                }
                return extension;
            }
        }

        #endregion
    }
}
