/*
 * Runs preparation for a list of query views in two phases. First, each view that implements
 * IPreparationSupport and reports that it supports preparation adds its steps for
 * QUERY_VIEW_BEFORE_RESULT_SET to one shared PreparationContext. The context then executes all
 * collected steps together. Only after that, and only when asked, is each view's result set read.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.preparation;
using dramevel.ip.bi.@base.application.preparation.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public class PreparationManager : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 162, 102})]
		private PreparationManager()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 174, 135})]
		public static void prepareAndSubmitVariableProcessor(IVariableProcessor processor)
		{
			// Only calls submitVariables on the processor; nothing else is prepared here.
			processor.submitVariables();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 190, 103, 103, 109, 107, 103, 107, 237, 59,
			237, 75, 166, 103, 109, 7, 205
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;>;Z)V")]
		public static void prepareResultSetFetch(ISessionAnchor application, List queryViewList, bool fetchResultSet)
		{
			// One context is shared by all views, so every view's steps are collected before any
			// of them run.
			PreparationContext preparationContext = new PreparationContext(application);
			for (int index = 0; index < queryViewList.size(); index++)
			{
				IQueryView queryView = (IQueryView)queryViewList.get(index);
				if (queryView is IPreparationSupport)
				{
					IPreparationSupport preparationSupport = (IPreparationSupport)queryView;
					if (preparationSupport.supportsPreparation())
					{
						preparationSupport.prepareForEvent(PreparationEvent.QUERY_VIEW_BEFORE_RESULT_SET, preparationContext);
					}
				}
			}
			// Runs even for an empty list or when no view registered steps.
			preparationContext.executePreparationSteps();
			// Because fetchResultSet is part of the loop condition, the body never runs when it is
			// false.
			for (int index = 0; fetchResultSet && index < queryViewList.size(); index++)
			{
				// Result sets are read only when fetchResultSet is set; every IQueryView is an
				// IRsResultSetManagerSimple.
				IQueryView queryView = (IQueryView)queryViewList.get(index);
				((IRsResultSetManagerSimple)queryView).getResultSet();
			}
		}
	}
}
