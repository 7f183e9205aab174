using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// allgemeine Ereignisse, die von jedem EaItem ausgelöst werden können
    /// </summary>
    class EaItemEvents
    {

        #region internal types
        /// <summary>
        /// verschiedene Ereignis-Typen
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Ereignis: Worksheet und/oder Range wird geändert bevor Range angefordert wird
            /// </summary>
            RangeRequestedBeforeChange = 0,
            /// <summary>
            /// Ereignis: Range wurde angefordert und ist geladen
            /// </summary>
            RangeRequestedChanged  = RangeRequestedBeforeChange + 1,
            /// <summary>
            /// Ereignis: Worksheet und/oder Range wird geändert nachdem die Range angefordert wurde
            /// </summary>
            RangeBeforeChange = RangeRequestedChanged + 1,
            /// <summary>
            /// Ereignis: Worksheet und/oder Range wurde geändert
            /// </summary>
            RangeChanged = RangeBeforeChange + 1,
            /// <summary>
            /// Ereignis: das zugewiesene Worksheet wurde geändert
            /// </summary>
            WorksheetChanged = RangeChanged + 1
        }
        #endregion

        /// <summary>
        /// EventArgs für Ereignisse von EaItems
        /// </summary>
        public class EventArgs : CoEventArgs
        {
            /// <summary>
            /// Depending on which constructor is used, either mRange or mEaWorksheet is set and the
            /// other stays null.
            /// </summary>
            private EventType mType;
            private IEaItem mModelItem;
            private EaRange mRange;
            private EaWorksheet mEaWorksheet;

            /// <summary>
            /// Typ des Ereignisses
            /// </summary>
            public EventType Type
            {
                get
                {
                    return mType;
                }
                set
                {
                    mType=value;
                }
            }

            /// <summary>
            /// Item das das Ereignis ausgelöst hat
            /// </summary>
            public IEaItem ModelItem
            {
                get
                {
                    return mModelItem;
                }
                set
                {
                    mModelItem=value;
                }
            }

            /// <summary>
            /// belegte Range
            /// </summary>
            public EaRange Range
            {
                get
                {
                    return mRange;
                }
                set
                {
                    mRange=value;
                }
            }

            /// <summary>
            /// The newly assigned worksheet; set only by the worksheet constructor, null for range
            /// events.
            /// </summary>
            public EaWorksheet EaWorksheet
            {
                get { return mEaWorksheet; }
                set { mEaWorksheet = value; }
            }

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="iType">Typ des Ereignisses</param>
            /// <param name="iRange">belegte Range</param>
            public EventArgs(EventType iType, IEaItem iModelItem, EaRange iRange)
            {
                mType=iType;
                mModelItem=iModelItem;
                mRange=iRange;
            }

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="iType">Typ des Ereignisses</param>
            /// <param name="iWorksheet">das neue Worksheet das zugewiesen wurde</param>
            public EventArgs(EventType iType, IEaItem iModelItem, EaWorksheet iWorksheet)
            {
                mType = iType;
                mModelItem = iModelItem;
                mEaWorksheet = iWorksheet;
            }
        }
    }
}
