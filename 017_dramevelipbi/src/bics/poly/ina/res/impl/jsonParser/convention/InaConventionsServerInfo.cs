/*
 * Names JSON keys for parsing server info: getJsonName returns the enclosing object's name, and
 * the two constants name the Services and Service keys.
 */
using System;
using ikvm.runtime;
using java;
using java.lang;
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention {
public class InaConventionsServerInfo:java.lang.Object {
public const string SERVICES="Services";
public const string SERVICE="Service";
[IKVM.Attributes.LineNumberTable((ushort)3)]
public InaConventionsServerInfo(){}
public static string getJsonName() {
    return "ServerInfo";
}
}
}
