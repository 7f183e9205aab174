using System;using pritatix.lang.annotation;using IKVM.Attributes;namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{


using IInaSelection = dramevel.ip.bi.bics.poly.ina.api.IInaSelection;
using IInaSelectionCapability = dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;
using IInaVariable = dramevel.ip.bi.bics.poly.ina.api.IInaVariable;
using FilterValue = dramevel.ip.bi.bics.poly.ina.req.impl.factory.filter.builder.FilterValue;
using InaSource = dramevel.ip.bi.bics.poly.ina.req.impl.factory.source.InaSource;
using ApplicationBase = dramevel.ip.bi.@base.application.ApplicationBase;

using ExceptionSupport = dramevel.ip.bi.util.sys.ExceptionSupport;

using IMember = dramevel.ip.bi.poly.metadata.member.IMember;
using Dimension = dramevel.ip.bi.poly.query.Dimension;

using StringUtils = dramevel.ip.bi.util.sys.StringUtils;


/// <summary>
/// Selection capability handed out by the connection; it keeps a back reference to that connection.
/// </summary>
[SourceFile("BocJsConnection.java")]
[InnerClass(null, default(Modifiers))]
[EnclosingMethod("dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection$1", "getSelectionCapability", "()Ldramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;")]
internal sealed class BocJsSelectionCapability : pritatix.lang.Object, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability
{
	internal BocJsConnection connection;

	[LineNumberTable(145)]
	internal BocJsSelectionCapability(BocJsConnection paramBocJsConnection)
	{
	this.connection = paramBocJsConnection;
	}

	/// <summary>
	/// Always false, so pattern selections from this connection are never expressed with the match
	/// operator.
	/// </summary>
	public bool useMatchOperatorForPatterns()
	{
	return false;
	}
}}
