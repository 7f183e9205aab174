/*
 * Provides two shared sign constants built on Constant: INCLUDING, named "I", and EXCLUDING, named
 * "E".
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using java;
using java.lang;
using java.util;
using String = System.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser
{
public class SelOptSign : Constant
{
	public static SelOptSign INCLUDING { get; } = new SelOptSign("I");
	public static SelOptSign EXCLUDING { get; } = new SelOptSign("E");

	/// <summary>
	/// Private, so these two properties hold the only instances created outside this class.
	/// </summary>
	private SelOptSign(String name):base(name){}

}

}
