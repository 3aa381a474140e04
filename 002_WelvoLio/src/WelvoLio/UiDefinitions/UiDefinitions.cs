namespace WelvoLio.UiDefinitions
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("toggle", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Toggle : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("secondarylabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Secondarylabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigation {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigationparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigationparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("statusandbutton", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Statusandbutton : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Status {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttonlabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttonlabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttonaction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttonaction {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigation {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("actionparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Actionparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigationparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigationparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("statusicon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Statusicon {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("toggleslider", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Toggleslider : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("secondarylabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Secondarylabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("togglevalue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Togglevalue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("slidervalue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Slidervalue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("raiselowerwithtext", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Raiselowerwithtext : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("valueformat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Valueformat {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("radialgauge", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Radialgauge : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("radialvalue", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Radialvalue {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line1label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line1Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line2label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line2Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line3label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line3Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("gaugefillcolor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string GaugeFillColor {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("button")]
    public class Button : baseButton {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("icon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Icon {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("action", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Action {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigation {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("actionparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Actionparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigationparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigationparameters {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("selectorbutton", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Selectorbutton : baseButton {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("listbutton", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Listbutton : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("source", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Source {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("itemlabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Itemlabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("action", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Action {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigation {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("actionparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Actionparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("navigationparameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Navigationparameters {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("dpad", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Dpad : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttondpadup", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttondpadup {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttondpaddown", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttondpaddown {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttondpadleft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttondpadleft {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttondpadright", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttondpadright {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttondpadcenter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttondpadcenter {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("keypad", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Keypad : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("buttonpressaction", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Buttonpressaction {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("functionbutton1enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Functionbutton1Enabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("functionbutton2enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Functionbutton2Enabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("functionbutton1label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Functionbutton1Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("functionbutton2label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Functionbutton2Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("thermostat", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Thermostat : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("toplefticon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Toplefticon {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("setpointheat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Setpointheat {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("setpointcool", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Setpointcool {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("setpointauto", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Setpointauto {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("heatmodeenabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Heatmodeenabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("coolmodeenabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Coolmodeenabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("automodeenabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Automodeenabled {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("modeicon", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Modeicon {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("currenttemperature", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Currenttemperature {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("currenttemperaturelabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Currenttemperaturelabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("temperatureunits", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Temperatureunits {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("textentry", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Textentry : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("errortext", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Errortext {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("obscureinput", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Obscureinput {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numericinputonly", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Numericinputonly {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("textdisplay", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Textdisplay : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Title {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line1label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line1Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line2label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line2Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("line3label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Line3Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enable {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("checkbox", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Checkbox : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Id {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Label {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("secondarylabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Secondarylabel {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("value", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Value {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("enabled", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Enabled {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("buttongroup", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Buttongroup : baseControl {
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ObjectModel.Collection<baseButton> _elements;
        
        public Buttongroup() {
            this._elements = new System.Collections.ObjectModel.Collection<baseButton>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Button))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Selectorbutton))]
        public System.Collections.ObjectModel.Collection<baseButton> Elements {
            get {
                return this._elements;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [System.Xml.Serialization.XmlTypeAttribute("controlgroup", Namespace="")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Controlgroup : baseElement {
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ObjectModel.Collection<baseControl> _elements;
        
        public Controlgroup() {
            this._elements = new System.Collections.ObjectModel.Collection<baseControl>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Subheader))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Button))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Toggle))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Segmentedslider))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Listbutton))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Dpad))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Keypad))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Thermostat))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Toggleslider))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Raiselowerwithtext))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Selectorbutton))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Radialgauge))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Textentry))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Textdisplay))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Buttongroup))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Checkbox))]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Statusandbutton))]
        public System.Collections.ObjectModel.Collection<baseControl> Elements {
            get {
                return this._elements;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("visible", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string Visible {
            get;
            set;
        }
    }
}
