/*
 * Keeps one StatisticEventType per event id in a static map, each pairing a name, a handle type
 * and a remote-call flag. create looks the id up first and builds and stores a new instance only
 * when none exists, so every caller that asks for an id gets the same object.
 */
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.statistic
{
	public sealed class StatisticEventType : Object
	{
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int eventId;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string eventName;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private StatisticHandleType handleType;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool remoteCall;

        /// <summary>
        /// Keyed by the boxed event id and filled only by create; nothing here removes entries, so
        /// an id keeps its first definition.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/sap/ip/bi/base/application/statistic/StatisticEventType;>;")]
        private static Map events;

        [LineNumberTable((ushort)17)]
        static StatisticEventType()
        {
            StatisticEventType.events = new Hashtable();
        }

        /// <summary>
        /// Shorthand for the four-argument create with remoteCall set to false.
        /// </summary>
        [LineNumberTable((ushort)55)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatisticEventType create(int eventId, string eventName, StatisticHandleType handleType)
        {
            return StatisticEventType.create(eventId, eventName, handleType, false);
        }

        /// <summary>
        /// Example: create(5, "a", X) followed by create(5, "b", Y, true) returns the first
        /// instance, still named "a" with handle type X and remoteCall false; the later arguments
        /// for a known id are ignored.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 125, 99, 103, 177, 102, 226, 77, 106, 141 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StatisticEventType create(int eventId, string eventName, StatisticHandleType handleType, bool remoteCall)
        {
            Integer integer = new Integer(eventId);
            StatisticEventType statisticEventType = (StatisticEventType)StatisticEventType.events.@get(integer);
            if ((object)statisticEventType != null)
            {
                return statisticEventType;
            }
            statisticEventType = new StatisticEventType(eventId, eventName, handleType, remoteCall);
            StatisticEventType.events.put((object)integer, (object)statisticEventType);
            return statisticEventType;
        }

        /// <summary>
        /// Private, so instances come only from create and are always registered in the map.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 133, 163, 104, 103, 103, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatisticEventType(int eventId, string eventName, StatisticHandleType handleType, bool remoteCall)
        {
            this.eventId = eventId;
            this.eventName = eventName;
            this.handleType = handleType;
            this.remoteCall = remoteCall;
        }

        /// <summary>
        /// Formats as id, name and handle type separated by ": ", for example "5: a: " followed by
        /// the handle type's own text.
        /// </summary>
        [LineNumberTable((ushort)98)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return new StringBuilder(String.valueOf(Integer.ToString(this.eventId))).append(": ").append(this.eventName).append(": ").append(this.handleType).ToString();
        }

        public int getEventId()
        {
            return this.eventId;
        }

        public string getEventName()
        {
            return this.eventName;
        }

        public StatisticHandleType getHandleType()
        {
            return this.handleType;
        }

        public bool isRemoteEvent()
        {
            return this.remoteCall;
        }
    }
}
