/*
 * Builds query metadata from a query-setup JSON response. It reads the "Cube" object and its
 * nested "DataSource" object, and turns the creation and last-update timestamp strings into dates.
 * It then passes everything to the supplied metadata factory.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using java.lang;
using java.net;
using java.text;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.conn.api;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js {
#region Types

    public class BwJsMetaDataFactory : Object {

        private readonly IJsonObject querySetupResponse;

#endregion
#region Constructors

        public BwJsMetaDataFactory(IJsonObject querySetupResponse) {
            this.querySetupResponse = querySetupResponse;
        }

#endregion
#region Member Functions

        public virtual IPolyQueryMetaData newMetaData(IPolyMetaDataFactory metaDataFactory) {
            IJsonObject cube = querySetupResponse.getJSONObject("Cube");
            IJsonObject dataSource = cube.getJSONObject("DataSource");
            string objectName = dataSource.getString("ObjectName");
            // Description is optional and falls back to an empty string. The other keys are read
            // unconditionally.
            string description = dataSource.has("Description") ? dataSource.getString("Description") : "";
            Date createdOn = getDateForString(cube.getString("CreatedOn"));
            Date lastDataUpdate = getDateForString(cube.getString("LastDataUpdate"));
            string createdBy = cube.getString("CreatedBy");
            string instanceId = dataSource.getString("InstanceId");
            // The object name fills the first four name-related arguments of the factory call.
            return metaDataFactory.newMetaData(objectName, objectName, objectName, objectName, instanceId, description, createdBy, createdOn, lastDataUpdate);
        }

        public virtual Date getDateForString(string dateString) {
            try {
                // A new formatter is created on each call with a fixed US locale, and it expects
                // text such as "12:30:05" after the date part.
                SimpleDateFormat format = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss", Locale.US);
                // Strict parsing rejects out-of-range fields such as hour 25 instead of rolling
                // them over, so such strings end up as null.
                format.setLenient(false);
                Date date = format.parse(dateString);
                if (date == null)
                    return null;
                // The default zone's offset at the parsed instant is added to the result. With a
                // default zone of UTC+2, 7,200,000 ms are added, so the parsed wall-clock time is
                // moved two hours later.
                int offset = TimeZone.getDefault().getOffset(date.getTime());
                date.setTime(date.getTime() + offset);
                return date;
            }
            catch (System.Exception ex) {
                // Throwables that map to a Java Exception, including parse failures, yield null.
                // All others are rethrown.
                if (Throwable.__map(ex, typeof(Exception), true) == null)
                    throw;
                return null;
            }
        }

#endregion
    }
}
