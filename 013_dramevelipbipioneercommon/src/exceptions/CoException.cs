/*
 * Base exception of this module: instead of a message string it carries a notification ID and up
 * to four message variables, and turns them into text on request. Each constructor stores the ID
 * first and then looks up MessageKey from it through CoNotificationOptions, so the key is fixed at
 * construction. Variables that are not supplied are set to Type.Missing rather than left null. The
 * get methods hand MessageKey and the four variables to CoLanguageOptions to build localized or
 * log text.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    #pragma warning disable 1591

    /// <summary>
    /// Description of CoException.
    /// </summary>
    public class CoException : Exception
    {
        /// <summary>
        /// Passed as the base message by the constructors that take an inner exception; the other
        /// constructors call the parameterless base constructor.
        /// </summary>
        private const string CoExceptionDummyString = "";

        private string mMessageKey;
        private int mNotificationID;
        private object mVar1;
        private object mVar2;
        private object mVar3;
        private object mVar4;
        /// <summary>
        /// Free-form payload with no part in the message text; this class sets it only through the
        /// Tag property.
        /// </summary>
        private object mTag;

        public string MessageKey
        {
            get { return mMessageKey; }
            // Setting the key directly changes which text getLocalizedMessageText and
            // getMessageLogText look up, without touching NotificationID.
            set { mMessageKey = value; }
        }

        public int NotificationID
        {
            get { return mNotificationID; }
            // Changing the ID later does not recompute MessageKey, so the message texts keep the
            // key from the original ID while getNotificationComment uses the new one.
            set { mNotificationID = value; }
        }

        public object Var1
        {
            get { return mVar1; }
            set { mVar1 = value; }
        }

        public object Var2
        {
            get { return mVar2; }
            set { mVar2 = value; }
        }

        public object Var3
        {
            get { return mVar3; }
            set { mVar3 = value; }
        }

        public object Var4
        {
            get { return mVar4; }
            set { mVar4 = value; }
        }

        public object Tag
        {
            get { return mTag; }
            set { mTag = value; }
        }

        public CoException(int iNotificationID)
        {
            // Order matters: getMessageTextKey reads NotificationID, so the ID must be assigned
            // before MessageKey.
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            // Type.Missing marks unused variable slots; a caller who passes null for a variable
            // stores null instead.
            Var1 = Type.Missing;
            Var2 = Type.Missing;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = Type.Missing;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public  CoException(int iNotificationID, object iVar1, object iVar2)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, object iVar2, object iVar3)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = iVar3;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, object iVar2, object iVar3, object iVar4)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = iVar3;
            Var4 = iVar4;
        }

        /// <summary>
        /// Passes an empty message and the inner exception to Exception; the ID, key and variables
        /// are then set as in the other constructors.
        /// </summary>
        public CoException(int iNotificationID, Exception iInnerException)
            : base(CoExceptionDummyString, iInnerException)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = Type.Missing;
            Var2 = Type.Missing;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, Exception iInnerException)
            : base(CoExceptionDummyString, iInnerException)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = Type.Missing;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, object iVar2, Exception iInnerException)
            : base(CoExceptionDummyString, iInnerException)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = Type.Missing;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, object iVar2, object iVar3,
                          Exception iInnerException)
            : base(CoExceptionDummyString, iInnerException)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = iVar3;
            Var4 = Type.Missing;
        }

        public CoException(int iNotificationID, object iVar1, object iVar2, object iVar3, object iVar4,
                          Exception iInnerException)
            : base(CoExceptionDummyString, iInnerException)
        {
            NotificationID = iNotificationID;
            MessageKey = getMessageTextKey();
            Var1 = iVar1;
            Var2 = iVar2;
            Var3 = iVar3;
            Var4 = iVar4;
        }

        public string getNotificationComment() {
            return CoNotificationOptions.getNotificationComment(NotificationID);
        }

        /// <summary>
        /// Called only from the constructors, after NotificationID has been assigned.
        /// </summary>
        private string getMessageTextKey() {
            return CoNotificationOptions.getNotificationLinkedTextKey(NotificationID);
        }

        /// <summary>
        /// Passes MessageKey as both of the first two arguments, followed by all four variables,
        /// including any that are Type.Missing.
        /// </summary>
        public string getLocalizedMessageText() {
            return CoLanguageOptions.GetLocalizedText(MessageKey, MessageKey,
                                              Var1, Var2, Var3, Var4);
        }

        /// <summary>
        /// Same lookup as the localized text, but through GetLogText, which takes the key only
        /// once.
        /// </summary>
        public string getMessageLogText() {
            return CoLanguageOptions.GetLogText(MessageKey,
                                              Var1, Var2, Var3, Var4);

        }
    }

#pragma warning restore 1591
}
