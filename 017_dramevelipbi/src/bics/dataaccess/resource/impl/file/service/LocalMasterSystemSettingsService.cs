/*
 * Provides master system settings for a local, file-based system: it answers only the RSTT trace
 * id property and is marked shareable. When bit 1 of the application's trace mode is set,
 * initialization derives the trace id by listing a trace folder under the root folder. It takes
 * one more than the highest number found in names of the form LOC_<number>.<ext>, so getProperty
 * returns null for the trace id until initialization has run with that bit set.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.service
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::java.io;
	using global::java.lang;
	using global::java.util;
	using global::dramevel.ip.bi.@base.application;
	using global::dramevel.ip.bi.@base.application.environment;
	using global::dramevel.ip.bi.@base.application.service;
	using global::dramevel.ip.bi.@base.application.service.connection.@file;
	using global::dramevel.ip.bi.@base.service.session;
	using global::dramevel.ip.bi.util;

/**
 * The service implementation for the {@link IMasterSystemSettingsService}.
 */
[Implements(new string[] { "dramevel.ip.bi.base.application.environment.IMasterSystemSettingsService" })]
[Signature("Lcom/sap/ip/bi/base/application/service/connection/file/LocalSystemService<Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;>;Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;")]
public class LocalMasterSystemSettingsService : LocalSystemService, IMasterSystemSettingsService, ISystemService, IServiceBase, IService, ISessionBoundObject
{
	// Set only by initialization and read only by getProperty; stays null when tracing is off.
	private string propertyRsttTraceId;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 190, 127, 11, 134,
		135, 135, 130, 118, 137,
		127, 21, 191, 10, 107,
		104, 159, 50, 230, 53,
		239, 81, 125 })]
	private string createNewTraceId()
	{
		// The root path is concatenated with no separator added, so it must already end with one
		// for RSTT to become a subfolder.
		string traceFolderPath = new StringBuilder(String.valueOf(getRootFolderPath())).append("RSTT").append(File.separator).ToString();
		// Ensures the folder exists before its listing is read.
		FileUtils.assureFolderCreated(traceFolderPath);
		File traceFolder = new File(traceFolderPath);
		File[] files = traceFolder.listFiles();
		// Starting at 1 means a folder with no matching files yields number 1.
		int nextNumber = 1;
		foreach (File traceFile in files)
		{
			string name = traceFile.getName();
			// Only names starting with LOC_ and containing a dot are considered; other files are
			// ignored.
			if (String.instancehelper_startsWith(name, "LOC_") && String.instancehelper_contains(name, CharSequence.Cast(".")))
			{
				// The text between the first underscore and the first dot is taken, e.g.
				// "LOC_000041.txt" gives "000041", which parses to 41, so the next number is 42.
				string numberText = String.instancehelper_substring(String.instancehelper_substring(name, 0, String.instancehelper_indexOf(name, ".")), String.instancehelper_indexOf(name, "_") + 1);
				try
				{
					// Names whose middle part is not an integer throw here and are skipped by the
					// empty catch.
					int number = Integer.parseInt(numberText) + 1;
					if (number > nextNumber)
					{
						nextNumber = number;
					}
				}
				catch (global::java.lang.Exception)
				{
				}
			}
		}
		// The highest number plus one is passed to StringUtils.fillZero with width 6 after the
		// LOC_ prefix.
		return new StringBuilder("LOC_").append(StringUtils.fillZero(nextNumber, 6)).ToString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(17)]
	public LocalMasterSystemSettingsService()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 165, 117, 167 })]
	public override object getProperty(string propertyName)
	{
		object result;
		// Property names are compared exactly; any name other than the RSTT trace id yields null.
		if (String.instancehelper_equals(ApplicationProperties.PROPERTY_RSTT_TRACE_ID.getName(), propertyName))
		{
			result = propertyRsttTraceId;
		}
		else
		{
			result = null;
		}
		return result;
	}

	public virtual TimeZone getUsersDefaultTimeZone()
	{
		return null;
	}

	public override bool isShareable()
	{
		bool result = true;
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] { 159, 184, 115, 140 })]
	public override void initialization()
	{
		// Tests the lowest bit of the trace mode; other bits don't trigger trace id creation.
		if ((getApplication().getTraceMode() & 1) > 0)
		{
			propertyRsttTraceId = createNewTraceId();
		}
	}

	public virtual void setSystemMessageDisplayOnceADay(bool onceADay)
	{
	}

	[HideFromJava]
	IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
	{
		return getApplication();
	}
}
}
