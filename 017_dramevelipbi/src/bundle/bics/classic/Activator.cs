/*
 * Bundle activator identified by a fixed key. It builds its properties by registering and
 * initializing a Registrator, and its main entry prints version information.
 */
using System;
using java;
using java.util;
using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
namespace dramevel.ip.bi.bundle.bics.classic {
public class Activator : ActivatorBase {

  public Activator() : base() {
  }

  private const string KEY = "dramevel.ip.bi.bundle.bics.classic";
  public override string getKey() {
    return KEY;
  }

  public static void main(string[] args) {
    ActivatorBase.printVersion(
      new Activator()
      , args
    );
  }

  protected internal override Properties readGeneratedProperties() {
    Registrator.hxr();
    // initialize is called on the instance returned by registration, and the properties are read
    // from that same instance.
    IRegistratorBase registrator = this.registerOwnRegistrator(new Registrator(this));
    registrator.initialize();
    return registrator.getProperties();
  }
}
}
