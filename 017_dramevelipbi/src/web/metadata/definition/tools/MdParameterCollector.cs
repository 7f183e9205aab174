/*
 * Gathers metadata parameters into an OrderedUniqueMdParameterStorage keyed by parameter name, and
 * can sort them and return them as an array. Both addNewParameter overloads end in addParameter,
 * the single path into the storage. The longer overload first builds a Parameter with no model
 * from its arguments.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.web.metadata.definition.tools 
{
	public class MdParameterCollector : global::java.lang.Object
	{
		/// <summary>
		/// Keys the entry by parameter.getName(), so the name must be set before this call. What
		/// happens on a repeated name is decided by the storage's addElement.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 159, 115 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addParameter(global::dramevel.ip.bi.metadata.IMdParameter parameter)
		{
			((global::dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).parameterStorage.addElement(parameter.getName(), parameter);
		}

		[LineNumberTable(new byte[] { 159, 154, 136, 11 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MdParameterCollector()
		{
			parameterStorage = new global::dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterStorage();
		}

		/// <summary>
		/// Reorders the storage in place, which changes the order that later getParameters calls
		/// return; the ordering rule belongs to the storage.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 163, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void sort()
		{
			((global::dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).parameterStorage.sort();
		}

		/// <summary>
		/// Allocates a new array of the storage's current size on each call and fills it through
		/// toArray, so changes to the returned array do not reach the collector.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 167, 113, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.metadata.IMdParameter[] getParameters()
		{
			global::dramevel.ip.bi.metadata.IMdParameter[] array = new global::dramevel.ip.bi.metadata.IMdParameter[((dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).parameterStorage.size()];
			((dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).parameterStorage.toArray(array);
			return array;
		}

		/// <summary>
		/// Builds a Parameter with a null model from the given fields, registers it by name, and
		/// returns the same instance that was stored.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 135, 163, 125, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.metadata.IMdParameter addNewParameter(global::dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, global::dramevel.ip.bi.metadata.IMdGroup mdGroup, global::dramevel.ip.bi.metadata.MdParameterCategory category, string defaultValue, global::dramevel.ip.bi.metadata.MdParameterF4Type f4Name, global::dramevel.ip.bi.metadata.MdParameterType parameterType)
		{
			global::dramevel.ip.bi.web.metadata.definition.common.Parameter parameter = new global::dramevel.ip.bi.web.metadata.definition.common.Parameter(mdProvider, (global::dramevel.ip.bi.metadata.IMdModel)null, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup, category, defaultValue, f4Name, parameterType);
			((global::dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).addParameter((global::dramevel.ip.bi.metadata.IMdParameter)(global::dramevel.ip.bi.metadata.IMdParameter)parameter);
			return (global::dramevel.ip.bi.metadata.IMdParameter)(global::dramevel.ip.bi.web.metadata.definition.common.Parameter)parameter;
		}

		/// <summary>
		/// Registers an already built Parameter and returns that same object typed as IMdParameter.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 179, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.metadata.IMdParameter addNewParameter(global::dramevel.ip.bi.web.metadata.definition.IMetadataProvider mdProvider, global::dramevel.ip.bi.web.metadata.definition.common.Parameter parameter)
		{
			((global::dramevel.ip.bi.web.metadata.definition.tools.MdParameterCollector)this).addParameter((global::dramevel.ip.bi.metadata.IMdParameter)(global::dramevel.ip.bi.metadata.IMdParameter)parameter);
			return (global::dramevel.ip.bi.metadata.IMdParameter)(global::dramevel.ip.bi.web.metadata.definition.common.Parameter)parameter;
		}

		/// <summary>
		/// Created once in the constructor and the only place collected parameters are kept.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterStorage parameterStorage;
	}
}
