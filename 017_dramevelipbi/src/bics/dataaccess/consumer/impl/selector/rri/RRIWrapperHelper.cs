/*
 * Lets a provider object stand in as both an RRI sender and an RRI receiver, whatever roles it
 * really has. The constructor wraps the provider in Sender, Receiver or both, depending on which
 * interfaces it implements. Each method then delegates to the matching wrapper. When that role is
 * missing, the method returns a fixed default instead: false, null, an empty list, true, or the
 * shared NO_PROCESSING result.
 */
using System;
using java.util;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri{public class RRIWrapperHelper:Object, ISender, IReceiver
{
/// <summary>
/// Shared result that processRRI and processGenericRRI return when the role they need is absent. It
/// is assigned once, in the static constructor.
/// </summary>
private static IResult NO_PROCESSING;
private ISender sender;
private IReceiver receiver;
public RRIWrapperHelper(object providerObject)
{
if (providerObject is ISender)
{
this.sender=new Sender(providerObject);
}

// This is not an else branch, so a provider that implements both interfaces gets both wrappers.
if (!(providerObject is IReceiver))
{
return ;
}
this.receiver=new Receiver(providerObject);
}
public virtual List getRRIReceivers()
{
if (this.sender==null)
{
return Collections.emptyList();
}
return this.sender.getRRIReceivers();
}
public virtual bool subComponentsHaveDifferentRRIReceivers()
{
if (this.sender==null)
{
// With no sender the answer is true, unlike the false and null defaults used everywhere else in
// this class.
return true;
}
return this.sender.subComponentsHaveDifferentRRIReceivers();
}
public virtual bool isApplicable(ISender sender)
{
if (this.receiver==null)
{
return false;
}
return this.receiver.isApplicable(sender);
}
public virtual IResult processRRI(ISender sender)
{
if (this.receiver==null)
{
return NO_PROCESSING;
}
return this.receiver.processRRI(sender);
}
public virtual bool isRRISender()
{
if (this.sender!=null&&this.sender.isRRISender())
{
return true;
}
return false;
}
public virtual string getName()
{
if (this.receiver==null)
{
return null;
}
return this.receiver.getName();
}
public virtual bool hasAlternativeName()
{
if (this.receiver==null)
{
return false;
}
return this.receiver.hasAlternativeName();
}
public virtual string getAlternativeName()
{
if (this.receiver==null)
{
return null;
}
return this.receiver.getAlternativeName();
}
public virtual string getText()
{
if (this.receiver==null)
{
return null;
}
return this.receiver.getText();
}
public virtual bool isGenericRRISender()
{
if (this.sender==null)
{
return false;
}
return this.sender.isGenericRRISender();
}
public virtual IResult processGenericRRI()
{
if (this.sender==null)
{
return NO_PROCESSING;
}
return this.sender.processGenericRRI();
}
static RRIWrapperHelper()
{
NO_PROCESSING=new de();
}
}
}
