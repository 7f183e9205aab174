/// <remarks/>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AOLauncher", IncludeInSchema=false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
public enum ItemsChoiceType {

    /// <remarks/>
    ApplicationServer,

    /// <remarks/>
    MessageServer,

    /// <remarks/>
    SystemNo,
}
