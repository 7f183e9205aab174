/*
 * Holds one user-facing message: text, detail text, severity, a notification id, up to four
 * parameters, assorted tags and the context it was raised in. Equality uses a subset of these
 * fields, with the hash code built from notification id, severity and text, so messages that agree
 * on those fields compare equal even when others differ. The Id getter derives a fallback display
 * id from the notification id when no explicit id is set.
 */
using System;

using Microsoft.Win32;

using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Messaging;

namespace DrameVel.Cof.Core.Messaging
{
    /// <summary>
    /// Plain mutable data holder; the MessageContext property is internal, so only code in this
    /// assembly can link a message to its context.
    /// </summary>
    class CofMessage : IMessage
    {

        //// public interface -----------------------------------------------------

        public string Text
        {
            get
            {
                return this.mText;
            }
            set
            {
                this.mText = value;
            }
        }
        public string DetailText
        {
            get
            {
                return this.mDetailText;
            }
            set
            {
                this.mDetailText = value;
            }
        }
        public MessagingGlobals.MessageType Severity
        {
            get
            {
                return this.mSeverity;
            }
            set
            {
                this.mSeverity = value;
            }
        }
        public int NotificationId
        {
            get
            {
                return this.mNotificationId;
            }
            set
            {
                this.mNotificationId = value;
            }
        }
        /// <summary>
        /// With no explicit id and a notification id of 0 or more, the id is synthesised: mId ""
        /// with NotificationId 42 gives "ID - 42". With NotificationId -1 the stored mId is
        /// returned unchanged, which may be "" or null.
        /// </summary>
        public string Id
        {
            get
            {
                string lId = "";

                if (String.IsNullOrEmpty(this.mId) && (this.mNotificationId > -1))
                {
                    lId = "ID - " + this.mNotificationId;
                }
                else
                {
                    lId = this.mId;
                }

                return lId;
            }
            set
            {
                this.mId = value;
            }
        }
        public string MessageClass
        {
            get
            {
                return this.mMessageClass;
            }
            set
            {
                this.mMessageClass = value;
            }
        }

        public string MessageNumber
        {
            get
            {
                return this.mMessageNumber;
            }
            set
            {
                this.mMessageNumber = value;
            }
        }

        public string SystemAlias
        {
            get
            {
                return this.mSystemAlias;
            }
            set
            {
                this.mSystemAlias = value;
            }
        }

        public bool NotificationDone
        {
            get
            {
                return this.mNotificationDone;
            }
            set
            {
                this.mNotificationDone = value;
            }
        }

        public string PluginId
        {
            get
            {
                return this.mPluginId;
            }
            set
            {
                this.mPluginId = value;
            }
        }

        public object Tag
        {
            get
            {
                return this.mTag;
            }
            set
            {
                this.mTag = value;
            }
        }

        internal MessageContext MessageContext
        {
            get
            {
                return this.mMessageContext;
            }
            set
            {
                this.mMessageContext = value;
            }
        }

        /// <summary>
        /// Rejects early on differing hash codes, then compares notification id, severity, text,
        /// system alias, plugin id and the four parameters, all strings by value. DetailText, Id,
        /// MessageClass, MessageNumber, Suppressed, NotificationDone, Tag and the context are not
        /// compared.
        /// </summary>
        public override bool Equals(Object obj)
        {
            CofMessage lOtherMsg = obj as CofMessage;

            if (lOtherMsg == null)
            {
                return false;
            }

            if (lOtherMsg.GetHashCode() != this.GetHashCode())
            {
                return false;
            }

            if (lOtherMsg.mNotificationId != this.mNotificationId)
            {
                return false;
            }

            if (lOtherMsg.mSeverity != this.mSeverity)
            {
                return false;
            }

            if (lOtherMsg.mText != this.mText)
            {
                return false;
            }

            if (lOtherMsg.mSystemAlias != this.mSystemAlias)
            {
                return false;
            }

            if (lOtherMsg.PluginId != this.PluginId)
            {
                return false;
            }

            if (lOtherMsg.GetParameter(1) != this.GetParameter(1))
            {
                return false;
            }

            if (lOtherMsg.GetParameter(2) != this.GetParameter(2))
            {
                return false;
            }

            if (lOtherMsg.GetParameter(3) != this.GetParameter(3))
            {
                return false;
            }

            if (lOtherMsg.GetParameter(4) != this.GetParameter(4))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Concatenates the fields into one string and hashes it: NotificationId 5, severity Error
        /// and text "x" give "5Errorx". Changing any of these fields while the message sits in a
        /// hash-based collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            string lString = "" + this.mNotificationId + this.mSeverity + this.mText;

            return lString.GetHashCode();
        }

        /// <summary>
        /// Parameters are numbered 1 to 4 and stored at array positions 0 to 3; any other index, or
        /// a slot never set, yields null.
        /// </summary>
        public string GetParameter(int iIndex)
        {
            string lGetValue = null;

            if (1 <= iIndex && iIndex <= 4)
            {
                lGetValue = this.mParameters[iIndex - 1];
            }

            return lGetValue;
        }
        /// <summary>
        /// Indices outside 1 to 4 are ignored without error, so nothing is stored.
        /// </summary>
        public void SetParameter(int iIndex, string iValue)
        {
            if (1 <= iIndex && iIndex <= 4)
            {
                this.mParameters[iIndex - 1] = iValue;
            }
        }

        public bool Suppressed
        {
            get
            {
                return this.mSuppressed;
            }
            set
            {
                this.mSuppressed = value;
            }
        }

        //// private fields -------------------------------------------------------

        private MessagingGlobals.MessageType mSeverity = MessagingGlobals.MessageType.Nil;
        private string mText = "";
        private string mDetailText = "";
        /// <summary>
        /// -1 marks a message without a notification; the Id getter only derives an id for values
        /// of 0 or more.
        /// </summary>
        private int mNotificationId = -1;
        private string mId = "";
        /// <summary>
        /// Four slots backing GetParameter and SetParameter, each starting as null.
        /// </summary>
        private string[] mParameters = new string[4];
        private string mMessageClass = "";
        private string mMessageNumber = "";
        private string mPluginId = "";
        private string mSystemAlias = "";

        private bool mSuppressed = false;
        private bool mNotificationDone = false;

        /// <summary>
        /// Set by Messaging.Add to the context that was current when the message was added, which
        /// may be null if none was current.
        /// </summary>
        private MessageContext mMessageContext;

        private object mTag = null;
    }
}
