using System;
using System.Linq;

namespace Retete.Models
{
    #region Entitati

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="RetetaProdus")]
    public partial class RetetaProdus : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RetetaProdus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDReteta">Initial value of the IDReteta property.</param>
        /// <param name="cantitate">Initial value of the Cantitate property.</param>
        /// <param name="iDProdus">Initial value of the IDProdus property.</param>
        public static RetetaProdus CreateRetetaProdus(global::System.Int32 id, global::System.Int32 iDReteta, global::System.Decimal cantitate, global::System.Int32 iDProdus)
        {
            RetetaProdus retetaProdus = new RetetaProdus();
            retetaProdus.ID = id;
            retetaProdus.IDReteta = iDReteta;
            retetaProdus.Cantitate = cantitate;
            retetaProdus.IDProdus = iDProdus;
            return retetaProdus;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IDReteta
        {
            get
            {
                return _IDReteta;
            }
            set
            {
                OnIDRetetaChanging(value);
                ReportPropertyChanging("IDReteta");
                _IDReteta = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDReteta");
                OnIDRetetaChanged();
            }
        }
        private global::System.Int32 _IDReteta;
        partial void OnIDRetetaChanging(global::System.Int32 value);
        partial void OnIDRetetaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Cantitate
        {
            get
            {
                return _Cantitate;
            }
            set
            {
                OnCantitateChanging(value);
                ReportPropertyChanging("Cantitate");
                _Cantitate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cantitate");
                OnCantitateChanged();
            }
        }
        private global::System.Decimal _Cantitate;
        partial void OnCantitateChanging(global::System.Decimal value);
        partial void OnCantitateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IDProdus
        {
            get
            {
                return _IDProdus;
            }
            set
            {
                OnIDProdusChanging(value);
                ReportPropertyChanging("IDProdus");
                _IDProdus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDProdus");
                OnIDProdusChanged();
            }
        }
        private global::System.Int32 _IDProdus;
        partial void OnIDProdusChanging(global::System.Int32 value);
        partial void OnIDProdusChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReteteProduse_Retete", "Reteta")]
        public Reteta Reteta
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Reteta> RetetaReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Reteta>("ReteteModel.FK_ReteteProduse_Retete", "Reteta", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReteteProduse_Produse", "Produs")]
        public Produs Produs
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Produs> ProdusReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_ReteteProduse_Produse", "Produs", value);
                }
            }
        }

        #endregion

        public decimal ValoareCumparare { get { return Cantitate * Produs.PretCumparare; } }
        public decimal CostCumpararePortie { get { return Reteta != null ? ValoareCumparare / Reteta.MultiplicatorCantitati : 0; } }
        public decimal ValoareCumparareCuTVA { get { return ValoareCumparare * 1.24m; } }
        public decimal CostCumpararePortieCuTVA { get { return CostCumpararePortie * 1.24m; } }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Vanzare")]
    public partial class Vanzare : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Vanzare object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static Vanzare CreateVanzare(global::System.Int32 id)
        {
            Vanzare vanzare = new Vanzare();
            vanzare.ID = id;
            return vanzare;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientNume
        {
            get
            {
                return _ClientNume;
            }
            set
            {
                OnClientNumeChanging(value);
                ReportPropertyChanging("ClientNume");
                _ClientNume = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientNume");
                OnClientNumeChanged();
            }
        }
        private global::System.String _ClientNume;
        partial void OnClientNumeChanging(global::System.String value);
        partial void OnClientNumeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientCodFiscal
        {
            get
            {
                return _ClientCodFiscal;
            }
            set
            {
                OnClientCodFiscalChanging(value);
                ReportPropertyChanging("ClientCodFiscal");
                _ClientCodFiscal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCodFiscal");
                OnClientCodFiscalChanged();
            }
        }
        private global::System.String _ClientCodFiscal;
        partial void OnClientCodFiscalChanging(global::System.String value);
        partial void OnClientCodFiscalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientCodRegistruComert
        {
            get
            {
                return _ClientCodRegistruComert;
            }
            set
            {
                OnClientCodRegistruComertChanging(value);
                ReportPropertyChanging("ClientCodRegistruComert");
                _ClientCodRegistruComert = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCodRegistruComert");
                OnClientCodRegistruComertChanged();
            }
        }
        private global::System.String _ClientCodRegistruComert;
        partial void OnClientCodRegistruComertChanging(global::System.String value);
        partial void OnClientCodRegistruComertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientAdresa
        {
            get
            {
                return _ClientAdresa;
            }
            set
            {
                OnClientAdresaChanging(value);
                ReportPropertyChanging("ClientAdresa");
                _ClientAdresa = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientAdresa");
                OnClientAdresaChanged();
            }
        }
        private global::System.String _ClientAdresa;
        partial void OnClientAdresaChanging(global::System.String value);
        partial void OnClientAdresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientJudet
        {
            get
            {
                return _ClientJudet;
            }
            set
            {
                OnClientJudetChanging(value);
                ReportPropertyChanging("ClientJudet");
                _ClientJudet = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientJudet");
                OnClientJudetChanged();
            }
        }
        private global::System.String _ClientJudet;
        partial void OnClientJudetChanging(global::System.String value);
        partial void OnClientJudetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientCont
        {
            get
            {
                return _ClientCont;
            }
            set
            {
                OnClientContChanging(value);
                ReportPropertyChanging("ClientCont");
                _ClientCont = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientCont");
                OnClientContChanged();
            }
        }
        private global::System.String _ClientCont;
        partial void OnClientContChanging(global::System.String value);
        partial void OnClientContChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClientBanca
        {
            get
            {
                return _ClientBanca;
            }
            set
            {
                OnClientBancaChanging(value);
                ReportPropertyChanging("ClientBanca");
                _ClientBanca = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClientBanca");
                OnClientBancaChanged();
            }
        }
        private global::System.String _ClientBanca;
        partial void OnClientBancaChanging(global::System.String value);
        partial void OnClientBancaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Data
        {
            get
            {
                return _Data;
            }
            set
            {
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                _Data = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Data");
                OnDataChanged();
            }
        }
        private Nullable<global::System.DateTime> _Data;
        partial void OnDataChanging(Nullable<global::System.DateTime> value);
        partial void OnDataChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Tip
        {
            get
            {
                return _Tip;
            }
            set
            {
                OnTipChanging(value);
                ReportPropertyChanging("Tip");
                _Tip = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tip");
                OnTipChanged();
            }
        }
        private global::System.String _Tip;
        partial void OnTipChanging(global::System.String value);
        partial void OnTipChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> FacturaNumar
        {
            get
            {
                return _FacturaNumar;
            }
            set
            {
                OnFacturaNumarChanging(value);
                ReportPropertyChanging("FacturaNumar");
                _FacturaNumar = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FacturaNumar");
                OnFacturaNumarChanged();
            }
        }
        private Nullable<global::System.Int32> _FacturaNumar;
        partial void OnFacturaNumarChanging(Nullable<global::System.Int32> value);
        partial void OnFacturaNumarChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FacturaSerie
        {
            get
            {
                return _FacturaSerie;
            }
            set
            {
                OnFacturaSerieChanging(value);
                ReportPropertyChanging("FacturaSerie");
                _FacturaSerie = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FacturaSerie");
                OnFacturaSerieChanged();
            }
        }
        private global::System.String _FacturaSerie;
        partial void OnFacturaSerieChanging(global::System.String value);
        partial void OnFacturaSerieChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Vanzari", "VanzariElemente")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ElementVanzare> ElementeVanzare
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "VanzariElemente");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "VanzariElemente", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariBonuri_Vanzari", "VanzariBonuri")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<VanzareBon> Bonuri
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VanzareBon>("ReteteModel.FK_VanzariBonuri_Vanzari", "VanzariBonuri");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VanzareBon>("ReteteModel.FK_VanzariBonuri_Vanzari", "VanzariBonuri", value);
                }
            }
        }

        #endregion
        public decimal Valoare { get { return ElementeVanzare.Sum(element => element.Valoare); } }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="VanzareBon")]
    public partial class VanzareBon : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new VanzareBon object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDVanzare">Initial value of the IDVanzare property.</param>
        /// <param name="valoareBon">Initial value of the ValoareBon property.</param>
        /// <param name="numarBonuri">Initial value of the NumarBonuri property.</param>
        public static VanzareBon CreateVanzareBon(global::System.Int32 id, global::System.Int32 iDVanzare, global::System.Decimal valoareBon, global::System.Int32 numarBonuri)
        {
            VanzareBon vanzareBon = new VanzareBon();
            vanzareBon.ID = id;
            vanzareBon.IDVanzare = iDVanzare;
            vanzareBon.ValoareBon = valoareBon;
            vanzareBon.NumarBonuri = numarBonuri;
            return vanzareBon;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IDVanzare
        {
            get
            {
                return _IDVanzare;
            }
            set
            {
                OnIDVanzareChanging(value);
                ReportPropertyChanging("IDVanzare");
                _IDVanzare = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDVanzare");
                OnIDVanzareChanged();
            }
        }
        private global::System.Int32 _IDVanzare;
        partial void OnIDVanzareChanging(global::System.Int32 value);
        partial void OnIDVanzareChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ValoareBon
        {
            get
            {
                return _ValoareBon;
            }
            set
            {
                OnValoareBonChanging(value);
                ReportPropertyChanging("ValoareBon");
                _ValoareBon = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValoareBon");
                OnValoareBonChanged();
            }
        }
        private global::System.Decimal _ValoareBon;
        partial void OnValoareBonChanging(global::System.Decimal value);
        partial void OnValoareBonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NumarBonuri
        {
            get
            {
                return _NumarBonuri;
            }
            set
            {
                OnNumarBonuriChanging(value);
                ReportPropertyChanging("NumarBonuri");
                _NumarBonuri = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumarBonuri");
                OnNumarBonuriChanged();
            }
        }
        private global::System.Int32 _NumarBonuri;
        partial void OnNumarBonuriChanging(global::System.Int32 value);
        partial void OnNumarBonuriChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariBonuri_Vanzari", "Vanzare")]
        public Vanzare Vanzare
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Vanzare> VanzareReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vanzare>("ReteteModel.FK_VanzariBonuri_Vanzari", "Vanzare", value);
                }
            }
        }

        #endregion
        public decimal Valoare { get { return ValoareBon * NumarBonuri; } }
    }
    
    #endregion

    
}
