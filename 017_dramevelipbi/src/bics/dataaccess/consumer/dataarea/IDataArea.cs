/*
 * Declares a session-bound system service for a data area: it manages data-changed listeners,
 * reports on creation, work status and changed data, and offers save, reset, refresh and
 * planning-state synchronization. A static service type created under the key "BICS_DATA_AREA"
 * binds this interface to its description interface and the DataAreaServiceDescription class. Two
 * nested enum-like classes tell a save or a reset what to act on, plan data or documents. A hidden
 * holder class republishes the service type as a plain static field.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea;

[Implements(new string[] {
	"dramevel.ip.bi.base.application.service.ISystemService"})]
public interface IDataArea : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
	// Built once, when the interface's statics initialize, from the key and the runtime classes of
	// the interface, its description interface and the concrete description class.
	[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataAreaServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataArea;>;")]
	public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_DATA_AREA", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDataArea).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDataAreaServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(DataAreaServiceDescription).TypeHandle));

	void registerDataChangedListener(IDataAreaAwareness idaa);

	void unregisterDataChangedListener(IDataAreaAwareness idaa);

	void dataAreaAwarenessRestartNotification(IDataAreaAwareness idaa);

	bool hasCreationProperties();

	IDataAreaProperties getCreationProperties();

	bool supportsCreationProperties();

	bool create();

	bool create(bool b);

	bool isCreated();

	bool supportsWorkStatus();

	dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus.IWorkStatusManager getWorkStatusManager();

	string getName();

	bool hasChangedData();

	void saveData();

	void resetData();

	void refreshData();

	void synchronizePlanningState();

	// Overload that takes a SaveCommand choosing what the save covers; the parameterless saveData
	// has no such argument.
	void saveData(IDataArea.SaveCommand idasc);

	void resetData(IDataArea.ResetCommand idarc);

	bool hasChangedDocuments();

	bool supportsClientLicenseInfo();

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataArea$SaveCommand;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[SourceFile("IDataArea.java")]
	[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	public sealed class SaveCommand : java.lang.Enum {
		/// <summary>
		/// Backing fields for PLAN_DATA_SAVE and DOC_SAVE; only the static constructor assigns
		/// them.
		/// </summary>
		internal static IDataArea.SaveCommand planDataSave;

		internal static IDataArea.SaveCommand docSave;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static IDataArea.SaveCommand[] __VALUES;

		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SaveCommand(string a, int b) : base(a, b) {
			GC.KeepAlive(this);
		}

		public static IDataArea.SaveCommand PLAN_DATA_SAVE {
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get {
				return planDataSave;
			}
		}

		public static IDataArea.SaveCommand DOC_SAVE {
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get {
				return docSave;
			}
		}

		[LineNumberTable(new byte[] {
			159, 160, 107, 133, 107, 229, 58})]
		static SaveCommand() {
			// Ordinals 0 and 1 match the order of __VALUES and of the __Enum members.
			planDataSave = new IDataArea.SaveCommand("PLAN_DATA_SAVE", 0);
			docSave = new IDataArea.SaveCommand("DOC_SAVE", 1);
			// Reads the fields through the properties, so it must run after both assignments;
			// moved above them, the array would hold nulls.
			__VALUES = new IDataArea.SaveCommand[] { PLAN_DATA_SAVE, DOC_SAVE };
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDataArea.SaveCommand[] values() {
			// Hands out a new copy on each call, so a caller that writes into the result cannot
			// change the shared array; here both constants are copied into a fresh array of length
			// 2.
			IDataArea.SaveCommand[] source = __VALUES;
			int length = source.Length;
			IDataArea.SaveCommand[] copy = new IDataArea.SaveCommand[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDataArea.SaveCommand valueOf(string s) {
			// Looks the constant up by its exact name through java.lang.Enum.valueOf, so
			// "DOC_SAVE" returns docSave and a name that matches no constant throws.
			return (IDataArea.SaveCommand)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDataArea.SaveCommand).TypeHandle), s);
		}

		[Serializable, HideFromJava]
		public enum __Enum : int {
			PLAN_DATA_SAVE,
			DOC_SAVE
		}
	}

	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[SourceFile("IDataArea.java")]
	[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataArea$ResetCommand;>;")]
	public sealed class ResetCommand : java.lang.Enum {
		/// <summary>
		/// Backing fields for PLAN_DATA_RESET and DOC_RESET, set only in the static constructor.
		/// </summary>
		internal static IDataArea.ResetCommand planDataReset;

		internal static IDataArea.ResetCommand docReset;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static IDataArea.ResetCommand[] __VALUES;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(28)]
		private ResetCommand(string a, int b) : base(a, b) {
			GC.KeepAlive(this);
		}

		public static IDataArea.ResetCommand PLAN_DATA_RESET {
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get {
				return planDataReset;
			}
		}

		public static IDataArea.ResetCommand DOC_RESET {
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get {
				return docReset;
			}
		}

		[LineNumberTable(new byte[] {
			159, 172, 107, 133, 107, 229, 58})]
		static ResetCommand() {
			planDataReset = new IDataArea.ResetCommand("PLAN_DATA_RESET", 0);
			docReset = new IDataArea.ResetCommand("DOC_RESET", 1);
			// Relies on both fields being assigned just above it, for the same reason as in
			// SaveCommand.
			__VALUES = new IDataArea.ResetCommand[] { PLAN_DATA_RESET, DOC_RESET };
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDataArea.ResetCommand[] values() {
			// Returns a fresh two-element copy, leaving __VALUES unchanged.
			IDataArea.ResetCommand[] source = __VALUES;
			int length = source.Length;
			IDataArea.ResetCommand[] copy = new IDataArea.ResetCommand[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static IDataArea.ResetCommand valueOf(string s) {
			// Same exact-name lookup as SaveCommand.valueOf, for example "PLAN_DATA_RESET" returns
			// planDataReset.
			return (IDataArea.ResetCommand)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDataArea.ResetCommand).TypeHandle), s);
		}

		[HideFromJava, Serializable]
		public enum __Enum : int {
			PLAN_DATA_RESET,
			DOC_RESET
		}
	}

	[HideFromJava]
	public sealed class __Fields {
		public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;

		static __Fields() {
			SERVICE_TYPE = IDataArea.SERVICE_TYPE;
		}

		private __Fields() {
		}
	}
}
