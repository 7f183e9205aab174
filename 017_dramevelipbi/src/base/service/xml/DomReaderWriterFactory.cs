/*
 * Builds XML DOM readers, modifiers and writers through the object factory service rather than
 * constructing them directly. Each building method asks the matching interface's object type for a
 * service description, fills in the root tag name, the input as text or stream and, where given,
 * the restart and removal flags, then hands the description to the ObjectFactoryService singleton
 * and casts the result to the requested interface. Short overloads either forward to a longer one
 * or repeat these steps with fewer settings, so a configuration change must be made in every
 * overload that builds that kind of object. Only the two overloads taking an ISessionAnchor pass a
 * real anchor; all others pass null.
 */
using System;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;

using java.io;



namespace dramevel.ip.bi.@base.service.xml{
    
    
    /// <summary>
    /// Holds no state and every member except the empty constructor is static, so the class serves
    /// only as a set of entry points.
    /// </summary>
    public class DomReaderWriterFactory : java.lang.Object {
/// <summary>
/// Builds a reader over XML text without a session anchor; every setting has to be placed on the
/// description before instantiateObject, because the description is the only configuration the
/// factory receives.
/// </summary>
public static IDomReader createDomReader(string xmlString, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(xmlString);
    iDomReaderObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomReaderObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomReaderObjectDescription);
}

/// <summary>
/// Forwards to the session-aware stream overload with a null anchor, so both share one
/// configuration path.
/// </summary>
public static IDomReader createDomReader(InputStream inputStream, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    return DomReaderWriterFactory.createDomReader((ISessionAnchor)null, inputStream, supportsRestart, supportsRemoval, rootTagName);
}

/// <summary>
/// Same steps as the text-input modifier at the end of the class, but the input is a byte stream;
/// unlike the reader overloads, the description is requested with an explicit null anchor.
/// </summary>
public static IDomModifier createDomModifier(ByteArrayInputStream inputStream, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomModifierObjectDescription iDomModifierObjectDescription = (IDomModifierObjectDescription)IDomModifier.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription((ISessionAnchor)null);
    iDomModifierObjectDescription.addRootTagName(rootTagName);
    iDomModifierObjectDescription.setInput(inputStream);
    iDomModifierObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomModifierObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomModifier)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomModifierObjectDescription);
}

/// <summary>
/// Writers need only a root tag name, set with setRootTagName rather than the addRootTagName used
/// for readers and modifiers; no input or flags are involved.
/// </summary>
public static IDomWriter createDomWriter(string rootTagName)
{
    IDomWriterObjectDescription iDomWriterObjectDescription = (IDomWriterObjectDescription)IDomWriter.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomWriterObjectDescription.setRootTagName(rootTagName);
    return (IDomWriter)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomWriterObjectDescription);
}

/// <summary>
/// The same anchor is used both to create the description and to instantiate the object, keeping
/// the two calls consistent.
/// </summary>
public static IDomReader createDomReader(ISessionAnchor sessionAnchor, InputStream inputStream, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription(sessionAnchor);
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(inputStream);
    iDomReaderObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomReaderObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, (IObjectDescription)iDomReaderObjectDescription);
}

public DomReaderWriterFactory()
{
}

/// <summary>
/// Configures and creates the writer exactly as createDomWriter(string) does.
/// </summary>
[Obsolete]
public static IDomWriter createDomWriter(IObjectFactory objectFactory, string rootTagName)
{
    IDomWriterObjectDescription iDomWriterObjectDescription = (IDomWriterObjectDescription)IDomWriter.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomWriterObjectDescription.setRootTagName(rootTagName);
    return (IDomWriter)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomWriterObjectDescription);
}

/// <summary>
/// Sets neither flag, so restart and removal stay at whatever the description defaults to.
/// </summary>
[Obsolete]
public static IDomReader createDomReader(IObjectFactory objectFactory, InputStream inputStream, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(inputStream);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomReaderObjectDescription);
}

[Obsolete]
public static IDomReader createDomReader(IObjectFactory objectFactory, string utf8Xml, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(utf8Xml);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomReaderObjectDescription);
}

/// <summary>
/// Built like the obsolete stream overload above and likewise sets neither flag.
/// </summary>
public static IDomReader createDomReader(InputStream inputStream, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(inputStream);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomReaderObjectDescription);
}

[Obsolete]
public static IDomReader createDomReader(IObjectFactory objectFactory, InputStream inputStream, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(inputStream);
    iDomReaderObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomReaderObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomReaderObjectDescription);
}

/// <summary>
/// Passes restart and removal as false explicitly instead of leaving them to the description's
/// defaults.
/// </summary>
public static IDomReader createDomReader(string xmlString, string rootTag)
{
    return DomReaderWriterFactory.createDomReader(xmlString, false, false, rootTag);
}

/// <summary>
/// Text counterpart of the session-aware stream overload, passing the anchor to both the
/// description and the factory.
/// </summary>
public static IDomReader createDomReader(ISessionAnchor sessionAnchor, string xmlString, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomReaderObjectDescription iDomReaderObjectDescription = (IDomReaderObjectDescription)IDomReader.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription(sessionAnchor);
    iDomReaderObjectDescription.addRootTagName(rootTagName);
    iDomReaderObjectDescription.setInput(xmlString);
    iDomReaderObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomReaderObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomReader)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, (IObjectDescription)iDomReaderObjectDescription);
}

[Obsolete]
public static IDomReader createDomReader(IObjectFactory objectFactory, string xmlString, bool supportsRestart, bool supportsRemoval, string rootTag)
{
    return DomReaderWriterFactory.createDomReader(xmlString, supportsRestart, supportsRemoval, rootTag);
}

/// <summary>
/// Builds a modifier over XML text with no session anchor, following the reader steps but casting
/// to IDomModifier.
/// </summary>
public static IDomModifier createDomModifier(string xmlString, bool supportsRestart, bool supportsRemoval, string rootTagName)
{
    IDomModifierObjectDescription iDomModifierObjectDescription = (IDomModifierObjectDescription)IDomModifier.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription((ISessionAnchor)null);
    iDomModifierObjectDescription.addRootTagName(rootTagName);
    iDomModifierObjectDescription.setInput(xmlString);
    iDomModifierObjectDescription.setSupportsRemoval(supportsRemoval);
    iDomModifierObjectDescription.setSupportsRestart(supportsRestart);
    return (IDomModifier)ObjectFactoryService.getInstance().instantiateObject((ISessionAnchor)null, (IObjectDescription)iDomModifierObjectDescription);
}
}
}
