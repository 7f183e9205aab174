/*
 * Routes INA connection log calls to debug or info output. Each public logging method creates a
 * new level-specific logger object and passes it, with the application, message key and optional
 * argument array, to the private log helper, which hands everything to that object's log method.
 * Helper methods build argument arrays in a fixed order, either from HTTP request data or from an
 * InaMessage.
 */
namespace dramevel.ip.bi.bics.service.connection.ina.logging
{
    using global::System;
    using global::dramevel.ip.bi.@base.application;


    /// <summary>
    /// Only static methods are used; the public constructor holds no state.
    /// </summary>
    public class INALogger : global::java.lang.Object
    {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void debug(global::dramevel.ip.bi.@base.application.IApplication application, global::System.String message)
        {
            // The one-argument form passes null for the arguments, so the logger type receives no
            // argument array.
            INALogger.log(new global::dramevel.ip.bi.bics.service.connection.ina.logging.INALoggerDebug(), application, message, null);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void debug(global::dramevel.ip.bi.@base.application.IApplication application, global::System.String message, global::System.String[] arguments)
        {
            // A new INALoggerDebug is created on every call; no logger instance is kept between
            // calls.
            global::dramevel.ip.bi.bics.service.connection.ina.logging.IINALoggerType logger = new global::dramevel.ip.bi.bics.service.connection.ina.logging.INALoggerDebug();
            
            INALogger.log(logger, application, message, arguments);
        }

        /// <summary>
        /// Null inputs become empty strings and the order is always execution time, request,
        /// response; for example (null, "GET /x", null) yields ["", "GET /x", ""].
        /// </summary>
        public static global::System.String[] createHttpReqRespArguments(global::System.String executionTime, global::System.String request, global::System.String response)
        {
            if (executionTime == null)
            {
                executionTime = "";
            }
            if (request == null)
            {
                request = "";
            }
            if (response == null)
            {
                response = "";
            }
            return new global::System.String[]{executionTime, request, response};
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void info(global::dramevel.ip.bi.@base.application.IApplication application, global::System.String message)
        {
            INALogger.log(new global::dramevel.ip.bi.bics.service.connection.ina.logging.INALoggerInfo(), application, message, null);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void info(global::dramevel.ip.bi.@base.application.IApplication application, global::System.String message, global::System.String[] arguments)
        {
            global::dramevel.ip.bi.bics.service.connection.ina.logging.IINALoggerType logger = new global::dramevel.ip.bi.bics.service.connection.ina.logging.INALoggerInfo();
            
            INALogger.log(logger, application, message, arguments);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void logInAMessage(global::dramevel.ip.bi.@base.application.IApplication application, global::dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage inaMessage)
        {
            // Level is turned to text with ToString; the short text is read in the English locale
            // whatever the user's locale.
            global::System.String level = inaMessage.getLevel().ToString();
            global::System.String id = inaMessage.getId();
            global::System.String shortText = inaMessage.getShortText().getText(global::java.util.Locale.ENGLISH);
            
            // The argument order level, id, short text is what the "INA_MESSAGE" entry receives,
            // always at debug level.
            global::System.String[] array = new global::System.String[] { level, id, shortText };
            
            INALogger.debug(application, "INA_MESSAGE", array);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public INALogger()
        {
        }

        /// <summary>
        /// Single dispatch point: the logger type passed in does the actual writing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void log(global::dramevel.ip.bi.bics.service.connection.ina.logging.IINALoggerType loggerType, global::dramevel.ip.bi.@base.application.IApplication application, global::System.String message, global::System.String[] arguments)
        {
            loggerType.log(application, message, arguments);
        }
    }
}
