using System.Xml.Serialization;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/usergroup")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UserGroup : InfoObject {
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public UserGroupAlias[] Aliases;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalPublicationIDs", IsNullable=false)]
    public string[] PrincipalPublications;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile", IsNullable=false)]
    public ProfileValue[] ProfileValues;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("UsergroupFolder", IsNullable=false)]
    public string[] UserGroupFolder;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("SubGroupIDs", IsNullable=false)]
    public string[] SubGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("UserIDs", IsNullable=false)]
    public string[] Users;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("ParentGroupIDs", IsNullable=false)]
    public string[] ParentGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("EntSubGroupIDs", IsNullable=false)]
    public string[] EntSubGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("EntUserIDs", IsNullable=false)]
    public string[] EntUsers;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("EntParentGroupIDs", IsNullable=false)]
    public string[] EntParentGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalProfileIDs", IsNullable=false)]
    public string[] PrincipalProfiles;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public SchedulingServerGroup[] SchedulingServerGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public SchedulingWebiServerGroup[] SchedulingWebiServerGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public SchedulingCRServerGroup[] SchedulingCRServerGroups;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public SchedulingCRCacheServerGroup[] SchedulingCRCacheServerGroups;
    
    public int LocalizedNameStringId;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LocalizedNameStringIdSpecified;
    
    public int LocalizedDescriptionStringId;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LocalizedDescriptionStringIdSpecified;
    
    public string E65Cuid;
    
    public string Path;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public AlertSubscription[] AlertSubscriptions;
    
    public CustomProperties CustomProperties;
}
}
