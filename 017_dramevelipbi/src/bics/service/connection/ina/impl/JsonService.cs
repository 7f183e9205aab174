/*
 * Gives static access to one JSON service implementation. The static constructor looks it up once
 * through the object factory under "OBJECT_TYPE"/"JSON_SERVICE" and stores it in a static field.
 * Each creation method checks that field, then passes the call to the service to build an empty
 * object or array, or one parsed from a string. If the object factory is null when the type
 * initialises, the field stays null: every creation method then throws IllegalStateException,
 * while getInstance just returns null.
 */
namespace dramevel.ip.bi.bics.service.connection.ina.impl
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
    using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
    using IJsonService = dramevel.ip.bi.bics.json.api.IJsonService;

    public abstract class JsonService : java.lang.Object
    {
        /// <summary>
        /// Assigned only in the static constructor, so one instance serves all callers.
        /// </summary>
        private static IJsonService service;

        [LineNumberTable(new byte[] { 159, 168, 101 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IJsonObject newJsonObject()
        {
            JsonService.checkServiceImplAvailable();

            return JsonService.service.newJsonObject();
        }

        [LineNumberTable(new byte[] { 159, 178, 101 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IJsonArray newJsonArray()
        {
            JsonService.checkServiceImplAvailable();

            return JsonService.service.newJsonArray();
        }

        /// <summary>
        /// No availability check here, unlike the creation methods, so this may return null.
        /// </summary>
        public static IJsonService getInstance()
        {
            return JsonService.service;
        }

        [LineNumberTable(new byte[] { 159, 183, 101 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IJsonArray newJsonArray(string source)
        {
            JsonService.checkServiceImplAvailable();

            return JsonService.service.newJsonArray(source);
        }

        [LineNumberTable(new byte[] { 159, 173, 101 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IJsonObject newJsonObject(string value)
        {
            JsonService.checkServiceImplAvailable();

            return JsonService.service.newJsonObject(value);
        }

        [LineNumberTable(new byte[] { 159, 188, 106, 144 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void checkServiceImplAvailable()
        {
            // Called first by each creation method, so a missing implementation shows up as a
            // clear IllegalStateException rather than a NullReferenceException.
            if (JsonService.service == null)
            {
                throw new java.lang.IllegalStateException("No implementation for IJsonService was loaded");
            }
        }

        [LineNumberTable(new byte[]
            {
                159, 156, 102, 102, 113, 146
            })]
        static JsonService()
        {
            dramevel.ip.bi.@base.service.objectfactory.IObjectFactory iObjectFactory = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
            if (iObjectFactory != null)
            {
                string className = iObjectFactory.getClassName("OBJECT_TYPE", "JSON_SERVICE");
                // Created with a null session anchor, so the service is not tied to any session.
                JsonService.service = (IJsonService)iObjectFactory.instantiateObject((dramevel.ip.bi.@base.service.session.ISessionAnchor)null, className);
            }
        }
        [LineNumberTable(9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonService()
        {
        }
    }
}
