/*
 * Holds the state kept for an undo step: serial, navigation-state and comments XML strings, a data
 * source description, two status flags and an InfoType value. Every member is a plain get/set pair
 * over a private field with no checks. The class is marked serializable, so its fields, including
 * the data source reference, go through serialization with it.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrDpUndoInfo
    {
        public bool SyncRequested 
        {
            get
            {
                return mSyncRequested;
            }
            set
            {
                mSyncRequested = value;
            }
        }
        public bool InstantiationFailed 
        {
            get
            {
                return mInstantiationFailed;
            }
            set
            {
                mInstantiationFailed = value;
            }
        }

        public string SerialXml
        {
            get
            {
                return mSerialXml;
            }
            set
            {
                mSerialXml = value;
            }
        }

        public string NavStateXml
        {
            get
            {
                return mNavStateXml;
            }
            set
            {
                mNavStateXml = value;
            }
        }

        public string CommentsXml
        {
            get
            {
                return mCommentsXml;
            }
            set
            {
                mCommentsXml = value;
            }
        }

        public IDataSourceInfo DataSourceInfo
        {
            get
            {
                return mDataSourceInfo;
            }
            set
            {
                mDataSourceInfo = value;
            }
        }

        public CrDpUndoInfo()
        {
        }

        /// <summary>
        /// Each member is a distinct bit, so parts combine with bitwise OR. For example, Serial |
        /// Comments gives 0x9, and masking with one member tests for that part alone.
        /// </summary>
        [Flags]
        public enum InfoType
        {
            Serial = 0x1,
            NavState = 0x2,
            DataSourceInfo = 0x4,
            Comments = 0x8
        };

        public InfoType UsedInfoType
        {
            get
            {
                return mUsedInfoType;
            }

            set
            {
                mUsedInfoType = value;
            }
        }

        /// <summary>
        /// This field is never initialized here, so it stays zero, meaning no InfoType bit is set
        /// until a caller assigns one.
        /// </summary>
        InfoType mUsedInfoType;
        bool mSyncRequested = false;
        bool mInstantiationFailed = false;
        string mNavStateXml = null;
        string mSerialXml = null;
        string mCommentsXml = null;
        IDataSourceInfo mDataSourceInfo = null;
    }
}
