/*
 * Carries a session identifier and the CookieContainer that collects cookies for that session;
 * Consumer hands copies of it to new consumers and checks the identifier before calls. Both values
 * are serialized under CS_-prefixed keys, which keep them apart from the Connection keys written
 * into the same SerializationInfo.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace BusinessObjects.DSWS
{
	[Serializable]
	[CLSCompliant(true)]
	public class ConnectionState
	{
		// Constructors
		public ConnectionState() : this(null)
		{
		}
	
		public ConnectionState(String sessionID)
		{
			m_strSessionID = sessionID;
			m_objCookieContainer = new CookieContainer();
		}
		
		public ConnectionState(SerializationInfo info, StreamingContext context)
		{
			m_strSessionID = info.GetString(SESSION_ID);
			m_objCookieContainer = (CookieContainer) info.GetValue(COOKIE_CONTAINER, typeof(CookieContainer));
		}

		// Property fields
		public String SessionID
		{
			get
			{
				return m_strSessionID;
			}
			set
			{
				m_strSessionID = value;
			}
		}

		public CookieContainer CookieContainer
		{
			get
			{
				return m_objCookieContainer;
			}
		}
		// end property fields

		public ConnectionState Copy()
		{
			ConnectionState connectionState = new ConnectionState();
			// The copy shares this object's CookieContainer rather than getting a new one, so
			// cookies added through any copy are seen by all of them. The container made by the
			// default constructor is discarded.
			connectionState.m_strSessionID = this.m_strSessionID;
			connectionState.m_objCookieContainer = this.m_objCookieContainer;
			return connectionState;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(SESSION_ID, m_strSessionID);
			info.AddValue(COOKIE_CONTAINER, m_objCookieContainer, typeof(CookieContainer));
		}

		//-----------------------------------------------------
		// Private area
		private const String COOKIE_CONTAINER	= "CS_CookieContainer";
		private const String SESSION_ID			= "CS_SessionID";

		private String m_strSessionID = null;
		private CookieContainer m_objCookieContainer = null;
	}
}
