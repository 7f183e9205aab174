/*
 * Wraps Office command bar controls, their collections and buttons behind the add-in's ICr
 * interfaces, and sends each Office property read and write through the session's office accessor.
 * Wrappers are cached in a static two-level map: first by the active workbook's Id
 * (case-insensitive, empty when there is none), then by the Office control object. Repeated Create
 * calls for the same control and workbook therefore return the cached wrapper.
 * CommandBarButtonWrap.Create replaces a cached plain wrapper with a button wrapper, and the
 * collection's GetItem and Add pick the factory from the control's type. Disposing a wrapper
 * removes the control's entry from the cache, and Clear and ClearAll dispose and empty one or all
 * workbook maps.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.Logging;
using File = System.IO.File;
using Microsoft.Office.Core;
using DrameVel.Cof.Interfaces.Logging;
using Point = System.Drawing.Point;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public partial class CommandBarButtonWrap : CommandBarControlWrap, ICrCommandBarButton
    {
        /// <summary>
        /// Set by the first Dispose(bool) call, so later calls from Dispose, ForceDispose or the
        /// finalizer return at once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The button itself, kept beside the base class's control, which its Dispose clears
        /// before this class's Dispose(bool) runs.
        /// </summary>
        private CommandBarButton _xlCommandBarButton;

        /// <summary>
        /// Private, so callers get cached instances from Create; the click handler also builds
        /// uncached ones here. Subscribing to the Office button's Click routes Office clicks to
        /// this wrapper's Click event.
        /// </summary>
        private CommandBarButtonWrap(CommandBarButton xlCommandBarButton) : base(xlCommandBarButton)
        {
            _xlCommandBarButton = xlCommandBarButton;
            _xlCommandBarButton.Click += mXlCommandBarButton_Click;
        }

        /// <summary>
        /// Stops listening to the button's clicks, once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            if (_xlCommandBarButton != null)
            {
                _xlCommandBarButton.Click -= mXlCommandBarButton_Click;
                _xlCommandBarButton = null;
            }
        }


        /// <summary>
        /// A static Synchronized method locks on the CommandBarButtonWrap type object, so Create
        /// calls of this class run one at a time. The base Create takes a separate lock on its own
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CommandBarButtonWrap Create(CommandBarButton xlCommandBarControl)
        {
            // Same key rule as the base Create: the active workbook's Id, or the empty string when
            // there is no application or active workbook.
            string externalLibraryId = CrCofGlobals.CofExcelApplication?.ActiveWorkbook?.Id ?? String.Empty;
            
            var wbControlCacheDic = Cache.GetOrAdd(externalLibraryId, s => new ConcurrentDictionary<CommandBarControl, CommandBarControlWrap>());

            if (wbControlCacheDic.TryGetValue(xlCommandBarControl, out var value))
            {
                if (value is CommandBarButtonWrap castObject)
                    return castObject;
                // A plain CommandBarControlWrap cached for this control, for example by
                // enumeration, is about to be replaced. Its finalizer is suppressed because it
                // would call the base Dispose and remove the control's entry, which by then points
                // to the new button wrapper.
                GC.SuppressFinalize(value);
            }

            var newWrap = new CommandBarButtonWrap(xlCommandBarControl);
            wbControlCacheDic[xlCommandBarControl] = newWrap;
            return newWrap;
        }

        /// <summary>
        /// Runs Dispose(true) to drop the click subscription. The base finalizer then runs as well
        /// and removes whatever wrapper is cached under the same control.
        /// </summary>
        ~CommandBarButtonWrap()
        {
            Dispose(true);
        }
        
        /// <summary>
        /// The button-only properties cast the base control field to CommandBarButton inside the
        /// accessor call. The cast holds because instances are only built from CommandBarButton
        /// objects.
        /// </summary>
        public string Parameter
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => ((CommandBarButton) _xlCommandBarControl).Parameter);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => ((CommandBarButton) _xlCommandBarControl).Parameter = value);
            }
        }

        public stdole.IPictureDisp Picture
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => ((CommandBarButton) _xlCommandBarControl).Picture);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => ((CommandBarButton) _xlCommandBarControl).Picture = value);
            }
        }

        public stdole.IPictureDisp Mask
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => ((CommandBarButton) _xlCommandBarControl).Mask);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => ((CommandBarButton) _xlCommandBarControl).Mask = value);
            }
        }

        /// <summary>
        /// Converts between the add-in's enum and Office's by casting the underlying value, so each
        /// Cr member must keep the numeric value of its Office counterpart.
        /// </summary>
        public CrMsoButtonStateEnum State
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => (CrMsoButtonStateEnum) ((CommandBarButton) _xlCommandBarControl).State);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => ((CommandBarButton) _xlCommandBarControl).State = (MsoButtonState) value);
            }
        }

        public CrMsoButtonStyleEnum Style
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => (CrMsoButtonStyleEnum) ((CommandBarButton) _xlCommandBarControl).Style);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => ((CommandBarButton) _xlCommandBarControl).Style = (MsoButtonStyle) value);
            }
        }

        public void Reset()
        {
        }

        public ICrCommandBarControls Controls
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The base part runs first, disposing the image and removing the cache entry while its
        /// control field is still set. Unsubscribing then uses _xlCommandBarButton, which survives
        /// the base call. Suppressing finalization stops the finalizer chain from repeating both
        /// steps.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Overrides the base so that ClearControls, which calls through a base reference, also
        /// drops this button's click subscription. An ObjectDisposedException raised during
        /// disposal is ignored.
        /// </summary>
        public override void ForceDispose()
        {
            try
            {
                Dispose();
            }
            catch (ObjectDisposedException)
            {
            }
        }
        
        public event ICommandBarButtonClickEventHandler Click;

        /// <summary>
        /// Runs on every Office click while this wrapper is subscribed. When no handler is attached
        /// to Click, no temporary wrapper is built.
        /// </summary>
        private void mXlCommandBarButton_Click(CommandBarButton ctrl, ref bool cancelDefault)
        {
            if (Click == null)
            {
                return;
            }
            // A new, uncached wrapper is built for each click. Afterwards only its click
            // subscription is released, since the full Dispose removes the cached wrapper of the
            // same control. Handlers must not keep a reference to the sender after returning.
            var thisWrap = new CommandBarButtonWrap(ctrl);
            // Without this, the temporary wrapper's finalizer chain would later call the base
            // Dispose and remove the cached wrapper keyed by the same control.
            GC.SuppressFinalize(thisWrap);
            try
            {
                Click(thisWrap, ref cancelDefault);
            }
            finally
            {
                // Sits in finally, so the temporary wrapper is unsubscribed even when a handler
                // throws.
                thisWrap.Dispose(true);
            }
        }

        /// <summary>
        /// Two button wrappers are equal when they wrap equal Office controls. Any other object,
        /// including a plain CommandBarControlWrap, compares unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var retVal = false;
                if (other is CommandBarButtonWrap wrap)
                {
                    retVal = _xlCommandBarControl.Equals(wrap._xlCommandBarControl);
                }

                return retVal;
            });
        }

        /// <summary>
        /// Hashes the underlying control, matching Equals, so wrappers of the same control hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.GetHashCode());
        }

        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

    }

    /// <summary>
    /// Wraps the Controls collection of either a popup or a command bar. Each constructor sets only
    /// its own source field, so mXlCommandBar stays null for an instance built from a popup.
    /// </summary>
    public class CommandBarControlsWrap : ICrCommandBarControls
    {
        /// <summary>
        /// Current turns each Office item into a wrapper through the base Create. That returns any
        /// wrapper already cached for the control, and otherwise caches a plain
        /// CommandBarControlWrap, even for a button.
        /// </summary>
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap(System.Collections.IEnumerator iXlEnumerator)
                : base(iXlEnumerator)
            {
            }

            public override object Current
            {
                get
                {
                    return GetOfficeAccessor().AccessXlReturn(() => CommandBarControlWrap.Create((CommandBarControl)mXlEnumerator.Current));
                }
            }
        }

        private CommandBarPopup mXlCommandBarPopup;
        private CommandBar mXlCommandBar;
        private CommandBarControls mXlCommandBarControls;

        /// <summary>
        /// Fetches the popup's Controls collection once, inside the accessor; every later member
        /// works on that stored collection object.
        /// </summary>
        public CommandBarControlsWrap(CommandBarPopup commandBarPopup)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlCommandBarPopup = commandBarPopup;
                mXlCommandBarControls = commandBarPopup.Controls;
            });
        }

        public CommandBarControlsWrap(CommandBar commandBar)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlCommandBar = commandBar;
                mXlCommandBarControls = commandBar.Controls;
            });
        }

        /// <summary>
        /// Each call returns a new enumerator over the stored Office collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return GetOfficeAccessor().AccessXlReturn(() => new EnumeratorWrap(mXlCommandBarControls.GetEnumerator()));
        }

        public override bool Equals(object other)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var retVal = false;
                if (other is CommandBarControlsWrap wrap)
                {
                    retVal = mXlCommandBarControls.Equals(wrap.mXlCommandBarControls);
                }

                return retVal;
            });
        }

        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(() => mXlCommandBarControls.GetHashCode());
        }

        /// <summary>
        /// Looks the item up by name and picks the factory from the Office control type. A button
        /// gets a CommandBarButtonWrap, which replaces any cached plain wrapper, and other types go
        /// to the base factory. Any exception, such as no control by that name or a failed cast, is
        /// swallowed and yields null.
        /// </summary>
        public ICrCommandBarControl GetItem(string name)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                ICrCommandBarControl ctrl = null;
                try
                {
                    var item = mXlCommandBarControls[name];
                    if (item.Type == MsoControlType.msoControlButton)
                    {
                        ctrl = CommandBarButtonWrap.Create((CommandBarButton) item);
                    }
                    else if (item.Type == MsoControlType.msoControlPopup)
                    {
                        ctrl = CommandBarControlWrap.Create((CommandBarPopup) item);
                    }
                    else
                    {
                        ctrl = CommandBarControlWrap.Create(item);
                    }
                }
                catch (Exception)
                {
                }
                return ctrl;
            });
        }

        /// <summary>
        /// Same as the name lookup, but by position. Office collections count from 1, so index 0 or
        /// Count + 1 throws inside the try and gives null.
        /// </summary>
        public ICrCommandBarControl GetItem(int index)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                ICrCommandBarControl ctrl = null;
                try
                {
                    var item = mXlCommandBarControls[index];
                    if (item.Type == MsoControlType.msoControlButton)
                    {
                        ctrl = CommandBarButtonWrap.Create((CommandBarButton) item);
                    }
                    else if (item.Type == MsoControlType.msoControlPopup)
                    {
                        ctrl = CommandBarControlWrap.Create((CommandBarPopup) item);
                    }
                    else
                    {
                        ctrl = CommandBarControlWrap.Create(item);
                    }
                }
                catch (Exception)
                {
                }
                return ctrl;
            });
        }

        /// <summary>
        /// A plain stored property that neither constructor sets, so it stays null until a caller
        /// assigns it.
        /// </summary>
        public ICrCommandBarPopup CommandBarPopup { get; set; }

        public int Count
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => mXlCommandBarControls.Count);
            }
        }

        /// <summary>
        /// Only popup and button types add a control. The type must be a boxed CrMsoControlType,
        /// since Equals on a boxed enum matches only the same enum type and value; an int 10 or an
        /// MsoControlType value matches neither branch. Any other type adds nothing and returns
        /// null.
        /// </summary>
        public ICrCommandBarControl Add(object type, object id, object parameter, object before, object temporary)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                ICrCommandBarControl ctrl = null;
                try
                {
                    if (type.Equals(CrMsoControlType.msoControlPopup)) //10
                    {
                        var popupItem = (CommandBarPopup) mXlCommandBarControls.Add(type, id, parameter, before, temporary);
                        if (popupItem != null)
                        {
                            ctrl  = CommandBarPopupWrap.Create(popupItem);
                        }
                    }

                    else if (type.Equals(CrMsoControlType.msoControlButton))
                    {
                        var buttonItem = (CommandBarButton) mXlCommandBarControls.Add(type, id, parameter, before, temporary);
                        if (buttonItem != null)
                        {
                            ctrl = CommandBarButtonWrap.Create(buttonItem);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failure with the bar's name and index, both empty for a collection
                    // built from a popup, then rethrows so the caller still sees the original
                    // exception.
                    CoLogger.Write(
                        $"An error occurred while adding a {type} control with ID {id} to command bar {mXlCommandBar?.Name} " +
                        $"[{mXlCommandBar?.Index} ] at position {before}!",
                        ex,
                        CoLogger.Severity.Error);
                    throw;
                }
                return ctrl;
            });
        }

        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
    }

    /// <summary>
    /// Base wrapper for any Office control and owner of the shared cache. The button wrapper reuses
    /// its control field, its accessor routing and its cache removal.
    /// </summary>
    public class CommandBarControlWrap: ICrCommandBarControl
    {
        /// <summary>
        /// Maps workbook Id (ignoring case) to Office control to wrapper. The map holds strong
        /// references, so a cached wrapper can only be finalized after its entry has been removed
        /// or its map cleared.
        /// </summary>
        protected static readonly ConcurrentDictionary<string, ConcurrentDictionary<CommandBarControl, CommandBarControlWrap>> Cache;
        /// <summary>
        /// Last value written through ToggleState; the getter returns this field without reading
        /// the button's State.
        /// </summary>
        protected bool _toggleState;
        protected CommandBarControl _xlCommandBarControl;
        /// <summary>
        /// Owned by the wrapper: set through Image and disposed in Dispose.
        /// </summary>
        protected Image _image;

        static CommandBarControlWrap()
        {
            Cache = new ConcurrentDictionary<string, ConcurrentDictionary<CommandBarControl, CommandBarControlWrap>>(StringComparer.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// Locks on the CommandBarControlWrap type object. GetOrAdd returns any wrapper already
        /// cached for this control in the active workbook's map, including a CommandBarButtonWrap,
        /// so the result can be a derived instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CommandBarControlWrap Create(CommandBarControl xlCommandBarControl)
        {
            string externalLibraryId = CrCofGlobals.CofExcelApplication?.ActiveWorkbook?.Id ?? String.Empty;

            var wbControlCacheDic = Cache.GetOrAdd(externalLibraryId, s => new ConcurrentDictionary<CommandBarControl, CommandBarControlWrap>());

            return wbControlCacheDic.GetOrAdd(xlCommandBarControl, c => new CommandBarControlWrap(c));
        }

        protected CommandBarControlWrap(CommandBarControl xlCommandBarControl)
        {
            _xlCommandBarControl = xlCommandBarControl;
        }

        /// <summary>
        /// Runs only for an unreferenced wrapper; its Dispose then removes whatever wrapper is
        /// cached under the same control.
        /// </summary>
        ~CommandBarControlWrap()
        {
            Dispose();
        }

        #region ICrCommandBarControl Members

        public bool BeginGroup
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.BeginGroup);    
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => _xlCommandBarControl.BeginGroup = value);
            }
        }

        public string Caption
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Caption);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => _xlCommandBarControl.Caption = value);
            }
        }

        /// <summary>
        /// Read straight from the control, not through the office accessor as the other properties
        /// are.
        /// </summary>
        public int Id
        {
            get { return _xlCommandBarControl.Id; }
        }

        public int Index
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Index);
            }
        }

        public string Tooltip
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.TooltipText);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => _xlCommandBarControl.TooltipText = value);
            }
        }

        /// <summary>
        /// Builds a new CommandBarWrap on each read, so two reads give different wrapper objects.
        /// </summary>
        public ICrCommandBar Parent
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => new CommandBarWrap(_xlCommandBarControl.Parent));
            }
        }

        public string Tag
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Tag);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() => _xlCommandBarControl.Tag = value);
            }
        }

        public bool Visible
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Visible);
            }
            // Does nothing on a disposed wrapper, whose control field is null, and writes to
            // Office only when the value actually changes.
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    if (_xlCommandBarControl == null)
                    {
                        return;
                    }
                    if (_xlCommandBarControl.Visible != value)
                    {
                        _xlCommandBarControl.Visible = value;
                    }
                });
            }
        }

        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(() => _xlCommandBarControl.Delete());
        }

        public virtual void ForceDispose()
        {
            try
            {
                 Dispose();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Can run more than once: after the first call the control field is null, so the cache
        /// step is skipped. TryRemove matches by control key rather than by wrapper, and Any stops
        /// at the first map where removal succeeds. When no map has the control, only a trace line
        /// is written.
        /// </summary>
        public void Dispose()
        {
            _image?.Dispose();
            if (_xlCommandBarControl != null)
            {
                var cachedLibraryId = Cache.Values.Any(d => d.TryRemove(_xlCommandBarControl, out _));

                if (!cachedLibraryId)
                    Trace.WriteLine("Could not remove CommandBarControlWrap");
            }
            
            // ensure the '_xlCommandBarControl' is removed at the last, after the cached library is removed
            _xlCommandBarControl = null;
        }

        /// <summary>
        /// Only a CommandBarWrap target moves the control; any other object is silently ignored,
        /// and before is handed to Office unchanged.
        /// </summary>
        public void Move(object commandBar, object before)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                if (commandBar is CommandBarWrap wrap)
                {
                    _xlCommandBarControl.Move(wrap.mXlCommandBar, before);
                }
            });
        }


        /// <summary>
        /// Accepts any CommandBarControlWrap, including button wrappers, and compares the wrapped
        /// Office controls. The button override accepts only button wrappers.
        /// </summary>
        public override bool Equals(object other)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var retVal = false;
                if (other is CommandBarControlWrap wrap)
                {
                    retVal = _xlCommandBarControl.Equals(wrap._xlCommandBarControl);
                }

                return retVal;
            });
        }

        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.GetHashCode());
        }

        /// <summary>
        /// A second view of Caption that reads and writes the same Office property; the setter
        /// skips a disposed wrapper.
        /// </summary>
        public string Text
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Caption);
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    if (_xlCommandBarControl != null)
                    {
                        _xlCommandBarControl.Caption = value;
                    }
                });
            }
        }

        public bool Enabled
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Enabled);
            }
            // Skips the write on a disposed wrapper, whose control field is null.
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    if (_xlCommandBarControl != null)
                    {
                        _xlCommandBarControl.Enabled = value;
                    }
                });
            }
        }

        public int Left
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Left);
            }
        }

        public int Top
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Top);
            }
        }

        public int Height
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Height);
            }
        }

        public int Width
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() => _xlCommandBarControl.Width);
            }
        }

        /// <summary>
        /// Stores the flag first. For a button it then sets State to down for true and up for
        /// false; other controls only keep the flag. Writes made through a button's State property
        /// do not update this flag.
        /// </summary>
        public virtual bool ToggleState
        {
            get
            {
                return _toggleState;
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    _toggleState = value;
                    if (_xlCommandBarControl is CommandBarButton button)
                    {
                        if (_toggleState)
                        {
                            button.State = MsoButtonState.msoButtonDown;
                        }
                        else
                        {
                            button.State = MsoButtonState.msoButtonUp;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Only stored here and never passed to Office. Assigning a new image does not dispose the
        /// previous one, while Dispose disposes the current one.
        /// </summary>
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }

        #endregion

        /// <summary>
        /// An empty or whitespace Id is logged as a warning but still looked up. Null maps to the
        /// empty key, which is the key Create uses when there is no active workbook. The lookup
        /// ignores case, and an unknown Id does nothing.
        /// </summary>
        public static void Clear(string workbookId)
        {
            if (string.IsNullOrWhiteSpace(workbookId))
            {
                CoLogger.Write("Received an empty workbook id for clearing control cache.",
                    CoLogger.Severity.Warning);
            }

            if (!Cache.TryGetValue(workbookId ?? string.Empty, out var wbControlCacheDic))
                return;

            ClearControls(wbControlCacheDic);
        }

        /// <summary>
        /// Empties every workbook map, then drops the workbook keys themselves, so the next Create
        /// for a workbook starts a new inner map.
        /// </summary>
        public static void ClearAll()
        {
            foreach (var wbControlCacheDic in Cache.Values)                
            {
                ClearControls(wbControlCacheDic);
            }

            Cache.Clear();
        }

        /// <summary>
        /// Each wrapper is disposed twice, by ForceDispose and by the using block; the second call
        /// finds the control field null and skips the cache step. Values of a ConcurrentDictionary
        /// is a snapshot, so removals made by Dispose during the loop do not disturb it. The first
        /// exception ends the loop and is logged as a warning.
        /// </summary>
        private static void ClearControls(IDictionary<CommandBarControl, CommandBarControlWrap> wbControlCacheDic)
        {
            try
            {
                foreach (var control in wbControlCacheDic.Values)
                    using (control)
                        control.ForceDispose();
            }
            catch (Exception e)
            {
                CoLogger.Write(
                    $"Error while clearing workbook control cache: {e}",
                    CoLogger.Severity.Warning);
            }

            // Runs even after a failure, so wrappers not yet disposed are dropped from the map
            // without being disposed.
            wbControlCacheDic.Clear();
        }
        
        /// <summary>
        /// Fetches the session's current accessor on every call instead of keeping one.
        /// </summary>
        private static CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        
    }
}
