/*
 * Adapts Office and PowerPoint COM objects to the add-in's own interfaces: custom XML part
 * collections and parts, the PowerPoint application, and table cells. Each wrapper holds one COM
 * reference in a private field and forwards its members to it, mostly wrapping the COM objects it
 * returns in new wrappers. Each wrapper's Dispose releases that reference and nulls the field, so
 * Dispose must be the last call on it. The application wrapper hooks PowerPoint's events in its
 * constructor and re-raises them as its own events with wrapped arguments. Its DisconnectAddin
 * also reads and rewrites the add-in's LoadBehavior registry value.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
	#region CustomXmlPartsWrap
	/// <summary>
	/// Wraps a CustomXMLParts collection; the indexer and SelectByNamespace each return a new
	/// wrapper around a COM object that this wrapper keeps no reference to.
	/// </summary>
	internal class PaCustomXmlPartsWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaCustomXmlParts
	{
		private Microsoft.Office.Core.CustomXMLParts mCustomXmlParts;

		public PaCustomXmlPartsWrap(Microsoft.Office.Core.CustomXMLParts iCustomXmlParts)
		{
			mCustomXmlParts = iCustomXmlParts;
		}

		#region ICrCustomXmlParts Members

		public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaCustomXmlParts SelectByNamespace(string iNamespace)
		{
			return new PaCustomXmlPartsWrap(mCustomXmlParts.SelectByNamespace(iNamespace));
		}

		public int Count
		{
			get
			{
				return mCustomXmlParts.Count;
			}
		}

		public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaCustomXmlPart this[int iIndex]
		{
			get
			{
				// Callers index from zero while the COM collection counts from one, so iIndex 0
				// reads item 1 and iIndex Count-1 reads the last item; iIndex equal to Count is
				// out of range for the COM call.
				return new PaCustomXmlPartWrap(mCustomXmlParts[iIndex + 1]);
			}
		}

		public void Add(string iXml)
		{
			// System.Type.Missing leaves the optional schema collection argument unset, so no
			// schema collection is attached to the new part.
			mCustomXmlParts.Add(iXml, System.Type.Missing);
		}

		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			// The enumerator yields the raw COM CustomXMLPart objects, not PaCustomXmlPartWrap
			// instances as the indexer does.
			return mCustomXmlParts.GetEnumerator();
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases the COM reference and nulls the field even when the release throws; the failure
		/// is only logged, and any later member call throws NullReferenceException.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Marshal.ReleaseComObject(mCustomXmlParts);
			}
			catch (Exception e)
			{
				CoLogger.Write(e.ToString(), CoLogger.Severity.Critical);
			}
			finally
			{
				mCustomXmlParts = null;
			}
		}

		#endregion
	}//EOC
	#endregion CustomXmlPartsWrap


	#region CustomXmlPartWrap
	/// <summary>
	/// Wraps a single CustomXMLPart; Xml reads the part's full XML text from COM on each access.
	/// </summary>
	internal class PaCustomXmlPartWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaCustomXmlPart						   
	{
		private Microsoft.Office.Core.CustomXMLPart mCustomXmlPart;

		public PaCustomXmlPartWrap(Microsoft.Office.Core.CustomXMLPart iCustomXmlPart)
		{
			mCustomXmlPart = iCustomXmlPart;	
		}

		#region ICrCustomXmlPart Members

		public void Delete()
		{
			// Removes the part from its document through COM; the wrapper keeps its reference, so
			// Dispose is still needed afterwards.
			mCustomXmlPart.Delete();
		}

		public string Xml
		{
			get
			{
				return mCustomXmlPart.XML;
			}
		}

		#endregion
		#region IDisposable Members

		/// <summary>
		/// Same release pattern as the collection wrapper: a failure is logged, and the field is
		/// nulled in all cases.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Marshal.ReleaseComObject(mCustomXmlPart);
			}
			catch (Exception e)
			{
				CoLogger.Write(e.ToString(), CoLogger.Severity.Critical);
			}
			finally
			{
				mCustomXmlPart = null;
			}
		}

		#endregion
}//EOC
#endregion CustomXmlPartWrap

    #region PowerPointAddInWrap

    public partial class PaPptApplicationWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptApplication
    {
        /// <summary>
        /// The only COM reference this wrap holds; its events are hooked in the constructor, and it
        /// is released in Dispose.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Application mApplication;

        /// <summary>
        /// Program id compared with COMAddIn.ProgId in DisconnectAddin; it stays null with the
        /// single-argument constructor, and then no add-in matches.
        /// </summary>
        private string mAddInProgId;
        /// <summary>
        /// Registry subkey path opened under the machine hive and then the user hive in
        /// DisconnectAddin to read and write the LoadBehavior value.
        /// </summary>
        private string mRegKey;

        protected const string mcLoadBehavior = "LoadBehavior";

        /// <summary>
        /// Wraps the presentation program and forwards its application events as this wrap's events.
        /// </summary>
        public PaPptApplicationWrap(Microsoft.Office.Interop.PowerPoint.Application iPowerpointApplication)
        {
            mApplication = iPowerpointApplication;
            // Four native events map to public events with other names: PresentationClose raises
            // AfterPresentationClose, PresentationBeforeSave raises BeforePresentationSave,
            // PresentationSave raises AfterPresentationSave, and WindowBeforeRightClick raises
            // RightClicked.
            mApplication.AfterNewPresentation += mApplication_AfterNewPresentation;
            mApplication.AfterPresentationOpen += mApplication_AfterPresentationOpen;
            mApplication.PresentationClose += mApplication_PresentationClose;
            mApplication.PresentationBeforeSave += mApplication_BeforePresentationSave;
            mApplication.PresentationSave += mApplication_PresentationSave;
            mApplication.PresentationOpen += mApplication_PresentationOpen;
            mApplication.WindowBeforeRightClick += mApplication_WindowBeforeRightClick;
            mApplication.SlideSelectionChanged += mApplication_SlideSelectionChanged;
            mApplication.WindowActivate += mApplication_WindowActivate;
            mApplication.WindowDeactivate += mApplication_WindowDeactivate;
            mApplication.WindowSelectionChange += mApplication_WindowSelectionChange;
        }

        /// <summary>
        /// Wraps the presentation program for the add-in of the given program id.
        /// </summary>
        public PaPptApplicationWrap(Microsoft.Office.Interop.PowerPoint.Application iPowerpointApplication, string iAddInProgId) : this (iPowerpointApplication)
        {
            // Runs after the chained constructor, so the events are already hooked when the
            // program id is stored.
            mAddInProgId = iAddInProgId;
        }

        #region Events

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.AfterNewPresentationEventHandler AfterNewPresentation;


        private void mApplication_AfterNewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation iNewPresentation)
        {
            // A new wrapper is built for each event before the subscriber check, and this class
            // keeps no reference to it.
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iNewPresentation);
            // Raised only when a handler is subscribed; the other forwarders behave the same way.
            if (AfterNewPresentation != null)
                AfterNewPresentation(lNewPaPresentation);
        }

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.AfterPresentationOpenEventHandler AfterPresentationOpen;


        private void mApplication_AfterPresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation iNewPresentation)
        {
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iNewPresentation);
            if (AfterPresentationOpen != null)
                AfterPresentationOpen(lNewPaPresentation);
        }

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.AfterPresentationCloseEventHandler AfterPresentationClose;


        /// <summary>
        /// PowerPoint raises PresentationClose while the presentation is still open, so
        /// AfterPresentationClose handlers receive a wrapper around a live presentation.
        /// </summary>
        private void mApplication_PresentationClose(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iPresentation);
            if (AfterPresentationClose != null)
                AfterPresentationClose(lNewPaPresentation);
        }

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.SlideSelectionChangedEventHandler SlideSelectionChanged;


        public event dramevel.ip.bi.pioneer.powerpoint.ppt.WindowActivateEventHandler WindowActivate;


        public event dramevel.ip.bi.pioneer.powerpoint.ppt.WindowDeactivateEventHandler WindowDeactivate;


        public event dramevel.ip.bi.pioneer.powerpoint.ppt.WindowSelectionChangeEventHandler WindowSelectionChange;


        public event dramevel.ip.bi.pioneer.powerpoint.ppt.RightClickEventHandler RightClicked;


        public event dramevel.ip.bi.pioneer.powerpoint.ppt.BeforePresentationSaveEventHandler BeforePresentationSave;

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.AfterPresentationSaveEventHandler AfterPresentationSave;

        public event dramevel.ip.bi.pioneer.powerpoint.ppt.PresentationOpenEventHandler PresentationOpen;

        /// <summary>
        /// cCancel is passed by reference through every subscriber, so setting it to true cancels
        /// the save; with several subscribers, each sees the value left by the previous one, and
        /// the last write decides.
        /// </summary>
        private void mApplication_BeforePresentationSave(Microsoft.Office.Interop.PowerPoint.Presentation iNewPresentation, ref bool cCancel)
        {
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iNewPresentation);
            if (BeforePresentationSave != null)
                BeforePresentationSave(lNewPaPresentation, ref cCancel);
        }


        private void mApplication_PresentationSave(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iPresentation);
            if (AfterPresentationSave != null)
                AfterPresentationSave(lNewPaPresentation);
        }

        private void mApplication_PresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation)
        {
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation lNewPaPresentation = new PaPptPresentationWrap(iPresentation);
            if (PresentationOpen != null)
                PresentationOpen(lNewPaPresentation);
        }

        private void mApplication_WindowBeforeRightClick(Microsoft.Office.Interop.PowerPoint.Selection iSelection, ref bool cCancel)
        {
            // The selection wrapper is created even when nobody subscribes.
            dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptSelection lNewPaSelection = new PaPptSelectionWrap(iSelection);
            if (RightClicked != null)
            {
                // A subscriber that sets cCancel to true suppresses PowerPoint's own context menu.
                RightClicked(lNewPaSelection, ref cCancel);
            }
        }

        /// <summary>
        /// Unlike the presentation forwarders, this forwarder and the window forwarders below build
        /// their wrappers only after finding a subscriber.
        /// </summary>
        private void mApplication_SlideSelectionChanged(Microsoft.Office.Interop.PowerPoint.SlideRange iSlideRange)
        {
            if (SlideSelectionChanged != null)
                SlideSelectionChanged(new PaPptSlideRangeWrap(iSlideRange));
        }

        /// <summary>
        /// Two fresh wrappers are built per activation, one for the presentation and one for its
        /// window.
        /// </summary>
        private void mApplication_WindowActivate(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation, Microsoft.Office.Interop.PowerPoint.DocumentWindow iDocumentWindow)
        {
            if (WindowActivate != null)
                WindowActivate(new PaPptPresentationWrap(iPresentation), new PaPptDocumentWindowWrap(iDocumentWindow));
        }

        private void mApplication_WindowDeactivate(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation, Microsoft.Office.Interop.PowerPoint.DocumentWindow iDocumentWindow)
        {
            if (WindowDeactivate != null)
                WindowDeactivate(new PaPptPresentationWrap(iPresentation), new PaPptDocumentWindowWrap(iDocumentWindow));
        }

        private void mApplication_WindowSelectionChange(Microsoft.Office.Interop.PowerPoint.Selection iSelection)
        {
            if (WindowSelectionChange != null)
                WindowSelectionChange(new PaPptSelectionWrap(iSelection));

        }

        #endregion
        #region IPA PowerPoint Application Wrap

        public void Activate()
        {
            mApplication.Activate();
        }

        /// <summary>
        /// Returns null when the wrap is disposed or when reading the COM property fails. A
        /// COMException, which PowerPoint throws for example when no presentation is open, is
        /// swallowed silently; other exceptions are logged first.
        /// </summary>
        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentation ActivePresentation
        {
            get
            {
                if (mApplication != null)
                {
                    try
                    {
                        return new PaPptPresentationWrap(mApplication.ActivePresentation);
                    }
                    catch (COMException)
                    {
                        return null;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e.ToString(), CoLogger.Severity.Information);
                        return null;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Exposes the same wrapper through the generic office document interface, so a null
        /// ActivePresentation gives null here too.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.office.ICrOfficeDocument ActiveDocument
        {
            get { return ActivePresentation; }
        }

        /// <summary>
        /// Only COMException is caught and there is no null check, so after Dispose the
        /// NullReferenceException reaches the caller.
        /// </summary>
        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptDocumentWindow ActiveWindow
        {
            get
            {
                try
                {
                    return new PaPptDocumentWindowWrap(mApplication.ActiveWindow);
                }
                catch (COMException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This and Presentations build a new wrapper on each access, so repeated reads do not
        /// share one object.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.office.ICrCOMAddIns COMAddIns
        {
            get { return new dramevel.ip.bi.pioneer.addins.officewrap.COMAddinsWrap(mApplication.COMAddIns); }
        }

        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptPresentations Presentations
        {
            get { return new PaPptPresentationsWrap(mApplication.Presentations); }
        }

        public dramevel.ip.bi.pioneer.core.office.ICrOfficeDocuments Documents
        {
            get { return Presentations; }
        }

        public int Hwnd
        {
            get { return mApplication.HWND; }
        }

        /// <summary>
        /// Gives callers the raw PowerPoint application object; it is null after Dispose.
        /// </summary>
        public object Native
        {
            get { return mApplication; }
        }

        public double Left
        {
            get { return this.mApplication.Left; }
        }

        public double Height
        {
            get{ return this.mApplication.Height; }
        }

        public double Top
        {
            get { return this.mApplication.Top; }
        }

        public double Width
        {
            get { return this.mApplication.Width; }
        }

        public string Caption
        {
            get { return mApplication.Caption; }
            set { mApplication.Caption = value; }
        }

        /// <summary>
        /// Reads the language id of the Office user interface from LanguageSettings.
        /// </summary>
        public int OfficeLanguage
        {
            get { return mApplication.LanguageSettings[Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI]; }
        }

        /// <summary>
        /// Maps the alert level to a flag: only ppAlertsAll reads as true, and writing false sets
        /// ppAlertsNone.
        /// </summary>
        public bool DisplayAlerts
        {
            get
            {
                if (mApplication.DisplayAlerts == PpAlertLevel.ppAlertsAll)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value == true)
                {
                    mApplication.DisplayAlerts = PpAlertLevel.ppAlertsAll;
                }
                else
                {
                    mApplication.DisplayAlerts = PpAlertLevel.ppAlertsNone;
                }
            }
        }

        /// <summary>
        /// Disconnects each COM add-in whose ProgId equals mAddInProgId and, when its LoadBehavior
        /// is above 1, rewrites it to 3 in the hive it was read from. Returns false when any step
        /// throws or the value cannot be written, and true otherwise, including when no add-in
        /// matches. Errors are logged, and the loop goes on to the next add-in.
        /// </summary>
        public bool DisconnectAddin()
        {
            bool returnValue = true;
            foreach (Microsoft.Office.Core.COMAddIn comAddin in mApplication.COMAddIns)
            {
                try
                {
                    if (comAddin.ProgId.Equals(mAddInProgId))
                    {
                        // -1 marks that no registry key was found, which keeps the rewrite below
                        // from running; machineLocalConfig records whether the value came from the
                        // machine hive.
                        int loadConfig = -1;
                        bool machineLocalConfig = false;

                        // read configured preload state

                        Microsoft.Win32.RegistryKey rk_preload_officeaddin = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(mRegKey, false);
                        // The machine hive is tried first; the user hive is tried only when no
                        // machine key exists.
                        if (rk_preload_officeaddin != null)
                        {
                            machineLocalConfig = true;
                            // A missing value comes back as null, which Convert.ToInt16 turns into
                            // 0. A value above 32767 makes it throw OverflowException, which the
                            // outer catch handles before the add-in is disconnected.
                            loadConfig = Convert.ToInt16(rk_preload_officeaddin.GetValue(mcLoadBehavior));
                            rk_preload_officeaddin.Close();
                        }
                        else
                        {
                            rk_preload_officeaddin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(mRegKey, false);
                            if (rk_preload_officeaddin != null)
                            {
                                loadConfig = Convert.ToInt16(rk_preload_officeaddin.GetValue(mcLoadBehavior));
                                rk_preload_officeaddin.Close();
                            }
                            else
                            {
                                CoLogger.Write("No registry key found for reading", CoLogger.Severity.Information);
                            }
                        }

                        // disconnect addin

                        comAddin.Connect = false;

                        // overwrite configured load behavior

                        if (loadConfig > 1)
                            /* LoadBehavior != Load at startup && LoadBehavior != Load at startup & first use*/
                        {
                            /* no effect for exceptional state: 1=Load at startup & 3=Connect */
                            int newLoadConfig = 0;
                            if (loadConfig > 1)
                            {
                                /* set load behaviour to Load at Startup(3) */
                                newLoadConfig = 3;
                            }

                            // The key is reopened writable in the same hive the value came from;
                            // opening the machine key writable without the needed rights throws,
                            // and the outer catch turns that into a false result.
                            rk_preload_officeaddin = null;
                            if (machineLocalConfig)
                            {
                                rk_preload_officeaddin = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(mRegKey, true);
                            }
                            else
                            {
                                rk_preload_officeaddin = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(mRegKey, true);
                            }
                            if (rk_preload_officeaddin != null)
                            {
                                try
                                {
                                    // For example, a read value of 16 or 2 is replaced by 3, and 3
                                    // itself is rewritten unchanged; 0, 1 and an absent key never
                                    // reach this block.
                                    rk_preload_officeaddin.SetValue(mcLoadBehavior, newLoadConfig);
                                    rk_preload_officeaddin.Close();
                                }

                                catch (Exception e)
                                {
                                    // A failed write is logged at Information level and only turns
                                    // the result to false.
                                    CoLogger.Write("Error when writing registry key", e, CoLogger.Severity.Information, null, false);
                                    returnValue = false;
                                }
                            }
                            else
                            {
                                CoLogger.Write("No registry key found for writing", CoLogger.Severity.Information);
                                returnValue = false;
                            }

                        }
                    } // eo if ProgId
                }
                catch (Exception e)
                {
                    // An exception for one add-in is logged, and the loop continues with the rest.
                    CoLogger.Write("Error while disconnecting adding", e, CoLogger.Severity.Information, null, false);
                    returnValue = false;

                }
            } // for each office extension
            return returnValue;
        }

        /// <summary>
        /// Returns null when PowerPoint reports no command bars; otherwise it returns a new wrapper
        /// on each call, reading the COM property a second time.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.office.ICrCommandBars CommandBars 
        {
            get
            {
                if (mApplication.CommandBars != null)
                {
                    return new dramevel.ip.bi.pioneer.addins.xlwrap.CommandBarsWrap2007(mApplication.CommandBars);

                }
                return null;
            }
        }

        /// <summary>
        /// Fixed answer that identifies the host as PowerPoint.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.utils.CrConstants.CreMSOfficeApplication ApplicationType
        {
            get { return core.utils.CrConstants.CreMSOfficeApplication.MSPowerpoint; }
        }

		public dramevel.ip.bi.pioneer.core.office.CrMsoMousePointerEnum Cursor
		{
			// The cursor is not supported: the getter reports Unknown and the setter
			// ignores the value.
			get { return core.office.CrMsoMousePointerEnum.Unknown; }
			set{}
		}

        /// <summary>
        /// Null when the wrap was built with the single-argument constructor.
        /// </summary>
        public String AddinProgId
        {
            get { return mAddInProgId; }

        }
        #endregion IPaPptApplication members

        /// <summary>
        /// Does nothing after Dispose, since the field is null then.
        /// </summary>
        public void Quit()
        {
            if (mApplication != null)
            {
                mApplication.Quit();
            }
        }

        #region operatingSystemDependent

        /// <summary>
        /// The culture switches and GetEnCulture do no work and return null; only GetOrgCulture
        /// reports something, the calling thread's current culture.
        /// </summary>
        public CultureInfo SwitchToEnCulture()
        {
            return null;
        }

        public CultureInfo SwitchToOrgCulture()
        {
            return null;
        }

        public CultureInfo GetOrgCulture()
        {
            return Thread.CurrentThread.CurrentCulture;
        }

        public CultureInfo GetEnCulture()
        {
            return null;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the application reference and nulls the field even when the release fails.
        /// Afterwards ActivePresentation returns null and Quit does nothing, while members that
        /// read the application directly throw NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Marshal.ReleaseComObject(mApplication);
            }
            catch (Exception e)
            {
                CoLogger.Write(e.ToString(), CoLogger.Severity.Critical);
            }
            finally
            {
                mApplication = null;
            }
        }

        #endregion

        /// <summary>
        /// Casts the session's office accessor, so an accessor of another type throws
        /// InvalidCastException, and a null accessor is returned as null.
        /// </summary>
        protected core.office.CrOfficeAccessor GetOfficeAccessor()
        {
            return (core.office.CrOfficeAccessor)core.main.CrSession.Instance.OfficeAccessor;
        }
    }
    #endregion PowerpointAddInWrap

    #region Cell Wrap

    /// <summary>
    /// Wraps one table cell; Shape and Table hand out new wrappers on each access.
    /// </summary>
    public class PaPptCellWrap : dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptCell
    {
        private Cell mCell;

        public PaPptCellWrap(Cell cCell)
        {
            mCell = cCell;
            // Setting false only stores the flag, because the setter formats the cell only for
            // true, so construction leaves the cell's look unchanged.
            Header = false;
        }

        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptShape Shape
        {
            get
            {
                return new dramevel.ip.bi.pioneer.powerpoint.ppt.PaPptShapeWrap(mCell.Shape);}
        }

        //the parent of a cell is a table
        public dramevel.ip.bi.pioneer.powerpoint.ppt.IPaPptTable Table
        {
            get
            {
                // Casts the cell's COM Parent to Table and wraps it; a parent of another type
                // throws InvalidCastException.
                Table lTable = (Table)mCell.Parent;
                return new PaPptTableWrap(lTable);
            }
        }

        public string Value
        {
            get
            {
                // Each link of the Shape, TextFrame and TextRange chain is checked for null, and
                // every read is a separate COM call; a missing link yields null rather than empty
                // text.
                if (mCell.Shape != null && mCell.Shape.TextFrame != null && mCell.Shape.TextFrame.TextRange != null)
                    return mCell.Shape.TextFrame.TextRange.Text;
                else return null;
            }
        }

        private bool mHeader;

        public bool Header
        {
            get { return mHeader; }
            set 
            {
                // Only true applies formatting: a fill from the ppFill scheme colour, bold text,
                // and text in the ppBackground scheme colour. Setting false later clears the flag
                // but leaves that formatting on the cell.
                mHeader = value;
                if (mHeader)
                {
                    mCell.Shape.Fill.ForeColor.SchemeColor = PpColorSchemeIndex.ppFill;
                    mCell.Shape.TextFrame.TextRange.Font.Bold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    mCell.Shape.TextFrame.TextRange.Font.Color.SchemeColor = PpColorSchemeIndex.ppBackground;
                }
            }
        }

        public bool Selected
        {
            // Reads the cell's selection state from PowerPoint on each access.
            get { return mCell.Selected; }
        }

        public void Select()
        {
            mCell.Select();
        }

        #region IDisposable Members

        /// <summary>
        /// Same release pattern as the other wrappers; later member calls throw
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Marshal.ReleaseComObject(mCell);
            }
            catch (Exception e)
            {
                CoLogger.Write(e.ToString(), CoLogger.Severity.Critical);
            }
            finally
            {
                mCell = null;
            }
        }
        #endregion

    }

    #endregion
}//EON
