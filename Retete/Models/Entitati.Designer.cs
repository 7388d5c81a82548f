using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Retete.Models
{
    #region Entităţi
    
    /// <summary>
    /// Produse
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Produs")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Produs : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Produs object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nume">Initial value of the Nume property.</param>
        /// <param name="pretCumparare">Initial value of the PretCumparare property.</param>
        /// <param name="unitateMasura">Initial value of the UnitateMasura property.</param>
        /// <param name="categorie">Initial value of the Categorie property.</param>
        /// <param name="cod">Initial value of the Cod property.</param>
        /// <param name="pret">Initial value of the Pret property.</param>
        public static Produs CreateProdus(global::System.Int32 id, global::System.String nume, global::System.Decimal pretCumparare, global::System.String unitateMasura, global::System.String categorie, global::System.String cod, global::System.Decimal pret)
        {
            Produs produs = new Produs();
            produs.ID = id;
            produs.Nume = nume;
            produs.PretCumparare = pretCumparare;
            produs.UnitateMasura = unitateMasura;
            produs.Categorie = categorie;
            produs.Cod = cod;
            produs.Pret = pret;
            return produs;
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Nume
        {
            get
            {
                return _Nume;
            }
            set
            {
                ReportPropertyChanging("Nume");
                _Nume = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Nume");
            }
        }
        private global::System.String _Nume;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal PretCumparare
        {
            get
            {
                return _PretCumparare;
            }
            set
            {
                ReportPropertyChanging("PretCumparare");
                _PretCumparare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PretCumparare");
            }
        }
        private global::System.Decimal _PretCumparare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String UnitateMasura
        {
            get
            {
                return _UnitateMasura;
            }
            set
            {
                ReportPropertyChanging("UnitateMasura");
                _UnitateMasura = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UnitateMasura");
            }
        }
        private global::System.String _UnitateMasura;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Categorie
        {
            get
            {
                return _Categorie;
            }
            set
            {
                ReportPropertyChanging("Categorie");
                _Categorie = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Categorie");
            }
        }
        private global::System.String _Categorie;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Cod
        {
            get
            {
                return _Cod;
            }
            set
            {
                ReportPropertyChanging("Cod");
                _Cod = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Cod");
            }
        }
        private global::System.String _Cod;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Pret
        {
            get
            {
                return _Pret;
            }
            set
            {
                ReportPropertyChanging("Pret");
                _Pret = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Pret");
            }
        }
        private global::System.Decimal _Pret;
        
        #endregion
    }
    
    /// <summary>
    /// Receptii
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Receptie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Receptie : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Receptie object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="numar">Initial value of the Numar property.</param>
        /// <param name="data">Initial value of the Data property.</param>
        /// <param name="tva">Initial value of the Tva property.</param>
        /// <param name="corectieValoare">Initial value of the CorectieValoare property.</param>
        /// <param name="corectieValoareTva">Initial value of the CorectieValoareTva property.</param>
        /// <param name="corectieValoareCuTva">Initial value of the CorectieValoareCuTva property.</param>
        public static Receptie CreateReceptie(global::System.Int32 id, global::System.Int32 numar, global::System.DateTime data, global::System.Decimal tva, global::System.Decimal corectieValoare, global::System.Decimal corectieValoareTva, global::System.Decimal corectieValoareCuTva)
        {
            Receptie receptie = new Receptie();
            receptie.ID = id;
            receptie.Numar = numar;
            receptie.Data = data;
            receptie.Tva = tva;
            receptie.CorectieValoare = corectieValoare;
            receptie.CorectieValoareTva = corectieValoareTva;
            receptie.CorectieValoareCuTva = corectieValoareCuTva;
            return receptie;
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Numar
        {
            get
            {
                return _Numar;
            }
            set
            {
                ReportPropertyChanging("Numar");
                _Numar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Numar");
            }
        }
        private global::System.Int32 _Numar;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                ReportPropertyChanging("Data");
                _Data = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Data");
            }
        }
        private global::System.DateTime _Data;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Tva
        {
            get
            {
                return _Tva;
            }
            set
            {
                ReportPropertyChanging("Tva");
                _Tva = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tva");
            }
        }
        private global::System.Decimal _Tva;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorNume
        {
            get
            {
                return _FurnizorNume;
            }
            set
            {
                ReportPropertyChanging("FurnizorNume");
                _FurnizorNume = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorNume");
            }
        }
        private global::System.String _FurnizorNume;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorCodFiscal
        {
            get
            {
                return _FurnizorCodFiscal;
            }
            set
            {
                ReportPropertyChanging("FurnizorCodFiscal");
                _FurnizorCodFiscal = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorCodFiscal");
            }
        }
        private global::System.String _FurnizorCodFiscal;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorCodRegistruComert
        {
            get
            {
                return _FurnizorCodRegistruComert;
            }
            set
            {
                ReportPropertyChanging("FurnizorCodRegistruComert");
                _FurnizorCodRegistruComert = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorCodRegistruComert");
            }
        }
        private global::System.String _FurnizorCodRegistruComert;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorAdresa
        {
            get
            {
                return _FurnizorAdresa;
            }
            set
            {
                ReportPropertyChanging("FurnizorAdresa");
                _FurnizorAdresa = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorAdresa");
            }
        }
        private global::System.String _FurnizorAdresa;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorJudet
        {
            get
            {
                return _FurnizorJudet;
            }
            set
            {
                ReportPropertyChanging("FurnizorJudet");
                _FurnizorJudet = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorJudet");
            }
        }
        private global::System.String _FurnizorJudet;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorCont
        {
            get
            {
                return _FurnizorCont;
            }
            set
            {
                ReportPropertyChanging("FurnizorCont");
                _FurnizorCont = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorCont");
            }
        }
        private global::System.String _FurnizorCont;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FurnizorBanca
        {
            get
            {
                return _FurnizorBanca;
            }
            set
            {
                ReportPropertyChanging("FurnizorBanca");
                _FurnizorBanca = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FurnizorBanca");
            }
        }
        private global::System.String _FurnizorBanca;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String TipDocumentLivrare
        {
            get
            {
                return _TipDocumentLivrare;
            }
            set
            {
                ReportPropertyChanging("TipDocumentLivrare");
                _TipDocumentLivrare = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TipDocumentLivrare");
            }
        }
        private global::System.String _TipDocumentLivrare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String NumarDocumentLivrare
        {
            get
            {
                return _NumarDocumentLivrare;
            }
            set
            {
                ReportPropertyChanging("NumarDocumentLivrare");
                _NumarDocumentLivrare = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NumarDocumentLivrare");
            }
        }
        private global::System.String _NumarDocumentLivrare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal CorectieValoare
        {
            get
            {
                return _CorectieValoare;
            }
            set
            {
                ReportPropertyChanging("CorectieValoare");
                _CorectieValoare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorectieValoare");
            }
        }
        private global::System.Decimal _CorectieValoare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal CorectieValoareTva
        {
            get
            {
                return _CorectieValoareTva;
            }
            set
            {
                ReportPropertyChanging("CorectieValoareTva");
                _CorectieValoareTva = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorectieValoareTva");
            }
        }
        private global::System.Decimal _CorectieValoareTva;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal CorectieValoareCuTva
        {
            get
            {
                return _CorectieValoareCuTva;
            }
            set
            {
                ReportPropertyChanging("CorectieValoareCuTva");
                _CorectieValoareCuTva = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CorectieValoareCuTva");
            }
        }
        private global::System.Decimal _CorectieValoareCuTva;
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReceptiiProduse_Receptii", "Produse")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ReceptieProdus> Produse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReceptieProdus>("ReteteModel.FK_ReceptiiProduse_Receptii", "Produse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReceptieProdus>("ReteteModel.FK_ReceptiiProduse_Receptii", "Produse", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
    #region Entities
    
    /// <summary>
    /// ReceptiiProduse
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="ReceptieProdus")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ReceptieProdus : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ReceptieProdus object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDReceptie">Initial value of the IDReceptie property.</param>
        /// <param name="cantitate">Initial value of the Cantitate property.</param>
        /// <param name="iDProdus">Initial value of the IDProdus property.</param>
        /// <param name="pretCumparare">Initial value of the PretCumparare property.</param>
        /// <param name="pretVanzare">Initial value of the PretVanzare property.</param>
        /// <param name="gramaj">Initial value of the Gramaj property.</param>
        /// <param name="admiteTVA">Initial value of the AdmiteTVA property.</param>
        public static ReceptieProdus CreateReceptieProdus(global::System.Int32 id, global::System.Int32 iDReceptie, global::System.Decimal cantitate, global::System.Int32 iDProdus, global::System.Decimal pretCumparare, global::System.Decimal pretVanzare, global::System.Decimal gramaj, global::System.Boolean admiteTVA)
        {
            ReceptieProdus receptieProdus = new ReceptieProdus();
            receptieProdus.ID = id;
            receptieProdus.IDReceptie = iDReceptie;
            receptieProdus.Cantitate = cantitate;
            receptieProdus.IDProdus = iDProdus;
            receptieProdus.PretCumparare = pretCumparare;
            receptieProdus.PretVanzare = pretVanzare;
            receptieProdus.Gramaj = gramaj;
            receptieProdus.AdmiteTVA = admiteTVA;
            return receptieProdus;
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 IDReceptie
        {
            get
            {
                return _IDReceptie;
            }
            set
            {
                ReportPropertyChanging("IDReceptie");
                _IDReceptie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDReceptie");
            }
        }
        private global::System.Int32 _IDReceptie;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Cantitate
        {
            get
            {
                return _Cantitate;
            }
            set
            {
                ReportPropertyChanging("Cantitate");
                _Cantitate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cantitate");
            }
        }
        private global::System.Decimal _Cantitate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 IDProdus
        {
            get
            {
                return _IDProdus;
            }
            set
            {
                ReportPropertyChanging("IDProdus");
                _IDProdus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDProdus");
            }
        }
        private global::System.Int32 _IDProdus;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal PretCumparare
        {
            get
            {
                return _PretCumparare;
            }
            set
            {
                ReportPropertyChanging("PretCumparare");
                _PretCumparare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PretCumparare");
            }
        }
        private global::System.Decimal _PretCumparare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal PretVanzare
        {
            get
            {
                return _PretVanzare;
            }
            set
            {
                ReportPropertyChanging("PretVanzare");
                _PretVanzare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PretVanzare");
            }
        }
        private global::System.Decimal _PretVanzare;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Gramaj
        {
            get
            {
                return _Gramaj;
            }
            set
            {
                ReportPropertyChanging("Gramaj");
                _Gramaj = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Gramaj");
            }
        }
        private global::System.Decimal _Gramaj;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean AdmiteTVA
        {
            get
            {
                return _AdmiteTVA;
            }
            set
            {
                ReportPropertyChanging("AdmiteTVA");
                _AdmiteTVA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AdmiteTVA");
            }
        }
        private global::System.Boolean _AdmiteTVA;
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReceptiiProduse_Receptii", "Receptie")]
        public Receptie Receptie
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Receptie>("ReteteModel.FK_ReceptiiProduse_Receptii", "Receptie").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Receptie>("ReteteModel.FK_ReceptiiProduse_Receptii", "Receptie").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Receptie> ReceptieReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Receptie>("ReteteModel.FK_ReceptiiProduse_Receptii", "Receptie");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Receptie>("ReteteModel.FK_ReceptiiProduse_Receptii", "Receptie", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReceptiiProduse_Produse", "Produs")]
        public Produs Produs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReceptiiProduse_Produse", "Produs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReceptiiProduse_Produse", "Produs").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Produs> ProdusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ReceptiiProduse_Produse", "Produs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_ReceptiiProduse_Produse", "Produs", value);
                }
            }
        }
        #endregion

        public decimal Valoare { get { return Cantitate * PretCumparare; } }
        public decimal ValoareTVA { get { return AdmiteTVA ? Valoare * Receptie.Tva / 100 : 0; } }
        public decimal ValoareCuTVA { get { return Valoare + ValoareTVA; } }
        public decimal ProcentAdaosComercial
        {
            get
            {
                decimal costUnitar = Cantitate * Gramaj != 0 ? ValoareCuTVA / (Cantitate * Gramaj) : 0;
                return costUnitar != 0 ? (PretVanzare - costUnitar) * 100 / costUnitar : 0;
            }
        }
    }
    
    /// <summary>
    /// Retete
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Reteta")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Reteta : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Reteta object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nume">Initial value of the Nume property.</param>
        /// <param name="pret">Initial value of the Pret property.</param>
        /// <param name="cod">Initial value of the Cod property.</param>
        /// <param name="multiplicatorCantitati">Initial value of the MultiplicatorCantitati property.</param>
        /// <param name="categorie">Initial value of the Categorie property.</param>
        /// <param name="cantitate">Initial value of the Cantitate property.</param>
        public static Reteta CreateReteta(global::System.Int32 id, global::System.String nume, global::System.Decimal pret, global::System.String cod, global::System.Int32 multiplicatorCantitati, global::System.String categorie, global::System.String cantitate)
        {
            Reteta reteta = new Reteta();
            reteta.ID = id;
            reteta.Nume = nume;
            reteta.Pret = pret;
            reteta.Cod = cod;
            reteta.MultiplicatorCantitati = multiplicatorCantitati;
            reteta.Categorie = categorie;
            reteta.Cantitate = cantitate;
            return reteta;
        }
        #endregion
        #region Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Nume
        {
            get
            {
                return _Nume;
            }
            set
            {
                ReportPropertyChanging("Nume");
                _Nume = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Nume");
            }
        }
        private global::System.String _Nume;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal Pret
        {
            get
            {
                return _Pret;
            }
            set
            {
                ReportPropertyChanging("Pret");
                _Pret = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Pret");
            }
        }
        private global::System.Decimal _Pret;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Cod
        {
            get
            {
                return _Cod;
            }
            set
            {
                ReportPropertyChanging("Cod");
                _Cod = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Cod");
            }
        }
        private global::System.String _Cod;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 MultiplicatorCantitati
        {
            get
            {
                return _MultiplicatorCantitati;
            }
            set
            {
                ReportPropertyChanging("MultiplicatorCantitati");
                _MultiplicatorCantitati = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MultiplicatorCantitati");
            }
        }
        private global::System.Int32 _MultiplicatorCantitati;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Categorie
        {
            get
            {
                return _Categorie;
            }
            set
            {
                ReportPropertyChanging("Categorie");
                _Categorie = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Categorie");
            }
        }
        private global::System.String _Categorie;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Cantitate
        {
            get
            {
                return _Cantitate;
            }
            set
            {
                ReportPropertyChanging("Cantitate");
                _Cantitate = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Cantitate");
            }
        }
        private global::System.String _Cantitate;
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ReteteProduse_Retete", "ReteteProduse")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<RetetaProdus> Produse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RetetaProdus>("ReteteModel.FK_ReteteProduse_Retete", "ReteteProduse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RetetaProdus>("ReteteModel.FK_ReteteProduse_Retete", "ReteteProduse", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_MeniuriRetete_Retete", "MeniuriRetete")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<MeniuReteta> MeniuriRetete
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MeniuReteta>("ReteteModel.FK_MeniuriRetete_Retete", "MeniuriRetete");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MeniuReteta>("ReteteModel.FK_MeniuriRetete_Retete", "MeniuriRetete", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Retete", "VanzariElemente")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ElementVanzare> ElementeVanzare
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Retete", "VanzariElemente");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Retete", "VanzariElemente", value);
                }
            }
        }
        #endregion
    }
    #endregion
}
