/*
 * Holds the metadata of one item: its group, item class, parameter references, default and initial
 * parameter lists, data strings and icon paths. Parameter references are added by name and
 * resolved against the model's parameters. Once update has run, later additions and a second
 * update throw. The default and initial lists are stored as unmodifiable lists, and icon paths are
 * built on demand from the name and cached. ToString renders everything as an indented multi-line
 * dump.
 */
namespace dramevel.ip.bi.metadata.impl{using BIBaseRuntimeException=dramevel.ip.bi.@base.exception.BIBaseRuntimeException;
using IMetadataProvider=dramevel.ip.bi.web.metadata.definition.IMetadataProvider;
using ParameterFactory=dramevel.ip.bi.@base.parameter.ParameterFactory;
using IParameterList=dramevel.ip.bi.@base.parameter.IParameterList;
using System;
using OrderedUniqueStringStorage=dramevel.ip.bi.util.OrderedUniqueStringStorage;
using BiStringBuilder=dramevel.ip.bi.util.builder.bi.BiStringBuilder;
using BiStringBuilderFactory=dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
using UniqueStringStorage=dramevel.ip.bi.util.UniqueStringStorage;
using System2=java.lang.System2;
using StringBuilder=java.lang.StringBuilder;
using StringTokenizer=java.util.StringTokenizer;
using Iterator=java.util.Iterator;
using InputStream=java.io.InputStream;
/// <summary>
/// Maps each parameter name to the reference built for it in addParameterReference.
/// </summary>
public sealed class MdItem:MdName,IMdItem,IMdName{ readonly OrderedUniqueMdParameterReferenceStorage parameterReferences;
private bool finished;
private IMdGroup mdGroup;
private MdItemClass mdItemClass;
private IParameterList defaults;
private IParameterList initials;
private UniqueStringStorage datas;
private string mimeUriForIcon;
private string mimeUriForPreviewIcon;
private OrderedUniqueStringStorage dttTrans;
private OrderedUniqueStringStorage valTrans;

public IParameterList getDefaults(){return defaults;
}

public IParameterList getInitials(){return initials;
}

public IMdGroup getMdGroup(){return mdGroup;
}

public MdItem(IMetadataProvider mdProvider,IMdModel mdModel):base(mdProvider,mdModel){parameterReferences=new OrderedUniqueMdParameterReferenceStorage();
}

public MdItem(IMdModel mdModel):base((IMetadataProvider)null,mdModel){parameterReferences=new OrderedUniqueMdParameterReferenceStorage();
}

public void update(){if(finished){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException("Internal error.");
}
finished=true;
}

public void setMdGroup(IMdGroup mdGroup){this.mdGroup=mdGroup;
}

public void setItemClass(string itemClass){mdItemClass=MdItemClass.create(itemClass);
}

public MdItemClass getItemClass(){return mdItemClass;
}

public void addParameterReference(string parameterName,bool mandatory){if(finished){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException("Internal error.");
}
IMdParameter getMdParameter=getMdModel().getMdParameter(parameterName);
// The name must exist in the model; otherwise the exception carries message key MdItem_0001 and
// the name, and nothing is stored.
if(getMdParameter==null){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdItem).TypeHandle),"MdItem_0001",new object[]{parameterName});
}
// The reference gets the model, the resolved parameter and the mandatory flag before it is stored
// under the caller's name.
MdParameterReference mdParameterReference=new MdParameterReference(getMdModel());
mdParameterReference.setParameter(getMdParameter);
mdParameterReference.setMandatory(mandatory);
parameterReferences.addElement(parameterName,mdParameterReference);
}

public IMdParameterReference getParameterReference(string name){IMdParameterReference result=parameterReferences.getElement(name);
return result;
}

public string[] getParameterReferenceNames(){int size=parameterReferences.size();
string[] array=new string[size];
array=parameterReferences.toKeyArray(array);
return array;
}

public IMdParameterReference[] getParameterReferences(){IMdParameterReference[] array=parameterReferences.toArray();
return array;
}

public bool hasParameters(){return !parameterReferences.isEmpty();
}

/// <summary>
/// Null becomes the shared empty list, so getDefaults returns non-null after any call. An
/// unmodifiable list is stored as given; any other list goes through copy().setUnmodifiable().
/// </summary>
public void setMdItemDefaults(IParameterList parameterList){if(parameterList==null)defaults=ParameterFactory.EMPTY_PARAMETER_LIST;
else if(parameterList.isUnmodifiable())defaults=parameterList;
else defaults=parameterList.copy().setUnmodifiable();
}

/// <summary>
/// Same rules as setMdItemDefaults, applied to the initial values.
/// </summary>
public void setMdItemInitials(IParameterList parameterList){if(parameterList==null)initials=ParameterFactory.EMPTY_PARAMETER_LIST;
else if(parameterList.isUnmodifiable())initials=parameterList;
else initials=parameterList.copy().setUnmodifiable();
}

/// <summary>
/// Null is replaced by a new empty storage; getData and getDataTypes both read datas, so this must
/// be called before either of them.
/// </summary>
public void setDatas(UniqueStringStorage datas){if(datas==null)this.datas=new UniqueStringStorage();
else this.datas=datas;
}

public string getData(string dataType){string element=datas.getElement(dataType);
return element;
}

/// <summary>
/// The array is sized from the key collection, so it holds exactly the data type names.
/// </summary>
public string[] getDataTypes(){java.util.Collection collection=datas.keys();
string[] array=new string[collection.size()];
array=(string[])collection.toArray(array);
return array;
}

