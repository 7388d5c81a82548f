using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Retete.Models {
    
    [EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="RetetaProdus")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RetetaProdus : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IDReteta {
            get {
                return _IDReteta;
            }
            set {
                ReportPropertyChanging("IDReteta");
                _IDReteta = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDReteta");
            }
        }
        private int _IDReteta;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Cantitate {
            get {
                return _Cantitate;
            }
            set {
                ReportPropertyChanging("Cantitate");
                _Cantitate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cantitate");
            }
        }
        private decimal _Cantitate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IDProdus {
            get {
                return _IDProdus;
            }
            set {
                ReportPropertyChanging("IDProdus");
                _IDProdus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDProdus");
            }
        }
        private int _IDProdus;
        #endregion
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReteteProduse_Retete", "Reteta")]
        public Reteta Reteta {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Reteta> RetetaReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReteteProduse_Produse", "Produs")]
        public Produs Produs {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Produs> ProdusReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs", value);
                }
            }
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new RetetaProdus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDReteta">Initial value of the IDReteta property.</param>
        /// <param name="cantitate">Initial value of the Cantitate property.</param>
        /// <param name="iDProdus">Initial value of the IDProdus property.</param>
        public static RetetaProdus CreateRetetaProdus(int id, int iDReteta, decimal cantitate, int iDProdus) {
            RetetaProdus retetaProdus = new RetetaProdus();
            retetaProdus.ID = id;
            retetaProdus.IDReteta = iDReteta;
            retetaProdus.Cantitate = cantitate;
            retetaProdus.IDProdus = iDProdus;
            return retetaProdus;
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Vanzare")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Vanzare : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientNume {
            get {
                return _ClientNume;
            }
            set {
                ReportPropertyChanging("ClientNume");
                _ClientNume = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientNume");
            }
        }
        private string _ClientNume;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientCodFiscal {
            get {
                return _ClientCodFiscal;
            }
            set {
                ReportPropertyChanging("ClientCodFiscal");
                _ClientCodFiscal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCodFiscal");
            }
        }
        private string _ClientCodFiscal;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientCodRegistruComert {
            get {
                return _ClientCodRegistruComert;
            }
            set {
                ReportPropertyChanging("ClientCodRegistruComert");
                _ClientCodRegistruComert = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCodRegistruComert");
            }
        }
        private string _ClientCodRegistruComert;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientAdresa {
            get {
                return _ClientAdresa;
            }
            set {
                ReportPropertyChanging("ClientAdresa");
                _ClientAdresa = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientAdresa");
            }
        }
        private string _ClientAdresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientJudet {
            get {
                return _ClientJudet;
            }
            set {
                ReportPropertyChanging("ClientJudet");
                _ClientJudet = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientJudet");
            }
        }
        private string _ClientJudet;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientCont {
            get {
                return _ClientCont;
            }
            set {
                ReportPropertyChanging("ClientCont");
                _ClientCont = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCont");
            }
        }
        private string _ClientCont;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ClientBanca {
            get {
                return _ClientBanca;
            }
            set {
                ReportPropertyChanging("ClientBanca");
                _ClientBanca = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientBanca");
            }
        }
        private string _ClientBanca;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Data {
            get {
                return _Data;
            }
            set {
                ReportPropertyChanging("Data");
                _Data = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Data");
            }
        }
        private Nullable<global::System.DateTime> _Data;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Tip {
            get {
                return _Tip;
            }
            set {
                ReportPropertyChanging("Tip");
                _Tip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tip");
            }
        }
        private string _Tip;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> FacturaNumar {
            get {
                return _FacturaNumar;
            }
            set {
                ReportPropertyChanging("FacturaNumar");
                _FacturaNumar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FacturaNumar");
            }
        }
        private Nullable<int> _FacturaNumar;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FacturaSerie {
            get {
                return _FacturaSerie;
            }
            set {
                ReportPropertyChanging("FacturaSerie");
                _FacturaSerie = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FacturaSerie");
            }
        }
        private string _FacturaSerie;
        #endregion
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Vanzari", "VanzariElemente")]
        public EntityCollection<ElementVanzare> ElementeVanzare {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "VanzariElemente");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "VanzariElemente", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariBonuri_Vanzari", "VanzariBonuri")]
        public EntityCollection<VanzareBon> Bonuri {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VanzareBon>("ReteteModel.FK_VanzariBonuri_Vanzari", "VanzariBonuri");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VanzareBon>("ReteteModel.FK_VanzariBonuri_Vanzari", "VanzariBonuri", value);
                }
            }
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new Vanzare object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Vanzare CreateVanzare(int id) {
            Vanzare vanzare = new Vanzare();
            vanzare.ID = id;
            return vanzare;
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="VanzareBon")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class VanzareBon : EntityObject {
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int IDVanzare {
            get {
                return _IDVanzare;
            }
            set {
                ReportPropertyChanging("IDVanzare");
                _IDVanzare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDVanzare");
            }
        }
        private int _IDVanzare;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ValoareBon {
            get {
                return _ValoareBon;
            }
            set {
                ReportPropertyChanging("ValoareBon");
                _ValoareBon = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValoareBon");
            }
        }
        private decimal _ValoareBon;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NumarBonuri {
            get {
                return _NumarBonuri;
            }
            set {
                ReportPropertyChanging("NumarBonuri");
                _NumarBonuri = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumarBonuri");
            }
        }
        private int _NumarBonuri;
        #endregion
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariBonuri_Vanzari", "Vanzare")]
        public Vanzare Vanzare {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Vanzare> VanzareReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare", value);
                }
            }
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new VanzareBon object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDVanzare">Initial value of the IDVanzare property.</param>
        /// <param name="valoareBon">Initial value of the ValoareBon property.</param>
        /// <param name="numarBonuri">Initial value of the NumarBonuri property.</param>
        public static VanzareBon CreateVanzareBon(int id, int iDVanzare, decimal valoareBon, int numarBonuri) {
            VanzareBon vanzareBon = new VanzareBon();
            vanzareBon.ID = id;
            vanzareBon.IDVanzare = iDVanzare;
            vanzareBon.ValoareBon = valoareBon;
            vanzareBon.NumarBonuri = numarBonuri;
            return vanzareBon;
        }
        #endregion
    }
    
}
