/*
 * Registrator whose initialize step is empty, so calling it registers nothing; everything else
 * comes from the base class built with the given activator.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.text;
using java.util;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bundle.core.bics.classic {
	/// <remarks>
	/// Package-Info: dramevel.ip.bi.bundle.core.bics.classic
	/// </remarks>
	public class Registrator : RegistratorBase {
		
		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Registrator(IActivatorBase activatorBase) : base(activatorBase) {
		}
		
		public override void initialize() {
		}
	}
}