/// <summary>
/// Built once from the item name, so a name "X" gives a path ending in "/MDITEM/X/X_ICON.gif". A
/// null name returns null without caching, so a later call tries again.
/// </summary>
public string getMimeRepositoryPathForIcon(){if(mimeUriForIcon==null){string name=getName();
if(name==null)return null;
mimeUriForIcon=new StringBuilder("/sap/bw/mime/WADMD/V070/D/NN/MDITEM/").append(name).append("/").append(name).append("_ICON.gif").ToString();
}
return mimeUriForIcon;
}

/// <summary>
/// Same caching as the icon path, with the suffix "_ITEM_PREV.gif" instead of "_ICON.gif".
/// </summary>
public string getMimeRepositoryPathForPreviewIcon(){if(mimeUriForPreviewIcon==null){string name=getName();
if(name==null)return null;
mimeUriForPreviewIcon=new StringBuilder("/sap/bw/mime/WADMD/V070/D/NN/MDITEM/").append(name).append("/").append(name).append("_ITEM_PREV.gif").ToString();
}
return mimeUriForPreviewIcon;
}

/// <summary>
/// Every line ends with the platform line separator. Nested entries are indented four spaces under
/// their two-space section headers.
/// </summary>
public override string ToString(){string property=System2.getProperty("line.separator");
BiStringBuilder nextAvailable=BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MdItem).TypeHandle));
nextAvailable.append("[Item]").append(property);
nextAvailable.append(base.ToString()).append(property);
// A missing group or item class prints as "[null]" rather than failing.
string s=(mdGroup==null)?"[null]":mdGroup.getName();
nextAvailable.append("  [MdGroup] = \'").append(s).append("\'").append(property);
string itemClass=(mdItemClass==null)?"[null]":mdItemClass.ToString();
nextAvailable.append("  [Item Class] = \'").append(itemClass).append("\'").append(property);
nextAvailable.append("  [Parameters]");
if(parameterReferences!=null){if(parameterReferences.isEmpty())nextAvailable.append(" = [empty]");
else{Iterator iterator=parameterReferences.elements().iterator();
while(iterator.hasNext()){IMdParameterReference mdParameterReference=(IMdParameterReference)iterator.next();
string s3=mdParameterReference.ToString();
nextAvailable.append(property).append("    ").append(s3);
}
}
}
else nextAvailable.append(" = \'[null]\'");
nextAvailable.append(property);
nextAvailable.append("  [Defaults]");
IParameterList defaults=this.getDefaults();
// The list's own text is split on the line separator so each of its lines can be indented
// separately; blank lines are dropped because the tokenizer skips empty tokens.
if(defaults!=null&&!defaults.isEmpty()){StringTokenizer stringTokenizer=new StringTokenizer(defaults.ToString(),property);
while(stringTokenizer.hasMoreTokens()){string defaultsLine=stringTokenizer.nextToken();
nextAvailable.append(property).append("    ").append(defaultsLine);
}
}
else nextAvailable.append(" = [empty]");
nextAvailable.append(property);
nextAvailable.append("  [Intials]");
IParameterList initials=this.getInitials();
if(initials!=null&&!initials.isEmpty()){StringTokenizer stringTokenizer2=new StringTokenizer(initials.ToString(),property);
while(stringTokenizer2.hasMoreTokens()){string initialsLine=stringTokenizer2.nextToken();
nextAvailable.append(property).append("    ").append(initialsLine);
}
}
else nextAvailable.append(" = [empty]");
nextAvailable.append(property);
// These two sections always print as empty, whatever setMdItemVals and setMdItemDtts stored.
nextAvailable.append("  [Validation Transform (VAL)]");
nextAvailable.append(" =  [empty]");
nextAvailable.append(property);
nextAvailable.append("  [Deploy-Time-Transform (DTT)]");
nextAvailable.append(" =  [empty]");
nextAvailable.append(property);
return nextAvailable.resolveAndRelease();
}

public void setMdItemDtts(OrderedUniqueStringStorage dttTrans){this.dttTrans=dttTrans;
}

public void setMdItemVals(OrderedUniqueStringStorage valTrans){this.valTrans=valTrans;
}

/// <summary>
/// Hidden when there is no group or the group name contains "HIDDEN", matched case-sensitively; a
/// group named "HIDDEN_TOOLS" hides the item, and "hidden_tools" does not.
/// </summary>
public bool isVisible(){if(getMdGroup()==null)return false;
string name=getMdGroup().getName();
string str="HIDDEN";
if(name.Contains(str))return false;
return true;
}

/// <summary>
/// The versioning and per-model operations below always throw for this class.
/// </summary>
public void cleanUpVersions(int maxDeliveryVersion){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException("Not supported function.");
}

public bool isDelivered(int maxVersion){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException("Not supported function.");
}

public IMdItem getForModel(IMdModel mdModel){BIBaseRuntimeException.ne();
throw new BIBaseRuntimeException("Not supported function.");
}

/// <summary>
/// The image and custom-content accessors from here to the end all return null for this class.
/// </summary>
public byte[] getImageSmall(){return null;
}

public byte[] getImageLarge(){return null;
}

public IParameterList getCustomList(string extension){return null;
}

public string getCustomResource(string extension){return null;
}

public InputStream getCustomStream(string extension){return null;
}

public BiStringBuilder getCustomParameterAsBuilder(string extension,string parameterName){return null;
}
}
}
