/*
 * Stores the settings of a DOM modifier for the object factory, whose object type is fixed by the
 * constructor. Callers set root tag names, an input object and removal and restart flags, then
 * read them back. No setter checks the values or links them to each other.
 */
using System;
using java.util;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl;
namespace dramevel.ip.bi.@base.service.xml.impl{public class DomModifierObjectDescription:DefaultObjectDescription,IDomModifierObjectDescription
{
private List/*<String>*/ rootName;
private object input;
private bool removal;
private bool restart;
public DomModifierObjectDescription():base(IDomModifier.OBJECT_FACTORY_OBJECT_TYPE)
{
rootName=((List)new ArrayList());
}
public virtual void addRootTagName(string name)
{
// Null names are skipped. Duplicates are kept, in the order they were added.
if (name==null)
{
return ;
}
rootName.add(name);
}
public virtual string[] getRootTagNames()
{
// A new array is built on each call, so changing it leaves the stored list alone. An empty list
// gives an empty array.
return (string[])rootName.toArray(new string[0]);
}
public virtual object getInput()
{
return input;
}
public virtual void setInput(object input)
{
this.input=input;
}
public virtual void setSupportsRemoval(bool enableRemoval)
{
removal=enableRemoval;
}
public virtual void setSupportsRestart(bool enableRestart)
{
restart=enableRestart;
}
public virtual bool supportsRemoval()
{
return removal;
}
public virtual bool supportsRestart()
{
return restart;
}
}
}
