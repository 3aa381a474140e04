using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WelvoLio.UiDefinitions
{



    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [XmlTypeAttribute("controls", Namespace = "")]
    [DesignerCategoryAttribute("code")]
    public class Controls
    {

        [XmlIgnoreAttribute()]
        public Collection<baseElement> _elements;

        public Controls()
        {
            _elements = new Collection<baseElement>();
        }

        [XmlElementAttribute(typeof(Subheader))]
        [XmlElementAttribute(typeof(Button))]
        [XmlElementAttribute(typeof(Toggle))]
        [XmlElementAttribute(typeof(Segmentedslider))]
        [XmlElementAttribute(typeof(Listbutton))]
        [XmlElementAttribute(typeof(Dpad))]
        [XmlElementAttribute(typeof(Keypad))]
        [XmlElementAttribute(typeof(Thermostat))]
        [XmlElementAttribute(typeof(Toggleslider))]
        [XmlElementAttribute(typeof(Raiselowerwithtext))]
        [XmlElementAttribute(typeof(Selectorbutton))]
        [XmlElementAttribute(typeof(Radialgauge))]
        [XmlElementAttribute(typeof(Textentry))]
        [XmlElementAttribute(typeof(Textdisplay))]
        [XmlElementAttribute(typeof(Buttongroup))]
        [XmlElementAttribute(typeof(Controlgroup))]
        [XmlElementAttribute(typeof(Checkbox))]
        [XmlElementAttribute(typeof(Statusandbutton))]
        public Collection<baseElement> Elements
        {
            get
            {
                return this._elements;
            }
        }
    }

    public abstract class baseElement
    {
        protected baseElement()
        {
        }
    }

    public abstract class baseButton : baseControl
    {
        protected baseButton()
        {
        }
    }

    public abstract class baseControl : baseElement
    {
        protected baseControl()
        {
        }
    }


    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [XmlTypeAttribute("layout", Namespace = "")]
    [DesignerCategoryAttribute("code")]
    public class Layout
    {

        [XmlElementAttribute("controls", Form = XmlSchemaForm.Unqualified)]
        public Controls Controls { get; set; }

        [XmlAttributeAttribute("id", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Id { get; set; }

        [XmlAttributeAttribute("title", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Title { get; set; }

        [XmlAttributeAttribute("subtitle", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Subtitle { get; set; }

        [XmlAttributeAttribute("inputparameters", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Inputparameters { get; set; }

        [XmlAttributeAttribute("isdefaultlayout", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Isdefaultlayout { get; set; }
    }


    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [XmlTypeAttribute("layouts", Namespace = "")]
    [DesignerCategoryAttribute("code")]
    public class Layouts
    {

        [XmlIgnoreAttribute()]
        private Collection<Layout> _layout;

        [XmlElementAttribute("layout", Form = XmlSchemaForm.Unqualified)]
        public Collection<Layout> Layout
        {
            get
            {
                return this._layout;
            }
        }


        public Layouts()
        {
            _layout = new Collection<Layout>();
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.97.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("confirmation", Namespace = "")]
    public class Confirmation
    {

        [XmlAttributeAttribute("id", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Id { get; set; }

        [XmlAttributeAttribute("messagelabel", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Messagelabel { get; set; }

        [XmlAttributeAttribute("cancelbuttonlabel", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Cancelbuttonlabel { get; set; }

        [XmlAttributeAttribute("proceedbuttonlabel", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Proceedbuttonlabel { get; set; }

        [XmlAttributeAttribute("proceedaction", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Proceedaction { get; set; }

        [XmlAttributeAttribute("navigation", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Navigation { get; set; }

        [XmlAttributeAttribute("inputparameters", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Inputparameters { get; set; }

        [XmlAttributeAttribute("actionparameters", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Actionparameters { get; set; }

        [XmlAttributeAttribute("navigationparameters", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Navigationparameters { get; set; }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.97.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("actionselector", Namespace = "")]
    public class Actionselector
    {

        [XmlIgnoreAttribute()]
        private Collection<Button> _button;

        [XmlElementAttribute("Button", Form = XmlSchemaForm.Unqualified)]
        public Collection<Button> Button
        {
            get
            {
                return this._button;
            }
        }

        [XmlAttributeAttribute("id", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Id { get; set; }

        [XmlAttributeAttribute("title", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Title { get; set; }

        [XmlAttributeAttribute("inputparameters", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        public string Inputparameters { get; set; }

        public Actionselector()
        {
            _button = new Collection<Button>();
        }
    }

    [GeneratedCode("XmlSchemaClassGenerator", "2.0.97.0")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("alerts", Namespace = "")]
    public class Alerts
    {


        [XmlIgnoreAttribute()]
        private Collection<Confirmation> _confirmation;

        [XmlIgnoreAttribute()]
        private Collection<Actionselector> _actionselector;

        [XmlElementAttribute("confirmation", Form = XmlSchemaForm.Unqualified)]
        public Collection<Confirmation> Confirmation
        {
            get
            {
                return this._confirmation;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ConfirmationSpecified
        {
            get
            {
                return this.Confirmation.Count != 0;
            }
        }

        public Alerts()
        {
            _confirmation = new Collection<Confirmation>();
            _actionselector = new Collection<Actionselector>();
        }

        [XmlElementAttribute("actionselector", Form = XmlSchemaForm.Unqualified)]
        public Collection<Actionselector> Actionselector
        {
            get
            {
                return this._actionselector;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ActionselectorSpecified
        {
            get
            {
                return this.Actionselector.Count != 0;
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.97.0")]
    [XmlTypeAttribute("uidefinition", Namespace = "http://www.w3.org/2001/XMLSchema-instance", AnonymousType = true)]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute("uidefinition", Namespace = "")]
    public class Uidefinition
    {

        [XmlIgnoreAttribute()]
        private Collection<Layout> _layouts;

        [XmlElementAttribute("version", Form = XmlSchemaForm.Unqualified)]
        public Version Version { get; set; }

        [XmlElementAttribute("tile", Form = XmlSchemaForm.Unqualified)]
        public Tile Tile { get; set; }

        [XmlArrayAttribute("layouts", Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("layout", Form = XmlSchemaForm.Unqualified)]
        public Collection<Layout> Layouts
        {
            get
            {
                return this._layouts;
            }
        }

        public Uidefinition()
        {
            _layouts = new Collection<Layout> { };
        }

        [XmlElementAttribute("alerts", Form = XmlSchemaForm.Unqualified)]
        public Alerts Alerts { get; set; }
    }

    public class StringWriterUtf8 : System.IO.StringWriter
    {
        public override System.Text.Encoding Encoding
        {
            get
            {
                return System.Text.Encoding.UTF8;
            }
        }
    }
}
