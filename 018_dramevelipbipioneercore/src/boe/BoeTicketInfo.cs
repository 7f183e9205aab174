/*
 * Immutable pair of a ticket string and a timestamp, both fixed at construction.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.boe
{
    internal struct BoeTicketInfo
    {
        public BoeTicketInfo(String ticket, DateTime timestamp)
        {
            this.Ticket = ticket ;
            this.TimeStamp = timestamp;
        }

        public string Ticket { get; }

        public DateTime TimeStamp { get; }

    }
}
