/*
 * Holds one service instance for a type and guards changes with a private monitor object. Reads go
 * through a volatile field without locking, while every change goes through setInstanceInternal
 * under the monitor. That method shuts down the previous instance if it is an ICoreService and
 * records the new one in ServiceRegistry. grantInstance builds the instance lazily from a Factory
 * with a double-checked lock.
 */
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.service.impl
{
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public class ServiceSingleton : Object
	{
	    /// <summary>
	    /// Written only while holding the monitor but read without it, which is why reads and
	    /// writes go through Volatile.
	    /// </summary>
	    [Modifiers(Modifiers.Protected | Modifiers.Volatile)]
		[Signature("TT;")]
		protected internal object instance;

        internal Class typeValue;

        internal object monitorValue;

        [LineNumberTable(new byte[] { 159, 158, 104, 103, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/Class<TT;>;)V")]
        public ServiceSingleton(Class type)
        {
            this.typeValue = type;
            this.monitorValue = new Object();
        }

        [LineNumberTable(new byte[] { 23, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;)V")]
        public virtual void setInstance(object newInstance)
        {
            this.setInstanceInternal(newInstance, false);
        }

        [LineNumberTable((ushort)77)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;)TT;")]
        public virtual object setInstanceIfNotSet(object newInstance)
        {
            return this.setInstanceInternal(newInstance, true);
        }

        [Signature("()TT;")]
        public virtual object getInstance()
        {
            return System.Threading.Volatile.Read(ref instance);
        }

        [LineNumberTable(new byte[] { 31, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void release()
        {
            this.setInstanceInternal(null, false);
        }

        /// <summary>
        /// Exposes the monitor; code that holds it blocks every setter and grantInstance until it
        /// lets go.
        /// </summary>
        [System.Obsolete]
        public virtual object getMonitorLock()
        {
            return this.monitor;
        }

		protected internal Class type
		{
			[Signature("Ljava/lang/Class<TT;>;")]
			[HideFromJava]
			get
			{
				return this.typeValue;
			}
			internal set
			{
				this.typeValue = value;
			}
		}

		protected internal object monitor
		{
			[HideFromJava]
			get
			{
				return this.monitorValue;
			}
			internal set
			{
				this.monitorValue = value;
			}
		}

		/// <summary>
		/// The first check avoids locking once an instance exists; the second, inside the lock,
		/// stops two threads that both saw null from each calling the factory. setInstance takes
		/// the same monitor again, which works because C# locks are reentrant. If the factory
		/// returns null, nothing is stored and the next call tries again.
		/// </summary>
		[LineNumberTable(new byte[] { 9, 103, 102, 109, 103, 102, 103, 231, 60, 255, 12, 72 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/base/service/impl/ServiceSingleton$Factory<TT;>;)TT;")]
		public virtual object grantInstance(ServiceSingleton.Factory factory)
		{
			object result = this.getInstance();
			if (result == null)
			{
				lock (this.monitor)
				{
					result = this.getInstance();
					if (result == null)
					{
						result = factory.create();
						this.setInstance(result);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Setting the same object again, or calling with setIfUnset while an instance is already
		/// held, returns the current instance and changes nothing, so no shutdown runs. A failure
		/// in serviceShutdown is printed and swallowed so the replacement still happens. release
		/// passes null, which shuts down the current service and registers null for the type.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 137, 131, 141, 137, 103, 108, 191, 14, 107, 232, 72, 127, 4, 127, 1, 218, 140, 233, 38, 255, 13, 93 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;Z)TT;")]
		protected internal virtual object setInstanceInternal(object newInstance, bool setIfUnset)
		{
			lock (this.monitor)
			{
				object current = System.Threading.Volatile.Read(ref instance);
				if (current == newInstance || (setIfUnset && current != null))
				{
					return current;
				}
				ICoreService coreService = current as ICoreService;
				if (coreService != null)
				{
					try
					{
						coreService.serviceShutdown();
					}
					catch (System.Exception ex)
					{
						Exception mapped = (Exception)Throwable.__map(ex, true);
						((Throwable)mapped).printStackTrace();
					}
				}
				ServiceRegistry.setServiceInstance(this.type, newInstance);
				System.Threading.Volatile.Write(ref instance, newInstance);
				return newInstance;
			}
		}

		[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Interface | Modifiers.Abstract)]
		[SourceFile("ServiceSingleton.java")]
		public interface Factory
		{
			[Signature("()TT;")]
			object create();
		}
	}
}
