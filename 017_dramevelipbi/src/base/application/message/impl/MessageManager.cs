using System;

namespace dramevel.ip.bi.@base.application.message.impl {


	using dramevel.ip.bi.@base.application.exceptions;
	using IApplication = dramevel.ip.bi.@base.application.IApplication;
	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.application.message.service;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.exception;
	using ApplicationProperties = dramevel.ip.bi.@base.application.ApplicationProperties;
	using ExceptionUtils = dramevel.ip.bi.util.ExceptionUtils;

	using Locale = java.util.Locale;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;

	/// <summary>
	/// Implements <tt>IMessageManagerBase</tt> including persistence handling. The access to the messages is synchronized.
	/// </summary>
	public class MessageManager : java.lang.Object, IMessageManagerBase, IMessageManager, IMessageProducer {
		private OrderedMessageStorage messages;

		private int changeCounter = 0;
		protected internal IApplication application;
		private IMessageManagerListenerService messageListener;

		private MessageManager superManager;
		private List subManagers;
		private Level maxLevel; // message level, which equals to highest message severity
		private int deactivationCounter; // if the deactivationCounter is greater than 0, then

		// no messages are collected, -1 is not allowed!

		public MessageManager(IMessageManagerBase superManager, IApplication application) {
						messages = new OrderedMessageStorage();

			this.application = application;
			// This constructor casts the given manager to MessageManager, so any other
			// IMessageManagerBase implementation fails with a cast exception. The new manager
			// registers as a sub manager at once. No listener service is created here, so messages
			// go straight into the storage.
			this.superManager = (MessageManager) superManager;
			((MessageManager) superManager).addSubManager(this);
		}

		/// <summary>
		/// Defines a new manager as super manager. If a new super manager during processing is needed (for instance
		/// this concept is used during the planning processing) this method can be used. It is not guaranteed that this method could
		/// be called at each time and any place, so we let it public to have more flexibility to use it, but have to say,
		/// try to avoid using this method.
		/// 
		/// </summary>
		/// <param name="superManager"> </param>
		public virtual void setNewSuperManager(MessageManager superManager) {
			// The manager is unregistered from its old parent before joining the new one. This
			// keeps removal propagation from reaching it through two parents.
			if (this.superManager != null) {
				this.superManager.subManagers.remove(this);
			}
			superManager.addSubManager(this);
			this.superManager = superManager;
		}

		private void addSubManager(IMessageManagerBase subManager) {
			if (subManagers == null) {
				// The list is created lazily, so a null list simply means this manager has no sub
				// managers.
				subManagers = new ArrayList(10);
			}
			subManagers.add(subManager);
		}

		private void propagateProcessMessagesToSub(Collection messages) {
			if (subManagers != null) {
				Iterator enumeration = subManagers.iterator();
                while (enumeration.hasNext())
                {
					MessageManager manager = (MessageManager) enumeration.next();
					Collection processedMessages;
					// Each sub manager removes what it holds and passes only those messages on to
					// its own sub managers. A branch that held none of the messages is not walked
					// any deeper.
					processedMessages = manager.processedMessagesRemove(messages);
					if (processedMessages.size() > 0) {
						manager.propagateProcessMessagesToSub(processedMessages);
					}
				}
			}
		}

		private void propagateProcessMessagesToSuper(Collection messages) {
			if (superManager != null) {
				// Walks up toward the root one level at a time. It stops at the first ancestor
				// that held none of the processed messages.
				Collection processedMessages = superManager.processedMessagesRemove(messages);
				if (processedMessages.size() > 0) {
					superManager.propagateProcessMessagesToSuper(processedMessages);
				}
			}
		}

