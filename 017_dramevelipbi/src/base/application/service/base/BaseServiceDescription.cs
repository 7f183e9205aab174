/*
 * Describes a service to be created: its service type, an optional sub-type and sub-type name, a
 * property map, and the result of the last creation attempt. setup builds the property map through
 * the object factory for the session anchor, so the property getters and the equality helper need
 * setup to have run. Creation is handed to an IServiceManagement, which receives this description.
 * Subclasses get the afterSetup hook, run by postInitialization, and helpers they can call from
 * their own equals and hashCode.
 */
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.service.@base
{
	public abstract class BaseServiceDescription : dramevel.ip.bi.@base.service.session.impl.AbstractSessionBoundObject, IServiceDescriptionBase
	{
		/// <summary>
		/// Set to NONE by the constructor; hasSubType reports whether it has been changed from
		/// that.
		/// </summary>
		private IServiceDescription.SubType m_subType;

		protected internal ServiceType m_serviceType;

		/// <summary>
		/// Null until setup runs.
		/// </summary>
		private java.util.Map m_properties;

		private string m_subTypeName;

		private dramevel.ip.bi.@base.application.@base.ServiceCreationResult m_lastResult;

		/// <summary>
		/// Empty by default; it runs only when postInitialization is called.
		/// </summary>
		protected internal virtual void afterSetup()
		{
		}

		public virtual java.util.Map getPropertiesExt()
		{
			return m_properties;
		}

		public virtual ServiceType getServiceType()
		{
			return m_serviceType;
		}

		public IServiceDescription.SubType getSubType()
		{
			return m_subType;
		}

		public string getSubTypeName()
		{
			return m_subTypeName;
		}

		public BaseServiceDescription(ServiceType serviceType)
			: base()
		{
			m_subType = IServiceDescription.SubType.NONE;
			m_serviceType = serviceType;
		}

		public override void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
		{
			base.setup(sessionAnchor);
			// The map is created by the object factory for the given anchor as a
			// ConvenienceProperties object, and it replaces any map from an earlier setup call.
			m_properties = (java.util.Map)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.util.ConvenienceProperties).TypeHandle));
		}

		public bool hasSubType()
		{
			if (m_subType != IServiceDescription.SubType.NONE)
			{
				return true;
			}
			return false;
		}

		public virtual void setSubTypeName(string name)
		{
			m_subTypeName = name;
		}

		public virtual void setSubType(string name)
		{
			m_subTypeName = name;
		}

		public void setSubType(IServiceDescription.SubType subType, string name)
		{
			m_subType = subType;
			m_subTypeName = name;
		}

		public virtual void setSubType(IServiceDescription.SubType type)
		{
			m_subType = type;
		}

		public virtual dramevel.ip.bi.@base.application.@base.ServiceCreationResult getLastCreationAttemptResult()
		{
			return m_lastResult;
		}

		public virtual void setLastCreationAttemptResult(dramevel.ip.bi.@base.application.@base.ServiceCreationResult result)
		{
			m_lastResult = result;
		}

		public java.util.Properties getProperties()
		{
			// The cast succeeds only when the object made in setup is a java.util.Properties;
			// before setup this returns null.
			return (java.util.Properties)(object)m_properties;
		}

		public void postInitialization()
		{
			afterSetup();
		}

		public IService createService(IServiceManagement serviceManagement, object owner)
		{
			IService service;
			service = serviceManagement.createService(this, owner);
			return service;
		}

		public IService createService(IServiceManagement serviceManagement, object owner, bool isGraceful)
		{
			IService service;
			service = serviceManagement.createService(this, owner, isGraceful);
			return service;
		}

		protected internal virtual bool equalsOfBaseService(object obj)
		{
			if (!(obj is IServiceDescription))
			{
				return false;
			}
			IServiceDescription other;
			other = (IServiceDescription)obj;
			// Needs setup to have run, because Equals is called on this description's property
			// map.
			if (!((java.lang.Object)getPropertiesExt()).Equals((object)other.getPropertiesExt()))
			{
				return false;
			}
			// Service type and sub-type are compared by reference, not by value.
			if ((object)other.getServiceType() != (object)getServiceType())
			{
				return false;
			}
			if ((object)other.getSubType() != (object)getSubType())
			{
				return false;
			}
			if (getSubTypeName() != null && !java.lang.String.instancehelper_equals(getSubTypeName(), (object)other.getSubTypeName()))
			{
				return false;
			}
			return true;
		}

		protected internal virtual int hashCodeOfBaseService()
		{
			int result;
			result = 7;
			// Starts at 7 and folds in the name, then the properties, each step multiplying by 31;
			// with a null name the value is 217 before the properties hash is added.
			result = 31*result+((m_subTypeName != null) ? m_subTypeName.GetHashCode() : 0);
			result = 31*result+(((object)m_properties != null) ? ((java.lang.Object)m_properties).GetHashCode() : 0);
			return result;
		}
	}
}
