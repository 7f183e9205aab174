/*
 * Collapses repeated master-data warnings in an ordered message storage into combined warnings,
 * according to a numeric clean-up mode. doCleanUp stores the storage, locale, mode and application
 * in fields, then doCleanUp_MasterData walks every message. Each message whose short and long
 * texts are both localizable and whose key is one of five master-data keys goes to updateMessage.
 * updateMessage fills two maps keyed by characteristic, or by "ALL" when the mode is not 1: one
 * holds the joined long texts and one the original messages. Afterwards the grouped originals are
 * removed from the storage and, except in mode 3, replaced by one warning per group.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.application.message.impl
{
    /// <summary>
    /// Per-run state lives in fields, so doCleanUp must set them before the worker methods run; the
    /// two maps are rebuilt at the start of each clean-up pass.
    /// </summary>
    public class MessageManagerCleanUp : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 168, 232, 111, 135, 231, 15 })]
        public MessageManagerCleanUp() {
            // Both maps stay null until doCleanUp_MasterData creates them, so updateMessage cannot
            // be used before a clean-up pass has started.
            newMessages = null;
            deleteMessages = null;
        }

        /// <summary>
        /// Maps a group key (the characteristic name, or "ALL") to the long texts of that group's
        /// messages, joined with spacer.
        /// </summary>
        private java.util.HashMap newMessages;

        /// <summary>
        /// Maps the same group keys to the original messages collected for each key, in encounter
        /// order; these are the entries the second pass removes from the storage.
        /// </summary>
        [SignatureAttribute("Ljava/util/HashMap<Ljava/lang/String;Ljava/util/ArrayList<Lcom/sap/ip/bi/base/application/message/IMessage;>;>;")]
        private java.util.HashMap deleteMessages;

        private OrderedMessageStorage messageStorage;
        private java.util.Locale locale;
        /// <summary>
        /// Clean-up mode as defined in CleanUpModes: 1 groups per characteristic, 2 groups
        /// everything under "ALL", 3 removes every matched message without adding a replacement.
        /// </summary>
        private int mode;
        private IApplication application;

        /// <summary>
        /// Put between joined texts: a line break, a line of underscores, then another line break.
        /// </summary>
        private const string spacer = "\r\n________________________________________________________\r\n";

        /// <summary>
        /// Runs a clean-up only when the storage is non-null and non-empty and the mode is
        /// positive; otherwise the input is returned untouched. The storage is changed in place, so
        /// the returned reference is the same object that was passed in. With a mode above 3,
        /// messages are still grouped, but no switch case matches, so nothing is removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 48, 122, 103, 103, 104, 199, 127, 36, 230, 69, 167 })]
        public virtual OrderedMessageStorage doCleanUp(IApplication application, OrderedMessageStorage messages, java.util.Locale locale, int mode)
            {
            if (messages != null && messages.size() > 0 && mode > 0)
            {
                messageStorage = messages;
                this.locale = locale;
                this.mode = mode;
                this.application = application;
                try
                {
                    doCleanUp_MasterData();
                }
                catch (System.Exception exception)
                {
                    // Only java.lang.Exception-mapped failures are swallowed, leaving the storage
                    // partly cleaned; any other throwable is rethrown.
                    if (java.lang.Throwable.__map(exception, typeof(java.lang.Exception), true) == null)
                    {
                        throw;
                    }
                }

                return messageStorage;
            }

            return messages;
        }

        /// <summary>
        /// Works in two passes. The first only reads the storage and fills the two maps; the
        /// second, run only if something matched, removes and replaces messages according to mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 75, 108, 107, 171, 98, 101, 103, 103, 168, 127, 5, 105, 136, 105, 105, 103, 145, 105, 127, 4, 162, 150, 105, 127, 4, 162, 150, 105, 127, 4, 162, 150, 105, 127, 4, 162, 150, 105, 127, 4, 226, 19, 235, 118, 102, 178, 254, 69, 114, 101, 110, 174, 114, 116, 109, 104, 58, 241, 69, 127, 13, 148, 127, 39, 101, 159, 40, 237, 44, 236, 88, 229, 69, 183, 124, 119, 109, 104, 58, 241, 69, 127, 8, 148, 127, 12, 101, 159, 30, 173, 229, 69, 119, 104, 58, 177, 224, 72 })]
        private void doCleanUp_MasterData()
            {
            MessageEnumeration messageEnumeration = messageStorage.messageEnumeration();
            newMessages = new java.util.HashMap();
            deleteMessages = new java.util.HashMap();
            // Serves only as a flag: it becomes 1 once any message has been grouped, and while it
            // stays 0 the second pass is skipped.
            int count = 0;
            while (messageEnumeration.hasMoreElements())
            {
                IMessage message = messageEnumeration.nextElement();
                ILongText longText = message.getLongText();
                IShortText shortText = message.getShortText();
                // The key and arguments come from the short text and the grouped text is the long
                // text rendered in the stored locale, so both must be localizable before a message
                // is considered.
                if (shortText != null && longText != null && shortText is LocalizableShortText && longText is LocalizableLongText)
                {
                    LocalizableShortText localizableShortText = (LocalizableShortText)shortText;
                    LocalizableLongText localizableLongText = (LocalizableLongText)longText;
                    var key = localizableShortText.getKey();
                    object[] arguments = localizableShortText.getArguments();
                    if (key != null)
                    {
                        if (key.Equals("NoMasterdata"))
                        {
                            // The first argument becomes the group key; a message with this key
                            // but no arguments is not grouped and stays in the storage. For the
                            // two missing-master-data keys, append is true, so later texts follow
                            // earlier ones.
                            if (arguments.Length > 0)
                            {
                                updateMessage(message, localizableShortText.getArguments()[0].ToString(), localizableLongText.getText(locale), true);
                                count = 1;
                            }
                        }
                        else
                        if (key.Equals("NoMasterDataInterval"))
                        {
                            if (arguments.Length > 0)
                            {
                                updateMessage(message, localizableShortText.getArguments()[0].ToString(), localizableLongText.getText(locale), true);
                                count = 1;
                            }
                        }
                        else
                        if (key.Equals("AllRejected"))
                        {
                            if (arguments.Length > 0)
                            {
                                // Rejection messages pass false, so each new text is put in front
                                // of the texts already joined for that key.
                                updateMessage(message, localizableShortText.getArguments()[0].ToString(), localizableLongText.getText(locale), false);
                                count = 1;
                            }
                        }
                        else
                        if (key.Equals("OneRejected"))
                        {
                            if (arguments.Length > 0)
                            {
                                updateMessage(message, localizableShortText.getArguments()[0].ToString(), localizableLongText.getText(locale), false);
                                count = 1;
                            }
                        }
                        else
                        if (key.Equals("Rejected") && arguments.Length > 1)
                        {
                            updateMessage(message, localizableShortText.getArguments()[1].ToString(), localizableLongText.getText(locale), false);
                            count = 1;
                        }
                    }
                }
            }

            if (count != 0)
            {
                // The message manager is only fetched when something was grouped, and it must
                // implement IMessageManagerBase to create the replacement warnings.
                IMessageManagerBase messageManager = (IMessageManagerBase)application.getMessageManager();
                switch (mode)
                {
                    // For every key in both maps that collected two or more messages, those
                    // messages are removed and one warning is added; a key with a single message
                    // keeps its original.
                    case 1:
                    {
                        var iterator = newMessages.entrySet().iterator();
                        while (iterator.hasNext())
                        {
                            java.util.MapEntry mapEntry = (java.util.MapEntry)iterator.next();
                            var key = (string)mapEntry.getKey();
                            if (deleteMessages.containsKey(key))
                            {
                                java.util.ArrayList arrayList = (java.util.ArrayList)deleteMessages.get(key);
                                if (arrayList.size() > 1)
                                {
                                    for (var i = 0; i < arrayList.size(); i++)
                                    {
                                        messageStorage.removeElements((IMessage)arrayList.get(i));
                                    }

                                    // The localized lead text only decides which form of warning
                                    // is built. If it is missing or empty, a fixed English
                                    // sentence is used instead, e.g. key "X" gives "Characteristic
                                    // X has invalid selections".
                                    var beginning = LocalizationService.getInstance(locale).getLocalizedString(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "cleanup_md_characteristic", new object[] { key });
                                    IMessage message;
                                    if (beginning == null || java.lang.String.instancehelper_length(beginning) < 1)
                                    {
                                        message = messageManager.createMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new object[] { new java.lang.StringBuilder("Characteristic ").append(key).append(" has invalid selections").ToString() });
                                    }
                                    else
                                    {
                                        // Otherwise the warning uses the localized text key with
                                        // the characteristic as its argument, and passes the
                                        // group's joined long texts as the argument of the second
                                        // text key.
                                        message = messageManager.createMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "cleanup_md_characteristic", new object[] { key }, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new object[] { mapEntry.getValue() });
                                    }

                                    messageStorage.addElement(message);
                                }
                            }
                        }

                        break;
                    }
                    // Mode 2 has at most one group, "ALL", because updateMessage maps every key to
                    // it; the group is replaced only when it holds two or more messages.
                    case 2:
                    {
                        var key = (string)newMessages.get("ALL");
                        if (key == null || !deleteMessages.containsKey("ALL"))
                        {
                            break;
                        }

                        var arrayList = (java.util.ArrayList)deleteMessages.get("ALL");
                        if (arrayList.size() <= 1)
                        {
                            break;
                        }

                        for (var i = 0; i < arrayList.size(); i++)
                        {
                            messageStorage.removeElements((IMessage)arrayList.get(i));
                        }

                        var beginning = LocalizationService.getInstance(locale).getLocalizedString(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "cleanup_md_all", new object[0]);
                        IMessage message;
                        if (beginning == null || java.lang.String.instancehelper_length(beginning) < 1)
                        {
                            // The fallback sentence here names no characteristic, since all groups
                            // were merged.
                            message = messageManager.createMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new object[] { "At least one characteristic has invalid selections" });
                        }
                        else
                        {
                            message = messageManager.createMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "cleanup_md_all", new object[0], ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new object[] { key });
                        }

                        messageStorage.addElement(message);
                        break;
                    }
                    // Removes every matched message and adds nothing, even for a single message.
                    // The "ALL" entry exists here because count is non-zero only after
                    // updateMessage ran, and in this mode updateMessage files everything under
                    // "ALL".
                    case 3:
                    {
                        var arrayList = (java.util.ArrayList)deleteMessages.get("ALL");
                        var i = 0;
                        for (; i < arrayList.size(); i++)
                        {
                            messageStorage.removeElements((IMessage)arrayList.get(i));
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Records one message in both maps under its group key; a null key or text becomes an
        /// empty string, so it still forms a group. Example in mode 1, key "X", texts "A" then "B":
        /// with append the map holds "A" + spacer + "B", and without append it holds "B" + spacer +
        /// "A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] { 159, 76, 163, 102, 135, 102, 199, 108, 199, 113, 110, 101, 114, 102, 114, 101, 146, 206, 113, 102, 104, 110, 101, 114, 136 })]
        private void updateMessage(IMessage message, string key, string text, bool append)
            {
            if (key == null)
            {
                key = "";
            }

            if (text == null)
            {
                text = "";
            }

            // Every mode except 1 collapses all keys into the single group "ALL", which modes 2
            // and 3 read back.
            if (mode != 1)
            {
                key = "ALL";
            }

            string combined;
            if (!newMessages.containsKey(key))
            {
                newMessages.put(key, text);
            }
            else
            {
                combined = (string)newMessages.get(key);
                if (append)
                {
                    combined = combined + spacer + text;
                }
                else
                {
                    combined = text + spacer + combined;
                }

                newMessages.put(key, combined);
            }

            java.util.ArrayList messages;
            // The first message for a key creates that key's list; later messages are added to the
            // existing list.
            if (!deleteMessages.containsKey(key))
            {
                messages = new java.util.ArrayList();
                messages.add(message);
                deleteMessages.put(key, messages);
            }
            else
            {
                messages = (java.util.ArrayList)deleteMessages.get(key);
                messages.add(message);
            }
        }

        /// <summary>
        /// Numeric clean-up modes for doCleanUp; 0 leaves messages untouched, because doCleanUp
        /// requires a positive mode.
        /// </summary>
        [InnerClassAttribute(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        [SourceFileAttribute("MessageManagerCleanUp.java")]
        public sealed class CleanUpModes : java.lang.Object
        {
            public const int do_nothing = 0;
            public const int combine_on_characteristic_level = 1;
            public const int combine_all = 2;
            public const int hide_all = 3;

            /// <summary>
            /// Maps a setting string to a mode, ignoring case: "CHARACTERISTIC" gives 1, "ALL"
            /// gives 2 and "HIDE" gives 3. Null or any other value gives 0, which disables
            /// clean-up.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTableAttribute(new byte[] { 9, 102, 112, 98, 112, 98, 112, 162 })]
            [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
            public static int getCleanUpMode(string value)
                {
                if (value != null)
                    if (java.lang.String.instancehelper_equalsIgnoreCase(value, "CHARACTERISTIC"))
                        return 1;
                    else if (java.lang.String.instancehelper_equalsIgnoreCase(value, "ALL"))
                    return 2;
                    else if (java.lang.String.instancehelper_equalsIgnoreCase(value, "HIDE"))
                    return 3;

                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTableAttribute((ushort)33)]
            public CleanUpModes() {
            }

        }
    }
}
