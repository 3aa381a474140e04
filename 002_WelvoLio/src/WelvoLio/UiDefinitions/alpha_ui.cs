using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Xml.XPath;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace WelvoLio.UiDefinitions
{
[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
[System.Xml.Serialization.XmlTypeAttribute("version", Namespace="")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Version {
    
    private string verField;
    
    [System.Xml.Serialization.XmlAttributeAttribute("ver", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Ver {
        get {
            return this.verField;
        }
        set {
            this.verField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
[System.Xml.Serialization.XmlTypeAttribute("tile", Namespace="")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Tile {
    
    private string iconField;
    
    private string secondaryiconField;
    
    private string alticontextField;
    
    private string statusField;
    
    private string actionField;
    
    private string showinhomepageField;
    
    private string showinroompageField;
    
    private string navigationField;
    
    [System.Xml.Serialization.XmlAttributeAttribute("icon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Icon {
        get {
            return this.iconField;
        }
        set {
            this.iconField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("secondaryicon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Secondaryicon {
        get {
            return this.secondaryiconField;
        }
        set {
            this.secondaryiconField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("alticontext", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Alticontext {
        get {
            return this.alticontextField;
        }
        set {
            this.alticontextField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("action", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Action {
        get {
            return this.actionField;
        }
        set {
            this.actionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("showinhomepage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Showinhomepage {
        get {
            return this.showinhomepageField;
        }
        set {
            this.showinhomepageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("showinroompage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Showinroompage {
        get {
            return this.showinroompageField;
        }
        set {
            this.showinroompageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("navigation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Navigation {
        get {
            return this.navigationField;
        }
        set {
            this.navigationField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("subheader")]
public class Subheader : baseControl {
    
    private string idField;
    
    private string labelField;

    private string visibleField;

    [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Label {
        get {
            return this.labelField;
        }
        set {
            this.labelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Visible
    {
        get
        {
            return this.visibleField;
        }
        set
        {
            this.visibleField = value;
        }
    }
}

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("segmentedslider")]
public class Segmentedslider: baseControl {
    
    private string idField;
    
    private string labelField;
    
    private string valueField;
    
    private string visibleField;
    
    private string enabledField;
    
    [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Label {
        get {
            return this.labelField;
        }
        set {
            this.labelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Visible {
        get {
            return this.visibleField;
        }
        set {
            this.visibleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
    public string Enabled {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
        }
    }
}
}
