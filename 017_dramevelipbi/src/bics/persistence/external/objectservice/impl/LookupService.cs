/*
 * Looks up cube object records on a remote system through three remote functions, called via the
 * RFC proxy inherited from RfcService. getDetails fetches one record by object id, and
 * getLookupRecords searches by system alias, schema and info provider. getObjectIds fills in
 * object ids for records the caller has built, for instance from createLookupRecord. Every record
 * maps CUBE to the INFO_PROVIDER property and CUBE_SCHEMA to SCHEMA, and carries a system alias
 * and an object id, so records read and written here share the same keys.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using System;

namespace dramevel.ip.bi.bics.persistence.external.objectservice.impl
{
	[Implements(new string[] {"dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService"})]
	[Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/persistence/external/objectservice/ILookupService;>;Lcom/sap/ip/bi/bics/persistence/external/objectservice/ILookupService;")]
	public class LookupService : RfcService
	, ILookupService
	, ISystemService
	, IServiceBase
	, IService
	, ISessionBoundObject
	{
		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LookupService()
		{
		}

		public override bool isShareable()
		{
			return true;
		}

		[LineNumberTable(new byte[]
		{
			159, 173, 167, 172, 103, 172, 167, 103, 
			109, 110, 109, 104, 126, 126, 115, 105, 
			163
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILookupRecord getDetails(string objectId)
		{
			IRfcProxy rfcProxy = getRfcProxy();
			IRfcFunction func = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_GET_EXT_CUBE_OBJECT");
			IRfcStructure stuImp = func.getImportingParameters();
			stuImp.set("I_OBJECT_ID", objectId);
			func.execute();
			IRfcStructure stuExp = func.getExportingParameters();
			IRfcStructure iRfcStructure = stuExp.getStructure("E_S_CUBE");
			string str = iRfcStructure.getString("OBJECT_ID");
			// An empty OBJECT_ID in the returned structure is treated as not found and yields null
			// instead of a record.
			if (java.lang.String.instancehelper_length(str) > 0)
			{
				LookupRecord lookupRecord =  new LookupRecord(this);
				((java.util.Hashtable)lookupRecord.getProperties()).put("INFO_PROVIDER", iRfcStructure.getString("CUBE"));
				((java.util.Hashtable)lookupRecord.getProperties()).put("SCHEMA", iRfcStructure.getString("CUBE_SCHEMA"));
				lookupRecord.setSystemAlias(iRfcStructure.getString("SYSTEM_ALIAS"));
				lookupRecord.setObjectId(str);
				return lookupRecord;
			}
			return null;
		}

		[LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILookupRecord createLookupRecord()
		{
			// getObjectIds reads a record's system alias and its SCHEMA and INFO_PROVIDER
			// properties, so those must be set before the record is passed there.
			return  new LookupRecord(this);
		}

		[LineNumberTable(new byte[]
		{
			17, 103, 193, 167, 172, 103, 108, 104, 
			102, 118, 105, 114, 119, 119, 231, 59, 
			236, 73, 167, 102, 118, 119, 7, 204
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getObjectIds(ILookupRecord[] lookupRecords)
		{
			// An empty array returns before any remote call is made; a null array throws here.
			if (lookupRecords.Length == 0)
			{
				return;
			}
			IRfcProxy rfcProxy = getRfcProxy();
			IRfcFunction func = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_GET_EXT_CUBE_OBJ_IDS");
			IRfcStructure stuImp = func.getTablesParameters();
			IRfcTable iRfcTable = stuImp.getTable("C_T_CUBES");
			// Adds one table row per record, filled in array order so that row i belongs to record
			// i.
			iRfcTable.appendRows(lookupRecords.Length);
			iRfcTable.firstRow();
			ILookupRecord[] array = lookupRecords;
			for (int i = 0; i < array.Length; i++)
			{
				ILookupRecord record = array[i];
				java.util.Properties properties = record.getProperties();
				iRfcTable.set("SYSTEM_ALIAS", record.getSystemAlias());
				iRfcTable.set("CUBE_SCHEMA", properties.getProperty("SCHEMA"));
				iRfcTable.set("CUBE", properties.getProperty("INFO_PROVIDER"));
				iRfcTable.nextRow();
			}
			func.execute();
			// Rewinds to the first row and reads OBJECT_ID back in the same order, which relies on
			// the table keeping its row count and order. Results go into the passed records and
			// nothing is returned; each record must be a LookupRecord or the cast throws.
			iRfcTable.firstRow();
			ILookupRecord[] array2 = lookupRecords;
			for (int i = 0; i < array2.Length; i=i+1)
			{
				ILookupRecord record2 = array2[i];
				((LookupRecord)record2).setObjectId(iRfcTable.getString("OBJECT_ID"));
				iRfcTable.nextRow();
			}
		}

		[LineNumberTable(new byte[]
		{
			54, 167, 172, 103, 108, 102, 108, 101, 
			144, 112, 118, 101, 144, 112, 118, 101, 
			176, 167, 104, 110, 110, 103, 113, 104, 
			126, 126, 115, 115, 106, 232, 57, 239, 
			74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getLookupRecords(string systemAlias, java.util.Properties properties)
		{
			IRfcProxy rfcProxy = getRfcProxy();
			IRfcFunction func = rfcProxy.createFunctionWithoutGracefulFailure("BICS_CONS_GET_EXT_CUBE_OBJS");
			IRfcStructure stuImp = func.getImportingParameters();
			IRfcStructure iRfcStructure = stuImp.getStructure("I_S_SEARCH");
			// A null alias and absent SCHEMA or INFO_PROVIDER keys are sent as "%" instead of a
			// value. containsKey ignores a Properties object's defaults while getProperty uses
			// them, so a key set only in the defaults is also sent as "%".
			if (systemAlias != null)
			{
				iRfcStructure.set("SYSTEM_ALIAS", systemAlias);
			}
			else
			{
				iRfcStructure.set("SYSTEM_ALIAS", "%");
			}
			if (((java.util.Hashtable)properties).containsKey("SCHEMA"))
			{
				iRfcStructure.set("CUBE_SCHEMA", properties.getProperty("SCHEMA"));
			}
			else
			{
				iRfcStructure.set("CUBE_SCHEMA", "%");
			}
			if (((java.util.Hashtable)properties).containsKey("INFO_PROVIDER"))
			{
				iRfcStructure.set("CUBE", properties.getProperty("INFO_PROVIDER"));
			}
			else
			{
				iRfcStructure.set("CUBE", "%");
			}
			func.execute();
			IRfcStructure stuExp = func.getTablesParameters();
			IRfcTable iRfcTable = stuExp.getTable("E_T_CUBES");
			// The list is sized to the row count; with no rows the loop is skipped and an empty
			// list is returned.
			java.util.ArrayList arrayList =  new java.util.ArrayList(((java.util.List)iRfcTable).size());
			iRfcTable.firstRow();
			int i = 0;
			int count = ((java.util.List)iRfcTable).size();
			while (i < count)
			{
				LookupRecord lookupRecord =  new LookupRecord(this);
				((java.util.Hashtable)lookupRecord.getProperties()).put("INFO_PROVIDER", iRfcTable.getString("CUBE"));
				((java.util.Hashtable)lookupRecord.getProperties()).put("SCHEMA", iRfcTable.getString("CUBE_SCHEMA"));
				lookupRecord.setSystemAlias(iRfcTable.getString("SYSTEM_ALIAS"));
				lookupRecord.setObjectId(iRfcTable.getString("OBJECT_ID"));
				((java.util.List)arrayList).add(lookupRecord);
				iRfcTable.nextRow();
				i=i+1;
			}
			return arrayList;
		}

		// This explicit interface implementation delegates to the base class's getApplication.
		[HideFromJava]
		IApplication IService.getApplication() {
			return base.getApplication();
		}
	}
}
