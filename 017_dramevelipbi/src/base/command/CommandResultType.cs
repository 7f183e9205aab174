/*
 * Immutable wrapper around a result string, which ToString returns unchanged.
 */
using System;

namespace dramevel.ip.bi.@base.command { public class CommandResultType : global::java.lang.Object {
  private readonly string result;

    public CommandResultType(string result) {
    this.result = result;
  }

  public override string ToString()
  {
    return this.result;
  }
} }
