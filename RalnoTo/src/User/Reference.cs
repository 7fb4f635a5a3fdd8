namespace RalnoTo.User {
    using System.Runtime.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public class OperationResult : object, IExtensibleDataObject, INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private int IDField;
        
        [OptionalFieldAttribute()]
        private int IndexInBatchField;
        
        [OptionalFieldAttribute()]
        private string MessageField;
        
        [OptionalFieldAttribute()]
        private System.Guid ObjectChildIDField;
        
        [OptionalFieldAttribute()]
        private System.Guid ObjectIDField;
        
        [OptionalFieldAttribute()]
        private string ReferenceField;
        
        [OptionalFieldAttribute()]
        private bool SuccessField;
        
        
        [BrowsableAttribute(false)]
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int IndexInBatch {
            get {
                return this.IndexInBatchField;
            }
            set {
                if ((this.IndexInBatchField.Equals(value) != true)) {
                    this.IndexInBatchField = value;
                    this.RaisePropertyChanged("IndexInBatch");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ObjectChildID {
            get {
                return this.ObjectChildIDField;
            }
            set {
                if ((this.ObjectChildIDField.Equals(value) != true)) {
                    this.ObjectChildIDField = value;
                    this.RaisePropertyChanged("ObjectChildID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ObjectID {
            get {
                return this.ObjectIDField;
            }
            set {
                if ((this.ObjectIDField.Equals(value) != true)) {
                    this.ObjectIDField = value;
                    this.RaisePropertyChanged("ObjectID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
             
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace RalnoTo.User {
    using System.Runtime.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="InfoBase", Namespace="http://api.caltefen.com/2009/03")]
    [KnownTypeAttribute(typeof(UserItem))]
    public class InfoBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimeStampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RalnoTo.User.Url[] UrlsField;
        
        [BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                if ((this.TimeStampField.Equals(value) != true)) {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalnoTo.User.Url[] Urls {
            get {
                return this.UrlsField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlsField, value) != true)) {
                    this.UrlsField = value;
                    this.RaisePropertyChanged("Urls");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
