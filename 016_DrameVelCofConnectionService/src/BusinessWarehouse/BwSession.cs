/*
 * A session bound to one destination, with a consumer and an alias, whose SessionId string
 * combines those values with a GUID.
 */
using System;
using System.Diagnostics;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
	[DebuggerDisplay("Id: {SessionId}, Destination: {Destination.Name}, Alias: {Alias}")]
    public abstract class BwSession : IBwSession
    {
        private readonly string _guid;

		protected BwSession(IDestination destination, string consumer, string alias)
        {
            Destination = destination ?? throw new ArgumentNullException(nameof(destination));
            Consumer = consumer;
            Alias = alias;
            // The destination's Uuid is reused only when it parses as a non-empty GUID; otherwise
            // each instance draws a random one, so equal inputs then give different ids.
            var validGuid = Guid.TryParse(destination.Uuid, out var guid) && guid != Guid.Empty;
            _guid = validGuid ? destination.Uuid : Guid.NewGuid().ToString();
        }

        #region IBwSession implementation

        public string Consumer { get; set; }
        public string Alias { get; protected set; }

        /// <summary>
        /// Recomputed on every read, so changing Consumer changes the id. For example, name "BW1",
        /// consumer "App", alias "A" and GUID g give "BW1_App_A_g".
        /// </summary>
        public virtual string SessionId => Destination.Name + "_" + Consumer + "_" + Alias + "_" + _guid;
        public IDestination Destination { get; protected set; }

        #endregion
    }
}
