/// <remarks/>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AOLauncher")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
public enum DataSourceType {

    /// <remarks/>
    INFO_PROVIDER,

    /// <remarks/>
    QUERY,

    /// <remarks/>
    QUERY_VIEW,
}
