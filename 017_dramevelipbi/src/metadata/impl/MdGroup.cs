namespace dramevel.ip.bi.metadata.impl
{
	using dramevel.ip.bi.@base.exception;
	using dramevel.ip.bi.util.builder.bi;
	using dramevel.ip.bi.web.metadata.definition;
	using System.Runtime.CompilerServices;
	using java;
	using ikvm.runtime;
	using IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.metadata.IMdGroup" })]
	public sealed class MdGroup : MdName, IMdGroup
	{

		private MdItemClass itemClass;
		private string groupName;

		/// <summary>
		/// /// <summary>
		/// Ctor needed by mdContext.get
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 180, 104 })]
		public MdGroup(IMdModel mdModel) : base((IMetadataProvider)null, mdModel)
		{
		}

		/// <summary>
		/// /// <summary>
		/// Setting MdItemClass, only being used by javacc
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 190, 108 })]
		public void setItemClass(string itemClass)
		{
			// The string is turned into an MdItemClass here, and getItemClass returns the
			// converted object.
			this.itemClass = MdItemClass.create(itemClass);
		}

		public void setGroupName(string groupName)
		{
			this.groupName = groupName;
		}

		/// <summary>
		/// /// <summary>
		/// Ctor, same mdSource as mdProvider by default.
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 170, 104 })]
		public MdGroup(IMetadataProvider mdProvider, IMdModel mdModel) : base(mdProvider, mdModel)
		{
		}

		/// <summary>
		/// /// <summary>
		/// gets the MdItemClass
		/// </summary>
		/// </summary>
		public MdItemClass getItemClass()
		{
			return itemClass;
		}

		/// <summary>
		/// /// <summary>
		/// print out self
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 24, 139, 112, 114, 147, 124, 159, 3, 127, 2, 156 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string _lineSeparator = global::java.lang.System2.getProperty("line.separator");
			BiStringBuilder stringBuilder = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(MdGroup).TypeHandle));
			stringBuilder.append("[Group]").append(_lineSeparator);
			stringBuilder.append(base.ToString()).append(_lineSeparator);
			// Unset fields print as "[null]", so the output never shows a bare null.
			string groupName = (this.groupName == null) ? "[null]" : this.groupName;
			stringBuilder.append("  [MdGroup] = '").append(groupName).append("'").append(_lineSeparator);
			string stringItemClass = (itemClass == null) ? "[null]" : itemClass.ToString();
			stringBuilder.append("  [Item Class] = '").append(stringItemClass).append("'");
			// The builder is taken from a factory and handed back here, so it must not be used
			// after this call.
			return stringBuilder.resolveAndRelease();
		}

		/// <summary>
		/// /// <summary>
		/// re-fetch the MdGroup with same name from metadataSource.
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(91)]
		public IMdGroup getMdGroup()
		{
			// The lookup uses groupName, so it passes null if setGroupName was never called.
			return getMdModel().getMdGroup(groupName);
		}

		/// <summary>
		/// /// <summary>
		/// gets visibility of this object (never cached)
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 46, 127, 6, 130 })]
		public bool isVisible()
		{
			// Visibility is worked out from the name on every call, so a renamed group changes at
			// once.
			string name = getName();
			object _string = "HIDDEN";
			global::java.lang.CharSequence cs = new global::java.lang.CharSequence();
			cs.__ref = _string;
			// A name containing "HIDDEN" anywhere, such as "MY_HIDDEN_GROUP", makes the group
			// invisible; the match is case-sensitive.
			if (global::java.lang.String.instancehelper_contains(name, cs))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// /// <summary>
		/// Not supported on groups.  Calls to remove unwanted versions of a member<br/>
		/// should be sent to the parent Hierarchy.
		/// <para>
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(104)]
		public void cleanUpVersions(int maxDeliveryVersion)
		{
			// This method always throws, whatever maxDeliveryVersion is passed.
			global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw global::java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
		}

		/// <summary>
		/// /// <summary>
		/// Groups are always retrieved from the source. Are never persisted.
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(109)]
		public bool isDelivered(int maxVersion)
		{
			// This method always throws, so callers cannot use it to ask whether a group is
			// delivered.
			global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw global::java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
		}

		/// <summary>
		/// /// <summary>
		/// Groups always delivered from the source when referenced. Version of groups does not matter
		/// </summary>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(114)]
		public IMdGroup getForModel(IMdModel mdModel)
		{
			// This method always throws; it never returns a group for the given model.
			global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw global::java.lang.Throwable.__unmap(new BIBaseRuntimeException("Not supported function."));
		}
	}
}
