/*
 * Activates the bundle identified by a fixed key. main prints version information for a fresh
 * instance using the given arguments. Generated properties come from registering a Registrator
 * bound to this activator, initializing it, then reading its properties.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.text;
using java.util;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;

namespace dramevel.ip.bi.bics.poly.service.boc.activator {
	/// <remarks>
	/// Package-Info: dramevel.ip.bi.bics.poly.service.boc.activator
	/// </remarks>
	public class Activator : ActivatorBase {
		
		private const string KEY = "dramevel.ip.bi.bics.poly.service.boc";
		
		[LineNumberTable(11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Activator() {
		}
		
		public override string getKey() {
			return Activator.KEY;
		}
		
		[LineNumberTable(new byte[] {159, 169, 107})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args) {
			ActivatorBase.printVersion(new Activator(), args);
		}
		
		[LineNumberTable(new byte[] {159, 174, 109, 102})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Properties readGeneratedProperties() {
			// The registrator returned by registerOwnRegistrator, not the new instance passed in,
			// is the one initialized and queried.
			IRegistratorBase registratorBase = this.registerOwnRegistrator(new Registrator(this));
			registratorBase.initialize();
			return registratorBase.getProperties();
		}
	}
}