		private void addMessageByListener(IMessage messageToAdd) {
			//If a message listener is set, then the listener will be checked if the message
			//is relevant for him. If yes, the message listener has to signal this by returning
			//null, else the message will be added directly to listener manager. Then the special
			//message listener has to process this message and write out to the output stream. After
			//that the listener has to send back into their IMessageManager. Then the messages
			//will be propagated to the super manager and other which registered on this manager.
			//See {@linkplain MessageListenerService.postProcessMessage}

			if (messageListener != null) {
				// The listener returns null when it takes the message for itself. In that case the
				// messages it hands back from postProcessMessage are collected instead, and this
				// message is not added directly.
				messageToAdd = messageListener.processMessage(messageToAdd);

				if (messageToAdd == null) {
					//not relevant messages should be activated first before added
					//because only those messages will be propagated

					List initialMessages = messageListener.postProcessMessage(messageToAdd);

					// A null list from the listener means nothing is collected for this message.
					if (initialMessages != null) {
						Iterator enumeration = initialMessages.iterator();
                        while (enumeration.hasNext())
                        {
							IMessage message = (IMessage) enumeration.next();
							addMessageInternal(message);
						}
					}

					return;
				}
			}

			addMessageInternal(messageToAdd);
		}

		/// <returns> message for localizable instances </returns>
		public virtual IMessage createMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsForShortText, java.lang.Class classForLongTextLocalization, string keyLongText, object[] argumentsForLongText) 	{
			return createMessageStatic(application, level, classForShortTextLocalization, keyShortText, argumentsForShortText, classForLongTextLocalization, keyLongText, argumentsForLongText);
		}

