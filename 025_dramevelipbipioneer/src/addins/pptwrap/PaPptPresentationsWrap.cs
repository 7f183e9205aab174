/*
 * Wraps PowerPoint's Presentations collection so callers can enumerate, add, look up, open and
 * close presentations as IPaPptPresentation or ICrOfficeDocument objects. Every item handed out is
 * a new PaPptPresentationWrap around the COM presentation. All three Open overloads end in the
 * two-argument one, which also asks the session to recalculate its context for the current
 * selection. Dispose releases only the collection's COM reference, not the presentations it
 * returned.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.documents;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using office = global::Microsoft.Office.Core;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public class PaPptPresentationsWrap : IPaPptPresentations
    {
        #region Constructor
        private Presentations mPresentations;

        public PaPptPresentationsWrap(Presentations iPresentations)
        {
            mPresentations = iPresentations;
        }
        #endregion Constructor

        #region IEnumerable members
        public IEnumerator GetEnumerator()
        {
            // Wrappers are created lazily, one per presentation, as the caller advances the
            // enumerator.
            foreach (Microsoft.Office.Interop.PowerPoint.Presentation lPresentation in mPresentations)
            {
                yield return (new PaPptPresentationWrap(lPresentation)); //return every loop
            }
        }
        #endregion
        #region IPaPptPresentations Members

        public IPaPptPresentation Add(CrMsoTriState WithWindow)
        {
            MsoTriState Value;
            // msoFalse creates the presentation without a window. msoTrue and every other value,
            // such as a mixed state, create it with a window.
            switch (WithWindow)
            {
                case CrMsoTriState.msoFalse:
                    Value = MsoTriState.msoFalse;
                    break;
                case CrMsoTriState.msoTrue:
                    Value = MsoTriState.msoTrue;
                    break;
                default:
                    Value = MsoTriState.msoTrue;
                    break;
            }
            PaPptPresentationWrap pres = new PaPptPresentationWrap(mPresentations.Add(Value));


            return pres;
        }

        public int Count
        {
            get { return mPresentations.Count; }
        }

        #endregion
        #region ICrOfficeDocuments Members

        public ICrOfficeDocument GetItem(string iName)
        {
            return new PaPptPresentationWrap(mPresentations[iName]);
        }

        public ICrOfficeDocument GetItem(int iIndex)
        {
            // The index goes straight to the COM collection, so it is 1-based and 1 is the first
            // presentation.
            return new PaPptPresentationWrap(mPresentations[iIndex]);
        }
        /// <summary>
        /// Adds a new presentation.
        /// </summary>
        public ICrOfficeDocument Add()
        {
            return new PaPptPresentationWrap(mPresentations.Add(MsoTriState.msoTrue));
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>
        public ICrOfficeDocument Open(string iDocumentPath, bool iAddToMru)
        {
            // The arguments after the path are ReadOnly, Untitled and WithWindow, so the file
            // opens for editing, keeps its file name and gets a window.
            Presentation l_Document = mPresentations.Open
                                              (iDocumentPath,
                                              MsoTriState.msoFalse,
                                              MsoTriState.msoFalse,
                                              MsoTriState.msoTrue);



            // Runs only after Open has returned, so a failed open throws before any recalculation.
            dramevel.ip.bi.pioneer.powerpoint.main.PaSession.Instance.RecalculateContextForCurrentSelection();
            return new PaPptPresentationWrap(l_Document);
        }
        /// <summary>
        /// Opens the specified file.
        /// </summary>
        public ICrOfficeDocument
            Open(string iDocumentPath, bool iAddToMru, object iCorruptLoad)
        {
            // Forwards only the path and MRU flag, and the four-argument overload below does the
            // same.
            return Open(iDocumentPath, iAddToMru);
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>
        public ICrOfficeDocument Open
            (
            string iDocumentPath,
            bool iAddToMru,
            bool iUpdateLinks,
            bool iCorruptLoad
            )
        {
            return Open(iDocumentPath, iAddToMru);
        }

        public void Close()
        {
            // Counts down from Count to 1 because closing removes an item and renumbers those
            // after it. With three open presentations it closes 3, then 2, then 1, so every index
            // stays valid.
            for (int i = this.mPresentations.Count; i >= 1; i--)
            {
                this.mPresentations[i].Close();
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                Marshal.ReleaseComObject(mPresentations);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mPresentations = null;
            }
        }

        #endregion
    }
}
