/*
 * Converts an XML document with a BICS_VIEW root into its INA form. The text is parsed into a DOM
 * modifier, which acts as a cursor that the helpers move down with firstChild and goToNode and
 * back up with rollBack. First the INFO_PROVIDER name is read. A selector for that provider is
 * then built to check that each VARIABLE name exists; missing ones are only logged. After
 * restarting the cursor, every fully qualified HIERARCHY name is cut down to its last bracketed
 * part. The edited DOM is serialized, the temporary selector is destroyed, and the result is
 * returned. Every step is logged at debug level.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using dramevel.ip.bi.bics.service.connection.ina.logging;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bics.service.baemigration{
[Implements(new string[] {"dramevel.ip.bi.bics.service.baemigration.IBAEMigrationService"})]
public class BAEMigrationService : INASystemService, IBAEMigrationService, ISystemService, IServiceBase, IService, ISessionBoundObject
{
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[]
		{
			98,
			130,
			127,
			17,
			102,
			140
		})]
private IDomModifier getDomModifier(string @string, string internalFormat)
{
byte[] array;
try
{
// UTF-8 is asked for by name. If the runtime rejects that encoding, the platform default encoding
// is used instead.
array = java.lang.String.instancehelper_getBytes(@string, "UTF-8");
}
catch (java.io.UnsupportedEncodingException)
{
array = java.lang.String.instancehelper_getBytes(@string);
}
return DomReaderWriterFactory.createDomModifier(new java.io.ByteArrayInputStream(array), true, true, internalFormat);
}
[LineNumberTable(new byte[]
		{
			86,
			107,
			134,
			103,
			108,
			129,
			136
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
private void goToNode(string xmlString, IDomModifier domModifier)
{
// When the current node has children, the cursor moves to the first child and then walks its
// siblings. It stops on the first node named xmlString, or on the last sibling if none matches.
if (domModifier.hasChildren())
{
domModifier.firstChild();
string name;
do
{
name = domModifier.getName();
}
while (!java.lang.String.instancehelper_equals(xmlString, name) && domModifier.next());
}
}
[LineNumberTable(new byte[] {159, 185, 102, 103})]
[MethodImpl(MethodImplOptions.NoInlining)]
private void rollBack(IDomModifier domModifier)
{
// Callers use this to move one level back up after descending with firstChild or goToNode, so each
// descent needs a matching call.
domModifier.childrenCompleted();
domModifier.childrenCompleted(false);
}
[LineNumberTable(new byte[]
		{
			20,
			98,
			108,
			107,
			102,
			104,
			135,
			149,
			140,
			108,
			143,
			104,
			107,
			255,
			25,
			69,
			150
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
private ISelector adjustVariables(IDomModifier domModifier, string infoProvider)
{
ISelector result = null;
this.goToNode("VARIABLES", domModifier);
if (domModifier.hasChildren())
{
domModifier.firstChild();
// The selector is built only when VARIABLES has children, so a document without variables returns
// null and nothing is destroyed later.
result = this.getSelector(infoProvider);
IVariableProcessor variableProcessor = result.getVariableProcessor();
do
{
bool isVariable = java.lang.String.instancehelper_equals("VARIABLE", domModifier.getName());
if (isVariable)
{
string variableName = domModifier.getAttributeString("name");
bool hasPrefix = infoProvider != null && java.lang.String.instancehelper_startsWith(variableName, infoProvider);
if (hasPrefix)
{
// A name that carries the provider prefix loses the prefix plus one separator character, for
// example provider IP1 with name IP1/VAR gives VAR.
variableName = java.lang.String.instancehelper_substring(variableName, java.lang.String.instancehelper_length(infoProvider) + 1);
}
java.util.List variablesByTechnicalName = variableProcessor.getVariablesByTechnicalName(variableName);
bool notFound = variablesByTechnicalName.isEmpty();
if (notFound)
{
// Unknown variables leave the DOM unchanged and are only reported in the debug log.
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
						{
							new java.lang.StringBuilder("variable ").append(variableName).append(" not found").ToString()
						});
}
}
}
while (domModifier.hasMoreElements() && domModifier.next());
}
return result;
}
[LineNumberTable(new byte[]
		{
			48,
			108,
			107,
			134,
			117,
			107,
			102,
			130,
			117,
			236,
			69,
			118,
			127,
			15,
			127,
			0,
			172,
			103,
			162,
			209,
			150,
			135,
			135
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
private void adjustHierarchies(IDomModifier domModifier)
{
this.goToNode("CHARACTERISTICS", domModifier);
if (domModifier.hasChildren())
{
domModifier.firstChild();
do
{
bool isCharacteristic = java.lang.String.instancehelper_equals("CHARACTERISTIC", domModifier.getName());
if (isCharacteristic)
{
// Only the first HIERARCHY child of each characteristic is looked at. Once it is handled, rollBack
// leaves the characteristic's level and the search stops.
bool hasChildren = domModifier.hasChildren();
if (hasChildren)
{
domModifier.firstChild();
bool searching = true;
do
{
bool isHierarchy = java.lang.String.instancehelper_equals("HIERARCHY", domModifier.getName());
if (isHierarchy)
{
string hierarchyName = domModifier.getAttributeString("name");
bool isQualified = hierarchyName != null && java.lang.String.instancehelper_matches(hierarchyName, "\\[.*]\\.\\[.*\\]");
if (isQualified)
{
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
									{
										new java.lang.StringBuilder("migrate hierarchy ").append(hierarchyName).ToString()
									});
// For a name such as [A].[B], the start is lastIndexOf("[")+1 = 5 and the end is lastIndexOf("]")
// = 6, so the new name is B.
hierarchyName = java.lang.String.instancehelper_substring(hierarchyName, java.lang.String.instancehelper_lastIndexOf(hierarchyName, "[") + 1, java.lang.String.instancehelper_lastIndexOf(hierarchyName, "]"));
domModifier.addNodeAttribute("name", hierarchyName);
}
rollBack(domModifier);
searching = false;
}
}
while (searching && domModifier.next());
// If the children were walked without finding a HIERARCHY, this climbs back out of the
// characteristic's level.
if (searching)
{
rollBack(domModifier);
}
}
}
}
while (domModifier.hasMoreElements() && domModifier.next());
// This leaves the level of the CHARACTERISTIC nodes. The call after the block undoes the descent
// made by goToNode.
rollBack(domModifier);
}
rollBack(domModifier);
}
[LineNumberTable(new byte[]
		{
			108,
			98,
			118,
			102,
			146,
			118
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
private ISelector getSelector(string infoProvider)
{
ISelectorServiceDescriptionGeneric selectorServiceDescriptionGeneric = (ISelectorServiceDescriptionGeneric)IQueryView.SERVICE_TYPE_QUERY_VIEW.createServiceDescription(this.getSessionAnchor());
bool hasProvider = infoProvider != null;
if (hasProvider)
{
// The provider is set only when it is known, so a null name leaves the query view without an
// INFO_PROVIDER property.
selectorServiceDescriptionGeneric.getPropertiesExt().put("INFO_PROVIDER", infoProvider);
}
selectorServiceDescriptionGeneric.setSystemAlias(((IBAEMigrationServiceDescription)this.getServiceDescription()).getSystemAlias());
// The selector is created with this service as its parent. convertToINAXML destroys it once
// serialization is done.
return (ISelector)selectorServiceDescriptionGeneric.createService(getApplication(), this);
}
[LineNumberTable(25)]
[MethodImpl(MethodImplOptions.NoInlining)]
public BAEMigrationService()
{
}
public override bool isApplicable()
{
return true;
}
public override void initialization()
{
}
public override bool isShareable()
{
return true;
}
[LineNumberTable(new byte[]
		{
			159,
			191,
			126,
			127,
			15,
			109,
			108,
			108,
			127,
			15,
			103,
			105,
			102,
			103,
			103,
			102,
			134,
			127,
			15,
			126
		})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual string convertToINAXML(string xml)
{
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
		{
			"Start BAE-INA migration"
		});
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
		{
			new java.lang.StringBuilder("BAE XML:").append(xml).ToString()
		});
IDomModifier domModifier = this.getDomModifier(xml, "BICS_VIEW");
this.goToNode("INFO_PROVIDER", domModifier);
string attributeString = domModifier.getAttributeString("name");
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
		{
			new java.lang.StringBuilder("InfoProvider:").append(attributeString).ToString()
		});
// This returns to the top level so that adjustVariables can find VARIABLES with its own goToNode.
this.rollBack(domModifier);
ISelector selector = this.adjustVariables(domModifier, attributeString);
// adjustVariables does not climb back up, so the cursor is reset here before the hierarchy pass.
domModifier.restart();
this.adjustHierarchies(domModifier);
// The document is serialized before the selector is destroyed. The variable pass only reads
// through the selector, so the output depends only on the DOM edits.
string inaXml = domModifier.ToString();
bool hasSelector = selector != null;
if (hasSelector)
{
selector.destroy();
}
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
		{
			new java.lang.StringBuilder("INA XML:").append(inaXml).ToString()
		});
INALogger.debug(getApplication(), "EMPTY_MESSAGE", new string[]
		{
			"End of BAE-INA migration"
		});
return inaXml;
}
[HideFromJava]
IApplication IService.getApplication()
{ return base.getApplication(); }
}
}
