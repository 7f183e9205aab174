/*
 * Wraps a platform info object and reads three boolean custom properties into flags once, at
 * construction, exposing them through read-only properties. The constructor stores the object as a
 * GenericInfoObject and immediately calls ReadProperties, so the flags do not change afterwards.
 * If the object, its custom property container or its item list is missing, every flag stays
 * false.
 */
using System;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrAoPluginInfoObjectWrap : ICrAoPluginInfoObjectWrap
	{
		#region Variables

		private const string DOCUMENT_CACHING_ENABLED = "DOCUMENT_CACHING_ENABLED";
		private const string VARIANTS_ENABLED = "VARIANTS_ENABLED";
		private const string GLOBAL_VARIANTS_ENABLED = "GLOBAL_VARIANTS_ENABLED";

		private readonly BusinessObjects.DSWS.BIPlatform.Desktop.GenericInfoObject mGenericInfoObject;

		private bool mIsDocumentCachingEnabledEnabled;
		/// <summary>
		/// True whenever a VARIANTS_ENABLED property is present, even if its value is false, so
		/// callers can tell a false value from an absent property.
		/// </summary>
		private bool mAreVariantsSupported;
		private bool mAreVariantsEnabled;
		private bool mAreGlobalVariantsEnabled;
		#endregion

		#region Constructor

		public CrAoPluginInfoObjectWrap(BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject iInfoObject)
		{
			// An explicit cast: an info object of another type throws InvalidCastException, while
			// null passes through and is caught by the null check in ReadProperties.
			mGenericInfoObject = (BusinessObjects.DSWS.BIPlatform.Desktop.GenericInfoObject)iInfoObject;
			ReadProperties();
		}
		#endregion

		#region Properties

		public bool IsDocumentCachingEnabled { get { return  mIsDocumentCachingEnabledEnabled; }}

		public bool AreVariantsSupported { get { return  mAreVariantsSupported; }}

		public bool AreVariantsEnabled { get { return  mAreVariantsEnabled; }}

		public bool AreGlobalVariantsEnabled { get { return mAreGlobalVariantsEnabled; }}

		#endregion
		//-----------------------------------------------------------------------------
		public const string PROPERTIES = DOCUMENT_CACHING_ENABLED + ", " + VARIANTS_ENABLED + ", " + GLOBAL_VARIANTS_ENABLED;

		private void ReadProperties()
		{
			CoLogger.Write("ReadProperties of AO Plugin Info Object");

			if (mGenericInfoObject == null)
			{
				CoLogger.Write("ReadProperties: mGenericInfoObject is null");
				return;
			}
			if (mGenericInfoObject.CustomProperties == null)
			{
				CoLogger.Write("ReadProperties: mGenericInfoObject.CustomProperties is null");
				return;
			}
			if (mGenericInfoObject.CustomProperties.Items == null)
			{
				CoLogger.Write("ReadProperties: mGenericInfoObject.CustomProperties.Items is null");
				return;
			}
			foreach (var aTempObject in mGenericInfoObject.CustomProperties.Items)
			{
				// Only boolean properties are considered and other item types are skipped. Names
				// are compared case-sensitively, and if a name repeats, the last matching item
				// wins.
				var aTempCustomPropertyDateTime = aTempObject as BusinessObjects.DSWS.BIPlatform.Desktop.CustomPropertiesBool;
				if (aTempCustomPropertyDateTime != null)
				{
					CoLogger.Write(String.Format("ReadProperties: {0}={1}", aTempCustomPropertyDateTime.nameID, aTempCustomPropertyDateTime.Value));

					if (aTempCustomPropertyDateTime.nameID == DOCUMENT_CACHING_ENABLED)
					{
						mIsDocumentCachingEnabledEnabled = aTempCustomPropertyDateTime.Value;
					}
					if (aTempCustomPropertyDateTime.nameID == VARIANTS_ENABLED)
					{
						mAreVariantsSupported = true;
						mAreVariantsEnabled = aTempCustomPropertyDateTime.Value;
					}
					if (aTempCustomPropertyDateTime.nameID == GLOBAL_VARIANTS_ENABLED)
					{
						mAreGlobalVariantsEnabled = aTempCustomPropertyDateTime.Value;
					}
				}
			}
		}
	}
}