		/// <summary>
		/// See <tt>IMessageManager</tt>.
		/// </summary>
		public virtual void addMessage(IMessage message) {
			// Now handle the message listener service by adding the message

			addMessageByListener(message);

			// Only the root manager adds a debug copy of each message. That copy holds the message
			// text and the creation stack trace at INFO level.
			if (superManager == null && application != null && application.hasMessageDebugging()) {
				try {
					const string emptyShortText = "... message details...";
					String emptyLongText = "Message:\n" + message.ToString() + "\n" + "Created at:" + "\n" + ExceptionUtils.getStackTrace(new java.lang.RuntimeException());

					IMessage emptyMessage = createMessage(Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new Object[]{emptyShortText}, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManager).TypeHandle), "EmptyMessage", new Object[]{emptyLongText});
					// The debug message goes straight through the listener and not through
					// addMessage, so it does not create yet another debug copy.
					addMessageByListener(emptyMessage);
				} catch (System.Exception) {
					// the debugging message is optional, so failures are ignored
				}
			}
		}

		private void addMessageInternal(IMessage messageToAdd) {
			if (messageToAdd.getLevel() == Level.ABEND) {
				// An abort message must never be dropped. Collecting is forced back on by undoing
				// every pending deactivation, which also reactivates all sub managers. Nested
				// deactivations made by callers are lost as a result.
				while (!isMessageCollectingActive()) {
					activateMessageCollecting();
				}
			}

			if (!isMessageCollectingActive()) {
				return;
			}

			messages.addElement(messageToAdd);

			// maxLevel only ever rises while messages are added. It is recomputed from scratch
			// only when messages are removed.
			if (maxLevel == null) {
				maxLevel = messageToAdd.getLevel();
			} else if (maxLevel.compareTo(messageToAdd.getLevel()) < 0) {
				maxLevel = messageToAdd.getLevel();
			}

			// changeCounter is increased on every collected message and every effective removal.
			// Callers can compare it with an earlier value to see whether anything changed.
			changeCounter++;

			// Handle abend messages
			if (superManager != null) {
				// Abend message is immediatle propagated to the super manager and will then
				// abort the action at the root manager level. Since this is checked at the root
				// manager level, this is done here and not in the add aMessage
				superManager.addMessage(messageToAdd);
			} else if (messageToAdd.getLevel() == Level.ABEND) {
				// With this property set, the exception is built from the application instead of
				// from the single abort message.
				if (application.getProperties().getBooleanValue("ENABLE_RE_LOGGING_OF_MESSAGE_MANAGER_DURING_ABEND", false)) {
					throw new AbortMessageRuntimeException(application);
				}

				throw new AbortMessageRuntimeException(messageToAdd);
			}
		}

		/// <summary>
		/// See <tt>IMessageManagerBase</tt>.
		/// </summary>
		public virtual void activateMessageCollecting() {
			// Deactivation nests: each deactivate call needs one matching activate before
			// collecting resumes. The counter is clamped at zero, so extra activate calls never
			// build up credit for later deactivations.
			deactivationCounter--;
			if (deactivationCounter < 0) {
				deactivationCounter = 0; // set it to zero, if it is negative
			}
			if (subManagers != null) {
				// The count is taken once before the loop, so sub managers added during the loop
				// are not visited.
				for (int i = 0, count = subManagers.size(); i < count; i++) {
					object element = subManagers.get(i);
					// Only children that are message producers take part in collecting on or off.
					// Other children are skipped.
					if (element is IMessageProducer) {
						((IMessageProducer) element).activateMessageCollecting();
					}
				}
			}
		}

		public virtual bool isMessageCollectingActive() {
			if (deactivationCounter == 0) {
				return true;
			}
			return false;
		}

		/// <param name="locale"> the locale which is used for removing messages. </param>
		/// <param name="mode"> defines which messages should be cleanedup </param>
		/// <returns> the quantity of cleaned up messages </returns>
		/// <seealso cref= MessageManagerCleanUp </seealso>
		public virtual int cleanupMasterDataMessages(Locale locale, int mode) {
			if ((messages != null) && (mode > 0)) {
				int messagesSize = messages.size();
				if (messagesSize > 0) {
					MessageManagerCleanUp messageManagerCleanUp = new MessageManagerCleanUp();
					OrderedMessageStorage filteredMessages = messageManagerCleanUp.doCleanUp(application, messages, locale, mode); // finally cleanup all messages
					if (filteredMessages != null) {
						// Returns the number of messages removed, e.g. 7 stored and 4 left after
						// filtering gives 3. A result of -1 means nothing was attempted: no
						// storage, a mode of zero or less, an empty storage, or a null result from
						// the filter.
						return messagesSize - filteredMessages.size();
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// <para>
		/// The {@linkplain Collection collection} should contain only elements of type IMessage and all these elements are removed
		/// from the stored messages. 
		/// </para>
		/// </summary>
		/// <param name="messages"> contains all messages, which were processed and should be removed from the message storage. </param>
		/// <returns> the messages, which are realy removed from the storage. </returns>
		private Collection processedMessagesRemove(Collection messages) {
			ArrayList removedMessages = new ArrayList(messages.size());
			Iterator enumeration = messages.iterator();
            while (enumeration.hasNext())
            {
				IMessage message = (IMessage) enumeration.next();
				// Only messages that were actually stored here are reported as removed. The
				// returned collection is what gets propagated further, so each level passes on
				// only what it really held.
				if (this.messages.removeElements(message)) { // if removal wasn't successful an unrelevant message was queried
					removedMessages.add(message);
				}
			}
			if (removedMessages.size() > 0) {
				changeCounter++;

				// re-evaluate the maximum message level
				maxLevel = null;
				for (int i = 0, count = this.messages.size(); i < count; i++) {
					if (maxLevel == null) {
						maxLevel = this.messages.elementAt(i).getLevel();
					} else if (maxLevel.compareTo(this.messages.elementAt(i).getLevel()) < 0) {
						maxLevel = this.messages.elementAt(i).getLevel();
					}
				}
			}

			return removedMessages;
		}

		/// <summary>
		/// Adds a message with the given parameters to the storage. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the respective locale) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="classForLongTextLocalization"> the class to use during retrieval of the localized long text </param>
		/// <param name="keyLongText"> the key to use for retrieval of the localized long text </param>
		public virtual void addMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Class classForLongTextLocalization, string keyLongText) {
			addMessage(level, classForShortTextLocalization, keyShortText, null, classForLongTextLocalization, keyLongText, null);
		}

		/// <summary>
		/// Adds a message with the given parameters to the storage. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the respective locale) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="argumentsForShortText"> the parameters for formatting the localized short text </param>
		/// <param name="classForLongTextLocalization"> the class to use during retrieval of the localized long text </param>
		/// <param name="keyLongText"> the key to use for retrieval of the localized long text </param>
		/// <param name="argumentsForLongText"> the parameters for formatting the localized long text </param>
		public virtual void addMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsForShortText, java.lang.Class classForLongTextLocalization, string keyLongText, object[] argumentsForLongText) {
			addMessage(createMessage(level, classForShortTextLocalization, keyShortText, argumentsForShortText, classForLongTextLocalization, keyLongText, argumentsForLongText));
		}

		public virtual IMessage createExceptionMessage(Level level, BIBaseRuntimeException runtimeException) {
			// For the short text, the key, arguments and localization class come from the
			// exception itself. The long text is built from the exception.
			java.lang.Class classForShortTextLocalization = runtimeException.getClassForExceptionAndLocalization();
			string keyShortText = runtimeException.getKey();
			object[] argumentsShortText = runtimeException.getArguments();
			LocalizableShortText lst = new LocalizableShortText(application, classForShortTextLocalization, keyShortText, argumentsShortText);
			ExceptionLongText ltx = new ExceptionLongText(runtimeException);
			return new Message(application, lst, ltx, level);
		}

		public virtual void addExceptionMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsShortText, java.lang.Exception exception) {
			addMessage(createExceptionMessage(level, classForShortTextLocalization, keyShortText, argumentsShortText, exception));
		}

		/// <summary>
		/// Adds a message with the given parameters to the storage. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the respective locale) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="argumentsShortText"> the parameters for formatting the localized short text </param>
		/// <param name="exception"> which should be used to create the long text, if exception creation is activated </param>
		public virtual IMessage createExceptionMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsShortText, java.lang.Exception exception) {
			return createExceptionMessageStatic(application, level, classForShortTextLocalization, keyShortText, argumentsShortText, exception);
		}

		/// <summary>
		/// Creates a new message. During message creation, the localized message strings of the given localization class are
		/// used. By a sufficient property, it is possible to suppress the creation of non-relevant messages (this depends on
		/// the given locale) - see the <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="application"> used, for example, to evaluate locales and properties </param>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForLocalization"> the class to use during retrieval of the localized message strings </param>
		/// <param name="key"> the key to use for retrieval of the localized message strings </param>
		/// <returns> message for localizable instances </returns>
		public static IMessage createMessageStatic(IApplication application, Level level, java.lang.Class classForLocalization, string key) {
			return createMessageStatic(application, level, classForLocalization, key, classForLocalization, key);
		}

		/// <summary>
		/// Creates a new message. During message string creation, the second and third line need different keys for
		/// localization. By a sufficient property, it is possible to suppress the creation of non-relevant messages (this
		/// depends on the given locale) - see the <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="application"> used, for example, to evaluate locales and properties </param>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="classForLongTextLocalization"> the class to use during retrieval of the localized long text </param>
		/// <param name="keyLongText"> the key to use for retrieval of the localized long text </param>
		/// <returns> message for localizable instances </returns>
		public static IMessage createMessageStatic(IApplication application, Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Class classForLongTextLocalization, string keyLongText) {
			return createMessageStatic(application, level, classForShortTextLocalization, keyShortText, null, classForLongTextLocalization, keyLongText, null);
		}

		/// <summary>
		/// Creates a new message. During message string creation, the second and third line can be provided with separate
		/// parameters. By a sufficient property, it is possible to suppress the creation of non-relevant messages (this depends
		/// on the given locale) - see the <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="application"> used, for example, to evaluate locales and properties </param>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForLocalization"> the class to use during retrieval of the localized message strings </param>
		/// <param name="key"> the key to use for retrieval of the localized message strings </param>
		/// <param name="arguments"> the parameters for formatting the localized message strings </param>
		/// <returns> message for localizable instances </returns>
		public static IMessage createMessageStatic(IApplication application, Level level, java.lang.Class classForLocalization, string key, object[] arguments) {
			return createMessageStatic(application, level, classForLocalization, key, arguments, classForLocalization, key, arguments);
		}

		/// <summary>
		/// Creates a new message. By a sufficient property, it
		/// is possible to suppress the creation of non-relevant messages (this depends on the given locale) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="application"> used, for example, to evaluate locales and properties </param>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="argumentsForShortText"> the parameters for formatting the localized short text </param>
		/// <param name="classForLongTextLocalization"> the class to use during retrieval of the localized long text </param>
		/// <param name="keyLongText"> the key to use for retrieval of the localized long text </param>
		/// <param name="argumentsForLongText"> the parameters for formatting the localized long text </param>
		/// <returns> message for localizable instances </returns>
		public static IMessage createMessageStatic(IApplication application, Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsForShortText, java.lang.Class classForLongTextLocalization, string keyLongText, object[] argumentsForLongText) {
			LocalizableShortText lst = new LocalizableShortText(application, classForShortTextLocalization, keyShortText, argumentsForShortText);
			LocalizableLongText ltx = new LocalizableLongText(application, classForLongTextLocalization, keyLongText, argumentsForLongText);
			return new Message(application, lst, ltx, level);
		}

		/// <summary>
		/// Creates a new message. In addition to the other static create functions, this function receives an exception which
		/// it will use for determining the long text. During message creation of the
		/// parameters for formatting the localized short text. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the given locale) - see the <tt>ApplicationProperties</tt> for
		/// further details.
		/// </summary>
		/// <param name="application"> used, for example, to evaluate locales and properties </param>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="classForShortTextLocalization"> the class to use during retrieval of the localized short text (first line) </param>
		/// <param name="keyShortText"> the key to use for retrieval of the localized short text (first line) </param>
		/// <param name="argumentsShortText"> the parameters for formatting the localized short text </param>
		/// <param name="exception"> same argument as {@linkplain Exception#printStackTrace(PrintWriter)} </param>
		public static IMessage createExceptionMessageStatic(IApplication application, Level level, java.lang.Class classForShortTextLocalization, string keyShortText, object[] argumentsShortText, java.lang.Exception exception) {
			LocalizableShortText lst = new LocalizableShortText(application, classForShortTextLocalization, keyShortText, argumentsShortText);
			ExceptionLongText ltx = new ExceptionLongText(exception);
			return new Message(application, lst, ltx, level);
		}

		/// <summary>
		/// See <tt>IMessageManager</tt>.
		/// </summary>
		public virtual void addMessage(Level level, java.lang.Class classForLocalization, string key, object[] arguments) {
			addMessage(level, classForLocalization, key, arguments, classForLocalization, key, arguments);
		}

		/// <summary>
		/// Initializes a instance.
		/// </summary>
		/// <param name="application"> the application of this repository </param>
		public MessageManager(IApplication application) {
			messages = new OrderedMessageStorage();
			this.application = application;
			// Only managers created by this constructor get a listener service. This makes them
			// the root managers, since superManager stays null.
			this.messageListener = (IMessageManagerListenerService) IMessageManagerListenerService.SERVICE_TYPE.createService((IServiceManagement) application, this);
		}

		/// <summary>
		/// See <tt>IMessageManagerBase</tt>.
		/// </summary>
		public virtual void allMessagesProcessed() {
			// Sub managers and the super manager are cleaned before the storage is cleared,
			// because they need the current messages to find their own copies. Nothing happens
			// when the storage is empty, so changeCounter stays the same.
			if (messages.size() > 0) {
				propagateProcessMessagesToSub(messages.elements());
				propagateProcessMessagesToSuper(messages.elements());
				messages.clear();
				maxLevel = null;
				changeCounter++;
			}

		}

		/// <summary>
		/// See <tt>IMessageManagerBase</tt>.
		/// </summary>
		public virtual int size() {
			return messages.size();
		}

		/// <summary>
		/// See <tt>IMessageManagerBase</tt>.
		/// </summary>
		public virtual void addAllMessages(Collection messages) {
			if (messages != null) {
				Iterator enumeration = messages.iterator();
				while (enumeration.hasNext())
				{
					addMessage((IMessage) enumeration.next());
				}
			}
		}

		/// <summary>
		/// Returns the messages enumeration.
		/// </summary>
		/// <returns> the messages enumeration </returns>
		public virtual MessageEnumeration getMessages() {
			return messages.messageEnumeration();
		}

		public virtual int cleanupMasterDataMessages(Locale locale) {
			string cleanupMessageFilter = application.getProperties().getStringValue(ApplicationProperties.PROPERTY_BICS_MESSAGE_FILTER, "");
			// The cleanup mode comes from the message filter property, with an empty string used
			// when the property is unset.
			int mode = MessageManagerCleanUp.CleanUpModes.getCleanUpMode(cleanupMessageFilter);
			return cleanupMasterDataMessages(locale, mode);
		}

		/// <summary>
		/// See <tt>IMessageManager</tt>.
		/// </summary>
		public virtual Level getMaxLevel() {
			return maxLevel;
		}

		public virtual int getChangeCounter() {
			return changeCounter;
		}

		/// <summary>
		/// See <tt>IMessageManager</tt>.
		/// </summary>
		public virtual void processedMessages(Collection messages) {
			Collection removedMessages;

			// Propagation starts from the removed messages rather than the given collection, so
			// only messages stored here spread through the tree.
			removedMessages = processedMessagesRemove(messages);
			if (removedMessages.size() > 0) {
				propagateProcessMessagesToSub(removedMessages);
				propagateProcessMessagesToSuper(removedMessages);
			}
		}

		/// <summary>
		/// Returns a string representation of the messages.
		/// </summary>
		/// <returns> a string representation of the messages </returns>
		public override string ToString() {
			return messages.ToString();
		}

		public virtual void addMessage(Level level, java.lang.Class classForLocalization, string key) {
			addMessage(level, classForLocalization, key, classForLocalization, key);
		}

		/// <summary>
		/// See <tt>IMessageManager</tt>.
		/// </summary>
		public virtual void addExceptionMessage(Level level, BIBaseRuntimeException runtimeException) {
			addMessage(createExceptionMessage(level, runtimeException));
		}

		public virtual void addExceptionMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Exception exception) {
			addExceptionMessage(level, classForShortTextLocalization, keyShortText, null, exception);
		}

		public virtual IMessage createMessage(Level level, java.lang.Class classForLocalization, string key) {
			return createMessageStatic(application, level, classForLocalization, key);
		}

		public virtual IMessage createMessage(Level level, java.lang.Class classForLocalization, string key, object[] arguments) {
			return createMessageStatic(application, level, classForLocalization, key, arguments);
		}

		public virtual IMessage createMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Class classForLongTextLocalization, string keyLongText) {
			return createMessageStatic(application, level, classForShortTextLocalization, keyShortText, classForLongTextLocalization, keyLongText);
		}


		public virtual IMessage createExceptionMessage(Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Exception exception) {
			return createExceptionMessageStatic(application, level, classForShortTextLocalization, keyShortText, null, exception);
		}

		public static IMessage createExceptionMessageStatic(IApplication application, Level level, java.lang.Class classForShortTextLocalization, string keyShortText, java.lang.Exception exception) {
			return createExceptionMessageStatic(application, level, classForShortTextLocalization, keyShortText, null, exception);
		}

		/// <summary>
		/// See <tt>IMessageManagerBase</tt>.
		/// </summary>
		public virtual void deactivateMessageCollecting() {
			// Each call adds one level of deactivation here and in every producing sub manager.
			// Each level needs its own activateMessageCollecting call to undo it.
			deactivationCounter++;

			if (subManagers != null) {
				for (int i = 0, count = subManagers.size(); i < count; i++) {
					object element = subManagers.get(i);

					if (element is IMessageProducer) {
						((IMessageProducer) element).deactivateMessageCollecting();
					}
				}
			}
		}

		/// <summary>
		/// Adds a message with the given parameters to the storage. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the respective locale) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="shortText"> the short text from the non-message-resource class
		///            <tt>dramevel.ip.bi.base.application.message.impl.MessageBase</tt> </param>
		public virtual void addDebugMessage(Level level, string shortText) {
			// Debug text is passed as an argument to the generic EmptyMessage key, so no dedicated
			// resource key is needed.
			addMessage(level, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageBase).TypeHandle), "EmptyMessage", new Object[]{shortText});
		}

		/// <summary>
		/// Adds a message with the given parameters to the storage. By a sufficient property, it is possible to suppress the
		/// creation of non-relevant messages (this depends on the respective DebugFileSwitches) - see the
		/// <tt>ApplicationProperties</tt> for further details.
		/// </summary>
		/// <param name="level"> the severity level of the message to create </param>
		/// <param name="shortText"> the short texts from the non-message-resource class
		///            can be managed via the localization of that class </param>
		/// <param name="longText"> the nonPublic dramevel.ip.bi.base.application.message.impl.MessageBase class can be
		///            used for managing the message text out of the localization resource folder </param>
		public virtual void addDebugMessage(Level level, string shortText, string longText) {
			addMessage(level, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageBase).TypeHandle), "EmptyMessage", new Object[]{shortText}, ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageBase).TypeHandle), "EmptyMessage", new Object[]{longText});
		}

	}

}
