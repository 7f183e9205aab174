/*
 * Bundle activator identified by the key "dramevel.ip.bi.bundle.bics". It supplies that key,
 * prints version information from main, and obtains its generated properties through its own
 * Registrator.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using IKVM.Attributes;

namespace dramevel.ip.bi.bundle.bics
{
	
	public class Activator : ActivatorBase
	{
		
		
		private const string KEY = "dramevel.ip.bi.bundle.bics";
		
		
		[LineNumberTable((ushort)12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator()
		{
		}
		
		
		public override string getKey()
		{
			return "dramevel.ip.bi.bundle.bics";
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 170, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("([Ljava/lang/String;)V")]
		public new static void main(string[] args)
		{
			ActivatorBase.printVersion(new Activator(), args);
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 175, 109, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties()
		{
			// The registrator is registered with this activator first, then initialized, and only
			// then asked for its properties. The properties come from the initialized instance.
			IRegistratorBase registratorBase = this.registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
