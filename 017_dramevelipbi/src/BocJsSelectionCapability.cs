/*
 * Selection capability handed out for a BocJsConnection; it holds the connection it was made for
 * and reports that pattern selections do not use the match operator.
 */
using System;using java.lang.annotation;using IKVM.Attributes;namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{


using IInaSelectionCapability = dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;





[SourceFile("BocJsConnection.java")]
[InnerClass(null, default(Modifiers))]
[EnclosingMethod("dramevel.ip.bi.bics.poly.conn.boc.json.connection.BocJsConnection$1", "getSelectionCapability", "()Ldramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;")]
internal sealed class BocJsSelectionCapability : java.lang.Object, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability
{
	internal BocJsConnection connection;

	[LineNumberTable(145)]
	internal BocJsSelectionCapability(BocJsConnection paramBocJsConnection)
	{
	this.connection = paramBocJsConnection;
	}

	/// <summary>
	/// Returns false unconditionally; the connection is not consulted.
	/// </summary>
	public bool useMatchOperatorForPatterns()
	{
	return false;
	}
}}
