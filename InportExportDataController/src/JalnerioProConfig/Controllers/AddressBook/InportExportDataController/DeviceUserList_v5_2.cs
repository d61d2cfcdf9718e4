namespace JalnerioProConfig.Controllers.AddressBook.InportExportDataController {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DeviceUserList_v5_2
    {
        
        private UserValue[] userValueField;
        
        [System.Xml.Serialization.XmlElementAttribute("UserValue")]
        public UserValue[] UserValue {
            get
            {
                return this.userValueField;
            }
            set {
                this.userValueField = value;
            }
        }
    }
}
