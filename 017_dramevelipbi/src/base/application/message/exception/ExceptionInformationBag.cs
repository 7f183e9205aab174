/*
 * Gathers what is needed to report one error to a user: the error's message or causing exception,
 * extra messages, context properties, user id and administrator flag, locale, browser string and
 * context root. One of the two constructors fills the bag, and getters then read it. Only the
 * snippet-rendering flag can change later. getMessage chooses the title from whichever of the
 * cause or the message the chosen constructor set.
 */
using System;
using java;

namespace dramevel.ip.bi.@base.application.message.exception {
	[System.Serializable]
	public class ExceptionInformationBag : java.lang.Object , java.io.Serializable {
		private bool _fRenderSnippets;
		private bool _fDisplayStackTrace;
		/// <summary>
		/// Only the exception-based constructor sets this. The message-based one leaves it null, so
		/// getMessage then falls back to _exceptionMessage.
		/// </summary>
		private dramevel.ip.bi.@base.exception.BIBaseRuntimeException _exceptionCause;
		private global::dramevel.ip.bi.@base.application.message.IMessage _exceptionMessage;
		private global::dramevel.ip.bi.@base.application.message.IMessage[] _messages;
		private global::java.util.Properties _exceptionContext;
		private string _userId;
		private bool _isAdministratorUser;
		private global::java.util.Locale _locale;
		private string _initialBrowserString;
		private string _contextRoot;
		private const long serialVersionUID = -6185571407976292258L;
		private static string abapVersion;

		/// <summary>
		/// Builds the bag from a message instead of an exception. A null user gives user id
		/// "UNKNOWN" and no administrator rights, and contextRoot is stored exactly as passed.
		/// </summary>
		public ExceptionInformationBag(dramevel.ip.bi.@base.application.message.IMessage exceptionMessage, bool renderSnippets, bool displayStackTrace, dramevel.ip.bi.@base.application.message.IMessage[] messages, global::java.util.Properties exceptionContext, global::dramevel.ip.bi.@base.application.IApplicationUser user, global::java.util.Locale locale, string initialBrowserString, string contextRoot) {
			this._fRenderSnippets = renderSnippets;
			this._fDisplayStackTrace = displayStackTrace;
			this._exceptionCause = null;
			this._exceptionMessage = exceptionMessage;
			this._messages = messages;
			this._exceptionContext = exceptionContext;
			if (user != null) {
				this._isAdministratorUser = user.isAdministrator();
				this._userId = user.getUserName();
			} else {
				this._isAdministratorUser = false;
				this._userId = "UNKNOWN";
			}
			this._locale = locale;
			this._initialBrowserString = initialBrowserString;
			this._contextRoot = contextRoot;
		}

		public virtual void setRenderSnippets(bool renderSnippets) {
			_fRenderSnippets = renderSnippets;
		}

		public virtual global::System.String getContextRoot() {
			return this._contextRoot;
		}

		public virtual global::System.String getInitialBrowserString() {
			return this._initialBrowserString;
		}

		public virtual bool renderSnippets() {
			return _fRenderSnippets;
		}

		public virtual bool displayStackTrace() {
			return _fDisplayStackTrace;
		}

		public virtual java.lang.Exception getCause() {
			return _exceptionCause;
		}

		public virtual global::dramevel.ip.bi.@base.application.message.IMessage[] getMessages() {
			// Returns a shallow copy, so a caller that replaces entries does not change the bag's
			// own array. The IMessage objects themselves are still shared.
			return (global::dramevel.ip.bi.@base.application.message.IMessage[])_messages.Clone();
		}

		public virtual global::java.util.Properties getExceptionContext() {
			return this._exceptionContext;
		}

		public virtual global::System.String getUserId() {
			return this._userId;
		}

		public virtual global::java.util.Locale getLocale() {
			return this._locale;
		}

		/// <summary>
		/// Title order: a cause that wraps another BIBaseRuntimeException gives the inner
		/// exception's message, and any other cause gives its own message. Without a cause, the
		/// message's short text is used in the bag's locale. With neither set, the result is the
		/// literal "no title".
		/// </summary>
		public virtual string getMessage() {
			if (getCause() != null) {
				if (getCause().getCause() is dramevel.ip.bi.@base.exception.BIBaseRuntimeException) {
					return ((dramevel.ip.bi.@base.exception.BIBaseRuntimeException)getCause().getCause()).getMessage();
				}
				else {
					return getCause().getMessage();
				}
			} else if (_exceptionMessage != null) {
				return _exceptionMessage.getShortText().getText(getLocale());
			} else {
				return "no title";
			}
		}

		public virtual bool isAdministratorUser() {
			return this._isAdministratorUser;
		}

		/// <summary>
		/// Exception-based counterpart of the other constructor. It differs in that a null user
		/// gets an empty id, and contextRoot gains a trailing slash.
		/// </summary>
		public ExceptionInformationBag(dramevel.ip.bi.@base.exception.BIBaseRuntimeException baseRuntimeException, bool renderSnippets, bool displayStackTrace, dramevel.ip.bi.@base.application.message.IMessage[] messages, global::java.util.Properties exceptionContext, global::dramevel.ip.bi.@base.application.IApplicationUser user, global::java.util.Locale locale, string initialBrowserString, string contextRoot) {
			this._fRenderSnippets = renderSnippets;
			this._fDisplayStackTrace = displayStackTrace;
			this._exceptionCause = baseRuntimeException;
			this._exceptionMessage = null;
			this._messages = messages;
			this._exceptionContext = exceptionContext;
			if (user != null) {
				this._userId = user.getUserName();
				// When PlatformService reports the compared platform name, every non-null user is
				// flagged as administrator without asking the user object.
				if (!dramevel.ip.bi.@base.service.platform.PlatformService.getInstance().getPlatform().Equals("TOMCAT")) {
					this._isAdministratorUser = user.isAdministrator();
				} else {
					this._isAdministratorUser = true;
				}
			} else {
				this._userId = "";
				this._isAdministratorUser = false;
			}
			this._locale = locale;
			this._initialBrowserString = initialBrowserString;
			// Turns "/bi" into "/bi/". A null root, or one that already ends in "/", is kept
			// unchanged.
			if ((contextRoot != null) && !contextRoot.EndsWith("/", StringComparison.Ordinal)) {
				contextRoot = (contextRoot + "/");
			}
			this._contextRoot = contextRoot;
		}
	}
}
