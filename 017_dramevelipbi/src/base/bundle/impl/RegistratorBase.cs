/*
 * Collects a bundle's registrations in one string-keyed Properties table. Each protected add*
 * helper writes one or two entries whose key is a category prefix plus a name, and optionally a
 * subtype. The value is normally the implementing class's canonical name. Callers read the
 * finished table through getProperties. RS admin parameters take a separate path: registerRsAdmins
 * and unregisterRsAdmins ask the overridable collectRsAdminParameters for a list, and pass it to
 * the supplied activator only when one is returned.
 */
using System;
using java;

namespace dramevel.ip.bi.@base.bundle.impl
{
	/// <summary>
	/// A concrete registrator must implement initialize and may override collectRsAdminParameters;
	/// every other member is shared. All registration state lives in the single Properties instance
	/// that the constructor creates.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.bundle.IRegistratorBase" })]
	public abstract class RegistratorBase : global::java.lang.Object, IRegistratorBase
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase;
		// Created once in the constructor and never replaced, so every add* call and every
		// getProperties result refer to the same table. Properties is a Hashtable: it throws
		// NullPointerException on a null key or value, and a repeated key keeps only the last
		// value written.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Properties properties;
		
		// Has no caller in this class. An empty implementation, like those of the Registrator
		// subclasses, leaves the table empty.
		[global::IKVM.Attributes.HideFromReflectionAttribute]
		public abstract void initialize();
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 59, 135, 102, 135 })]
		public virtual void registerRsAdmins(dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator)
		{
			// The list is requested fresh on each call. With the default collectRsAdminParameters
			// it is null, so the activator is not called.
			global::java.util.List list = collectRsAdminParameters();
			if (list != null)
			{
				baseActivator.registerRsAdmins(list);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 67, 135, 102, 135 })]
		public virtual void unregisterRsAdmins(dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator)
		{
			// Queried again rather than remembered from registerRsAdmins, so whatever the override
			// returns at this moment is what gets unregistered.
			global::java.util.List list = collectRsAdminParameters();
			if (list != null)
			{
				baseActivator.unregisterRsAdmins(list);
			}
		}
		
		// The default returns null, which registerRsAdmins and unregisterRsAdmins treat as nothing
		// to do. An empty list, by contrast, is still passed to the activator.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
		protected internal virtual global::java.util.List collectRsAdminParameters()
		{
			return null;
		}
		
		// Stores the activator as given, with no null check, and starts with an empty property
		// table.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 159, 104, 103, 107 })]
		public RegistratorBase(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase)
			: base()
		{
			this.activatorBase = activatorBase;
			properties = new global::java.util.Properties();
		}
		
		// Writes key SERVICE.<name>; for example, addService("Query", C) maps "SERVICE.Query" to
		// C's canonical name. Registering the same name twice keeps only the later class. A class
		// with no canonical name, such as an anonymous or local class, yields null from
		// getCanonicalName, and the Hashtable put then throws NullPointerException. A null
		// implClazz throws even earlier.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 165, 127, 8 })]
		protected internal virtual void addService(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("SERVICE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// The key is SERVICE.<name>.<subType>, so addService("A", "B", C) writes "SERVICE.A.B"
		// beside a plain "SERVICE.A" entry. A name that itself contains a dot can produce the same
		// key: addService("A.B", C) also writes "SERVICE.A.B".
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 169, 127, 24 })]
		protected internal virtual void addService(string name, string subType, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("SERVICE.").append(name).append(".").append(subType)
				.ToString(), implClazz.getCanonicalName());
		}
		
		// Same single-entry pattern under the METADATA_DEFINITION. prefix.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 173, 127, 8 })]
		protected internal virtual void addMetadata(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("METADATA_DEFINITION.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Writes an IMPLEMENTATION.<name> entry. The three-argument overload below appends
		// .<subType>, just as addService does.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 177, 127, 8 })]
		protected internal virtual void addImplementation(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("IMPLEMENTATION.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 181, 127, 24 })]
		protected internal virtual void addImplementation(string name, string subType, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("IMPLEMENTATION.").append(name).append(".").append(subType)
				.ToString(), implClazz.getCanonicalName());
		}
		
		// Writes two entries with the same value: ITEM.<name> and ITEM_IMPL.<name> both map to the
		// class's canonical name, so addItem("X", C) adds two keys. If the first put throws, the
		// second is never written.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 185, 127, 8, 127, 8 })]
		protected internal virtual void addItem(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("ITEM.").append(name).ToString(), implClazz.getCanonicalName());
			((global::java.util.Hashtable)properties).put(
				new global::java.lang.StringBuilder("ITEM_IMPL.").append(name).ToString(), 
				implClazz.getCanonicalName());
		}
		
		// Writes a DATAPROVIDER.<name> entry.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 190, 127, 8 })]
		protected internal virtual void addDataProvider(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("DATAPROVIDER.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Writes an ITEM_VALUEHELP_SERVICE.<name> entry.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 2, 127, 8 })]
		protected internal virtual void addItemValuHelpService(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("ITEM_VALUEHELP_SERVICE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 6, 127, 8 })]
		protected internal virtual void addItemValidationService(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("ITEM_VALIDATION_SERVICE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 10, 127, 8 })]
		protected internal virtual void addItemTextService(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("ITEM_TEXT_SERVICE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 14, 127, 8 })]
		protected internal virtual void addItemMigration3xTo70Service(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("ITEM_MIGRATION3XTO70_SERVICE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Unlike the other helpers, stores otherName directly as the value instead of a class
		// name, so no Class is involved. A null otherName still makes the Hashtable put throw.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 18, 127, 3 })]
		protected internal virtual void addPageCommandDialog(string name, string otherName)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("PAGECOMMANDDIALOG.").append(name).ToString(), otherName);
		}
		
		// Like addItem, writes two keys, DIALOG.<name> and DIALOG_IMPL.<name>, both holding the
		// same canonical class name.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 22, 127, 8, 127, 8 })]
		protected internal virtual void addDialog(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("DIALOG.").append(name).ToString(), implClazz.getCanonicalName());
			((global::java.util.Hashtable)properties).put(
				new global::java.lang.StringBuilder("DIALOG_IMPL.").append(name).ToString(), 
				implClazz.getCanonicalName());
		}
		
		// Writes under the CACHEINVALIDATIONHANDLER. prefix; readers of the table look up that
		// key.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 27, 127, 8 })]
		protected internal virtual void addCacheValidationHandler(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("CACHEINVALIDATIONHANDLER.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 127, 8 })]
		protected internal virtual void addTemplateAssembler(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("TEMPLATEASSEMBLER.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 35, 127, 8 })]
		protected internal virtual void addObjectType(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("OBJECT_TYPE.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Writes OBJECT_TYPE.<name>.<subType>. It shares the OBJECT_TYPE. prefix with the
		// two-argument form, so the same dotted-name overlap as in addService applies.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 39, 127, 24 })]
		protected internal virtual void addObjectType(string name, string subType, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("OBJECT_TYPE.").append(name).append(".").append(subType).ToString
				(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 43, 127, 8 })]
		protected internal virtual void addServiceDescription(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("SERVICE_DESC.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 47, 127, 8 })]
		protected internal virtual void addCustomerExit(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("CUSTOMER_EXIT.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Writes a BICS.<name> entry.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 51, 127, 8 })]
		protected internal virtual void addBicsImplemenation(string name, global::java.lang.Class implClazz)
		{
			((global::java.util.Hashtable)properties).put(new global::java.lang.StringBuilder("BICS.").append(name).ToString(), implClazz.getCanonicalName());
		}
		
		// Returns the live table, not a copy. Entries added later by the add* helpers appear in
		// it, and changes made through the returned object alter this registrator's own state.
		public global::java.util.Properties getProperties()
		{
			return properties;
		}
	}
}
