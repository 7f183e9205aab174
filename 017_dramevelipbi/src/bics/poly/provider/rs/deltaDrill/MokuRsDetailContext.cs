/*
 * Carries the settings for detail access on one drillable characteristic of a result set: the
 * drillable, a list of focus members, a hierarchy drill level and two flags. A new context starts
 * with an empty focus list, level 0 and both flags false. Setters change the level and the flags.
 * The focus list is filled by callers through the live list that getFocusMembers returns.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.rs.deltaDrill
{

	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderRsDetailAccessCharacteristicContext = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext;

	/// <summary>
	/// Implementation of IProviderRsDetailAccessCharacteristicContext
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext" })]
	public class MokuRsDetailContext : java.lang.Object, IProviderRsDetailAccessCharacteristicContext
	{

		private bool applyConditionsFlag = false;

		// Never negative, because setHierarchyDrillLevel rejects values below zero and the
		// starting value is 0.
		private int drillLevel = 0;


		private bool omitResultAndFocusNodesFlag = false;

		// Created empty in the constructor and never replaced. Members are added only through the
		// list returned by getFocusMembers.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
		private readonly java.util.List focusMembers;

		// Set once from the constructor argument with no null check.
		private readonly IMokuDrillable drillable;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 164, 232, 56, 135, 135, 135, 171, 103})]
		public MokuRsDetailContext(IMokuDrillable drillable)
		{

			focusMembers = new java.util.ArrayList();
			this.drillable = drillable;
		}

		/// <returns> the characteristic for which this context has been defined </returns>
		public virtual IMokuDrillable getCharacteristic()
		{
			return drillable;
		}

		/// <returns> all established focus members. </returns>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
		public virtual java.util.List getFocusMembers()
		{
			// Returns the internal list itself, so callers' additions and removals change this
			// context.
			return focusMembers;
		}

		public virtual int getHierarchyDrillLevel()
		{
			return drillLevel;
		}


		[HideFromJava]
		IProviderQvCharacteristic IProviderRsDetailAccessCharacteristicContext.getCharacteristic()
		{
			// Explicit interface member that forwards to the public getter, which has the narrower
			// IMokuDrillable return type.
			return getCharacteristic();
		}

		/// <param name="level"> the number of drill articles within the analysis path of the characteristic. Must be >= 0. </param>
		/// <exception cref="java.lang.IllegalArgumentException">
		///             when level is negative </exception>
		[LineNumberTable(new byte[] { 159, 185, 103, 139, 103}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHierarchyDrillLevel(int level)
		{
			// Example: -1 throws IllegalArgumentException and drillLevel keeps its old value,
			// while 0 is accepted.
			if (level < 0)
			{
				throw new java.lang.IllegalArgumentException();
			}

			drillLevel = level;
		}

		public virtual bool omitResultAndFocusNodes()
		{
			return omitResultAndFocusNodesFlag;
		}

		public virtual void setOmitResultAndFocusNodes(bool omit)
		{
			omitResultAndFocusNodesFlag = omit;
		}

		public virtual bool applyConditions()
		{
			return applyConditionsFlag;
		}

		public virtual void setApplyConditions(bool applyConditions)
		{
			this.applyConditionsFlag = applyConditions;
		}
	}

}
