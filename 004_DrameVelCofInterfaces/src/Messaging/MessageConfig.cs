/*
 * Mutable settings bag describing one message: severity, texts, an exception or notification id, a
 * system alias and plugin id, nested messages and four untyped values, Var1 to Var4. Each
 * constructor fills only the fields for one way of describing a message and leaves the rest at
 * their defaults.
 */
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Messaging
{
    public class MessageConfig
    {
        /// <summary>
        /// Nil, which is -1, means no severity has been chosen; the parameterless constructor keeps
        /// it.
        /// </summary>
        private MessagingGlobals.MessageType mSeverity = MessagingGlobals.MessageType.Nil;
        /// <summary>
        /// These texts start empty, while LogText, DetailLogText, SystemAlias and PluginId start
        /// null, so readers have to handle both cases.
        /// </summary>
        private string mBackendMessageText = "";
        private string mMessageText = "";
        private string mDetailText = "";
        /// <summary>
        /// -1 marks that no notification id was given.
        /// </summary>
        private int mNotificationID = -1;
        private string mLogText;
        private string mDetailLogText;
        private Exception mException;
        private string mSystemAlias;
        private string mPluginId;
        private object mTag;
        /// <summary>
        /// Null until assigned; the class never creates this list itself.
        /// </summary>
        private List<IMessage> mMessages;
        /// <summary>
        /// Type.Missing rather than null marks a value that was never supplied, so a caller can
        /// pass null on purpose and still be told apart.
        /// </summary>
        private object mVar1 = Type.Missing;
        private object mVar2 = Type.Missing;
        private object mVar3 = Type.Missing;
        private object mVar4 = Type.Missing;
        /// <summary>
        /// -1 means no insert position was set.
        /// </summary>
        private int mInsertAtPosition = -1;

        public MessageConfig()
        {
        }

        /// <summary>
        /// Each of these constructors sets the severity plus one input: an exception, a backend
        /// text, a message with its detail, or a notification id.
        /// </summary>
        public MessageConfig(MessagingGlobals.MessageType iSeverity, Exception iEx)
        {
            mSeverity = iSeverity;
            mException = iEx;
        }

        /// <summary>
        /// The backend text is stored apart from MessageText, which stays empty.
        /// </summary>
        public MessageConfig(MessagingGlobals.MessageType iSeverity, string iBackendMessage)
        {
            mSeverity = iSeverity;
            mBackendMessageText = iBackendMessage;
        }

        public MessageConfig(MessagingGlobals.MessageType iSeverity, string iMessage, string iDetail)
        {
            mSeverity = iSeverity;
            mMessageText = iMessage;
            mDetailText = iDetail;
        }

        public MessageConfig(MessagingGlobals.MessageType iSeverity, int iNotificationId)
        {
            mSeverity = iSeverity;
            mNotificationID = iNotificationId;
        }

        public string MessageText
        {
            get { return mMessageText; }
            set { mMessageText = value; }
        }

        public string DetailText
        {
            get { return mDetailText; }
            set { mDetailText = value; }
        }

        public int NotificationID
        {
            get { return mNotificationID; }
            set { mNotificationID = value; }
        }

        public string LogText
        {
            get { return mLogText; }
            set { mLogText = value; }
        }

        public string DetailLogText
        {
            get { return mDetailLogText; }
            set { mDetailLogText = value; }
        }

        public MessagingGlobals.MessageType Severity
        {
            get { return mSeverity; }
            set { mSeverity = value; }
        }

        public Exception Exception
        {
            get { return mException; }
            set { mException = value; }
        }

        public int InsertAtPosition
        {
            get { return mInsertAtPosition; }
            set { mInsertAtPosition = value; }
        }

        public object Tag
        {
            get { return mTag; }
            set { mTag = value; }
        }

        public string SystemAlias
        {
            get { return mSystemAlias; }
            set { mSystemAlias = value; }
        }

        public string PluginId
        {
            get { return mPluginId; }
            set { mPluginId = value; }
        }

        /// <summary>
        /// The setter stores the caller's list itself, so later changes to that list show here.
        /// </summary>
        public List<IMessage> Messages
        {
            get { return mMessages; }
            set { mMessages = value; }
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
    }
}
