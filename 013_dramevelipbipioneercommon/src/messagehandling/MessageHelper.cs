using System;
using System.Linq;

using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.common.messagehandling
{
    /// <summary>
    /// Extension helpers that build a CoMessengerConfig from a notification id, a fallback text or
    /// an exception, with optional sub-messages added afterwards.
    /// </summary>
    public static class MessageHelper
    {
        /// <summary>
        /// Creates a messageConfig with Severity.Error
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        ///  
        /// The throwing method should be the same as the catching method, except in cases where you can
        /// offer a more descriptive error.
        /// 
        /// <param name="notificationId">580769 for KML</param>
        /// <example>580769.CreateError()</example>
        /// </summary>
        public static CoMessengerConfig CreateError(this int notificationId, params object[] vars)
        {
            return CreateInternal(CoeMessageType.Error, null, notificationId, vars);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Error
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        ///  
        /// The throwing method should be the same as the catching method, except in cases where you can
        /// offer a more descriptive error.
        /// 
        /// <param name="fallback">fallback text if resource key can not be resolved</param>
        /// <param name="notificationId">580769 for KML</param>
        /// <example>"Unsupported".CreateError(580769)</example>
        /// </summary>
        public static CoMessengerConfig CreateError(this string fallback, int notificationId, params object[] vars)
        {
            return CreateInternal(CoeMessageType.Error, fallback, notificationId, vars);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Error
        ///  
        /// <param name="messageText">message text</param>
        /// <param name="details">message text</param>
        /// <example>"Unsupported".CreateError(null)</example>
        /// </summary>
        public static CoMessengerConfig CreateError(this string messageText, string details)
        {
            // Uses -1 as the notification id, meaning there is none, and puts the given text in as
            // a sub-message rather than as the main text.
            return CreateError(-1)
                   .WithSubMessage(messageText, details);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Info
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        /// 
        /// <param name="notificationId">580768 - 580771 for KML</param>
        /// <example>580769.CreateInfo("Important")</example>
        /// </summary>
        public static CoMessengerConfig CreateInfo(this int notificationId, params object[] vars)
        {
            // The severity used is Success; this enum has no separate info value visible here.
            return CreateInternal(CoeMessageType.Success, null, notificationId, vars);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Info
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        /// 
        /// <param name="fallback">fallback text if resource key can not be resolved</param>
        /// <param name="notificationId">580768 - 580771 for KML</param>
        /// <example>"Important".CreateInfo(580769)</example>
        /// </summary>
        public static CoMessengerConfig CreateInfo(this string fallback, int notificationId, params object[] vars)
        {
            return CreateInternal(CoeMessageType.Success, fallback, notificationId, vars);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Info
        /// 
        /// <param name="messageText">message text</param>
        /// <param name="details">message text</param>
        /// <example>"Important".CreateInfo()</example>
        /// </summary>
        public static CoMessengerConfig CreateInfo(this string messageText, string details = null)
        {
            // details defaults to null, so a sub-message with no detail entry is added.
            return CreateInfo(-1)
                .WithSubMessage(messageText, details);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Warning
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        /// 
        /// <param name="notificationId">580768 - 580771 for KML</param>
        /// <example>580769.CreateWarning()</example>
        /// </summary>
        public static CoMessengerConfig CreateWarning(this int notificationId, params object[] vars)
        {
            return CreateInternal(CoeMessageType.Warning, null, notificationId, vars);
        }
        
        /// <summary>
        /// Creates a messageConfig with Severity.Warning
        /// Use <see cref="CoMessengerConfig"/>.WithSubMessage to pass further details
        /// 
        /// <param name="fallback">fallback text if resource key can not be resolved</param>
        /// <param name="notificationId">580768 - 580771 for KML</param>
        /// <example>"Not Favorite".CreateWarning(580769)</example>
        /// </summary>
        public static CoMessengerConfig CreateWarning(this string fallback, int notificationId, params object[] vars)
        {
            return CreateInternal(CoeMessageType.Warning, fallback, notificationId, vars);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Warning
        ///  
        /// <param name="messageText">message text</param>
        /// <param name="details">message text</param>
        /// <example>"Important".CreateWarning(null)</example>
        /// </summary>
        public static CoMessengerConfig CreateWarning(this string messageText, string details)
        {
            return CreateWarning(-1)
                .WithSubMessage(messageText, details);
        }

        /// <summary>
        /// Creates a messageConfig with Severity.Error for the given exception
        /// </summary>
        public static CoMessengerConfig CreateError(this Exception ex)
        {
            // No notification id is set, so NotificationID stays -1.
            return new CoMessengerConfig(CoeMessageType.Error, ex);
        }

        /// <summary>
        /// Build the messageConfig step-by-step, adding more details
        /// 
        /// <param name="mainMessage">Main thing the user should see</param>
        /// <param name="subTitle">Title of the sub-message</param>
        /// <param name="subDetails">Detailed text of the sub-message</param>
        /// <param name="severity">
        /// Severity of the submessage
        /// If null, the severity of the main message will be used
        /// </param>
        /// <example>580769.CreateError().
        ///             WithSubMessage("OUTBOX_ERROR").
        ///             WithSubMessage("NODATA", "OUTBOXSIZE=0").
        ///             WithSubMessage("OUTBOX_ERROR_DESC", null, CoeMessageType.Warning);</example>
        /// </summary>
        public static CoMessengerConfig WithSubMessage(this CoMessengerConfig mainMessage,
                                                           string subTitle,
                                                           string subDetails = null,
                                                           CoeMessageType? severity = null)
        {
            // A MessageList that is null or not a collection is replaced with a new list, and any
            // items in a lazy sequence are dropped. A read-only collection would throw when Add is
            // called.
            if (!(mainMessage.MessageList is System.Collections.Generic.ICollection<CoMessage>)) {
                mainMessage.MessageList = new System.Collections.Generic.List<CoMessage>();
            }

            (mainMessage.MessageList as System.Collections.Generic.ICollection<CoMessage>).Add(
                new CoMessage(subTitle, subDetails, severity ?? mainMessage.Severity));

            return mainMessage;
        }

        private static CoMessengerConfig CreateInternal(CoeMessageType type, string fallback, int notificationId, params object[] vars)
        {
            // Blank or whitespace-only fallback text is stored as null, so callers can treat null
            // as meaning no fallback.
            var messageConfig = new CoMessengerConfig(type, notificationId)
                                                                {
                                                                    FallbackText = string.IsNullOrWhiteSpace(fallback) ? null : fallback
                                                                };

            // With no vars, all four slots keep Type.Missing.
            if (vars == null || !vars.Any())
            {
                return messageConfig;
            }

            // Only the first four vars are used and any extra ones are ignored. Example: three
            // vars fill Var1 to Var3 and leave Var4 as Type.Missing.
            messageConfig.Var1 = vars[0];
            messageConfig.Var2 = vars.Length > 1 ? vars[1] : Type.Missing;
            messageConfig.Var3 = vars.Length > 2 ? vars[2] : Type.Missing;
            messageConfig.Var4 = vars.Length > 3 ? vars[3] : Type.Missing;

            return messageConfig;
        }
    }
}
