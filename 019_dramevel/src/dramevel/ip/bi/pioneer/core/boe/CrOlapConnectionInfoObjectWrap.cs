/*
 * Reads an OLAP connection InfoObject, which must be a GenericInfoObject, into a flat dictionary
 * of connection parameters. The connection type and the data-source object type are both derived
 * from that dictionary. ConnectionParameters is rebuilt on every access, while ConnectionType is
 * computed through CrBoeConnectionsHelper and cached.
 */
using System;
using System.Collections.Generic;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.core.serializing;

namespace dramevel.ip.bi.pioneer.core.boe
{
	internal class CrOlapConnectionInfoObjectWrap : CrInfoObjectWrap, ICrOlapConnectionInfoObjectWrap
	{
		private readonly GenericInfoObject _genericInfoObject;
		private CrConnectionTypes _connectionType;

		#region Constructors
		public CrOlapConnectionInfoObjectWrap(InfoObject infoObject)
			: base(infoObject)
		{
			// The cast throws InvalidCastException for any other InfoObject type.
			this._genericInfoObject = (GenericInfoObject)infoObject;
		}
		#endregion

		public CrConnectionTypes ConnectionType
		{
			get
			{
				// A cached value equal to Unsupported is not treated as final, so the helper is
				// called again on the next read.
				if (_connectionType == CrConnectionTypes.Unsupported)
				{
					_connectionType = this.GetConnectionType();
				}
				return _connectionType;
			}
		}

		public Dictionary<string, string> ConnectionParameters
		{
			get
			{
				Dictionary<string, string> parameters = new Dictionary<string, string>();
				if (_genericInfoObject.CustomProperties?.Items == null)
				{
					return parameters;
				}

				foreach (var item in _genericInfoObject.CustomProperties.Items)
				{
					if (item is CustomProperties prop && prop.nameID == "SI_CONNECTION_PARAMETERS")
					{
						foreach (var innerItem in prop.Items)
						{
							var parameterName = "";
							var parameterValue = "";
							if (innerItem is CustomProperties propInner)
							{
								// Each nested entry is read as a pair: item 0 is the name and item
								// 1 is an integer or string value. An item 1 of any other type
								// leaves the value empty.
								parameterName = ((CustomPropertiesString)(propInner.Items[0])).Value;
								if (propInner.Items[1] is CustomPropertiesInteger)
								{
									parameterValue = ((CustomPropertiesInteger)(propInner.Items[1])).Value.ToString();
								}
								if (propInner.Items[1] is CustomPropertiesString)
								{
									parameterValue = ((CustomPropertiesString)(propInner.Items[1])).Value;
								}
								// The first occurrence of a name wins, and later duplicates from
								// nested pairs or top-level strings are ignored.
								if (!parameters.ContainsKey(parameterName))
								{
									parameters.Add(parameterName, parameterValue);
								}
							}
						}
					}
					else if (item is CustomPropertiesString s)
					{
						if (!parameters.ContainsKey(s.nameID))
						{
							parameters.Add(s.nameID,s.Value);
						}
					}
				}

				return parameters;

			}
		}

		#region Public Methods
		public CrInteropSerializing.DataSourceObjectTypes GetDataSourceObjectType(out bool isContained)
		{
			isContained = false;
			CrInteropSerializing.DataSourceObjectTypes dataSourceObjectType = CrInteropSerializing.DataSourceObjectTypes.UNDEFINED;

			if (this.ConnectionParameters.ContainsKey("DATA_SOURCE_OBJECT_TYPE"))
			{
				 // Enum.Parse throws ArgumentException when the value names no
				 // DataSourceObjectTypes member.
				 dataSourceObjectType = (CrInteropSerializing.DataSourceObjectTypes)Enum.Parse(typeof(CrInteropSerializing.DataSourceObjectTypes), this.ConnectionParameters["DATA_SOURCE_OBJECT_TYPE"]);
				isContained = true;
			}
			return dataSourceObjectType;
		}
		#endregion

		#region Private Methods
		private CrConnectionTypes GetConnectionType()
		{
			return CrBoeConnectionsHelper.GetConnectionType(ConnectionParameters, this);
		}
		#endregion
	}
}
