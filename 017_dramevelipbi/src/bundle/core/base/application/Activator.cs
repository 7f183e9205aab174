/*
 * Bundle activator that identifies itself by its namespace key, and whose main prints version
 * information. Its generated properties come from a Registrator that is registered as its own and
 * initialized before its properties are read.
 */
using System;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.bundle;
using java.util;

namespace dramevel.ip.bi.bundle.core.@base.application { 
	public class Activator : dramevel.ip.bi.@base.bundle.impl.ActivatorBase
	{
	  private const String KEY = "dramevel.ip.bi.bundle.core.base.application";

	  public override String getKey() {
	    return KEY;
	  }

	  public static void main(String[] args) {
	    ActivatorBase.printVersion(new Activator(), args);
	  }

	  protected internal override Properties readGeneratedProperties() {
	    IRegistratorBase registrator = registerOwnRegistrator(new Registrator(this));
	    registrator.initialize();
	    return registrator.getProperties();
	  }

	}
}
