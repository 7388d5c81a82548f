using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Retete.Models
{
    
public class ReteteEntities : ObjectContext
{
    private ObjectSet<Receptie> _Receptii;

    private ObjectSet<ReceptieProdus> _ReceptiiProduse;

    private ObjectSet<Reteta> _Retete;

    private ObjectSet<RetetaProdus> _ReteteProduse;

    private ObjectSet<Meniu> _Meniuri;

    private ObjectSet<MeniuReteta> _MeniuriRetete;

    private ObjectSet<Vanzare> _Vanzari;

    private ObjectSet<ElementVanzare> _ElementeVanzari;

    private ObjectSet<Produs> _Produse;

    private ObjectSet<ElementStoc> _Stoc;

    private ObjectSet<VanzareBon> _VanzariBonuri;

    #region Constructors

    /// <summary>
    /// Initializes a new ReteteEntities object using the connection string found in the 'ReteteEntities' section of the application configuration file.
    /// </summary>
    public ReteteEntities() : base("name=ReteteEntities", "ReteteEntities")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }

    /// <summary>
    /// Initialize a new ReteteEntities object.
    /// </summary>
    public ReteteEntities(string connectionString) : 
            base(connectionString, "ReteteEntities")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }

    /// <summary>
    /// Initialize a new ReteteEntities object.
    /// </summary>
    public ReteteEntities(System.Data.Entity.Core.EntityClient.EntityConnection connection) : 
            base(connection, "ReteteEntities")
    {
        this.ContextOptions.LazyLoadingEnabled = true;
    }

    #endregion

    #region ObjectSet Properties

    /// <summary>
    /// There are no comments for Receptii in the schema.
    /// </summary>
    public ObjectSet<Receptie> Receptii
    {
        get
        {
            if ((_Receptii == null))
            {
                _Receptii = base.CreateObjectSet<Receptie>("Receptii");
            }
            return _Receptii;
        }
    }

    /// <summary>
    /// There are no comments for ReceptiiProduse in the schema.
    /// </summary>
    public ObjectSet<ReceptieProdus> ReceptiiProduse
    {
        get
        {
            if ((_ReceptiiProduse == null))
            {
                _ReceptiiProduse = base.CreateObjectSet<ReceptieProdus>("ReceptiiProduse");
            }
            return _ReceptiiProduse;
        }
    }

    /// <summary>
    /// There are no comments for Retete in the schema.
    /// </summary>
    public ObjectSet<Reteta> Retete
    {
        get
        {
            if ((_Retete == null))
            {
                _Retete = base.CreateObjectSet<Reteta>("Retete");
            }
            return _Retete;
        }
    }

    /// <summary>
    /// There are no comments for ReteteProduse in the schema.
    /// </summary>
    public ObjectSet<RetetaProdus> ReteteProduse
    {
        get
        {
            if ((_ReteteProduse == null))
            {
                _ReteteProduse = base.CreateObjectSet<RetetaProdus>("ReteteProduse");
            }
            return _ReteteProduse;
        }
    }

    /// <summary>
    /// There are no comments for Meniuri in the schema.
    /// </summary>
    public ObjectSet<Meniu> Meniuri
    {
        get
        {
            if ((_Meniuri == null))
            {
                _Meniuri = base.CreateObjectSet<Meniu>("Meniuri");
            }
            return _Meniuri;
        }
    }

    /// <summary>
    /// There are no comments for MeniuriRetete in the schema.
    /// </summary>
    public ObjectSet<MeniuReteta> MeniuriRetete
    {
        get
        {
            if ((_MeniuriRetete == null))
            {
                _MeniuriRetete = base.CreateObjectSet<MeniuReteta>("MeniuriRetete");
            }
            return _MeniuriRetete;
        }
    }

    /// <summary>
    /// There are no comments for Vanzari in the schema.
    /// </summary>
    public ObjectSet<Vanzare> Vanzari
    {
        get
        {
            if ((_Vanzari == null))
            {
                _Vanzari = base.CreateObjectSet<Vanzare>("Vanzari");
            }
            return _Vanzari;
        }
    }

    /// <summary>
    /// There are no comments for ElementeVanzari in the schema.
    /// </summary>
    public ObjectSet<ElementVanzare> ElementeVanzari
    {
        get
        {
            if ((_ElementeVanzari == null))
            {
                _ElementeVanzari = base.CreateObjectSet<ElementVanzare>("ElementeVanzari");
            }
            return _ElementeVanzari;
        }
    }

    /// <summary>
    /// There are no comments for Produse in the schema.
    /// </summary>
    public ObjectSet<Produs> Produse
    {
        get
        {
            if ((_Produse == null))
            {
                _Produse = base.CreateObjectSet<Produs>("Produse");
            }
            return _Produse;
        }
    }

    /// <summary>
    /// There are no comments for Stoc in the schema.
    /// </summary>
    public ObjectSet<ElementStoc> Stoc
    {
        get
        {
            if ((_Stoc == null))
            {
                _Stoc = base.CreateObjectSet<ElementStoc>("Stoc");
            }
            return _Stoc;
        }
    }

    /// <summary>
    /// There are no comments for VanzariBonuri in the schema.
    /// </summary>
    public ObjectSet<VanzareBon> VanzariBonuri
    {
        get
        {
            if ((_VanzariBonuri == null))
            {
                _VanzariBonuri = base.CreateObjectSet<VanzareBon>("VanzariBonuri");
            }
            return _VanzariBonuri;
        }
    }

    #endregion


    #region AddTo Methods

    /// <summary>
    /// Deprecated Method for adding a new object to the Receptii EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToReceptii(Receptie receptie)
    {
        base.AddObject("Receptii", receptie);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the ReceptiiProduse EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToReceptiiProduse(ReceptieProdus receptieProdus)
    {
        base.AddObject("ReceptiiProduse", receptieProdus);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the Retete EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToRetete(Reteta reteta)
    {
        base.AddObject("Retete", reteta);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the ReteteProduse EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToReteteProduse(RetetaProdus retetaProdus)
    {
        base.AddObject("ReteteProduse", retetaProdus);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the Meniuri EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToMeniuri(Meniu meniu)
    {
        base.AddObject("Meniuri", meniu);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the MeniuriRetete EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToMeniuriRetete(MeniuReteta meniuReteta)
    {
        base.AddObject("MeniuriRetete", meniuReteta);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the Vanzari EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToVanzari(Vanzare vanzare)
    {
        base.AddObject("Vanzari", vanzare);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the ElementeVanzari EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToElementeVanzari(ElementVanzare elementVanzare)
    {
        base.AddObject("ElementeVanzari", elementVanzare);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the Produse EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToProduse(Produs produs)
    {
        base.AddObject("Produse", produs);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the Stoc EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToStoc(ElementStoc elementStoc)
    {
        base.AddObject("Stoc", elementStoc);
    }

    /// <summary>
    /// Deprecated Method for adding a new object to the VanzariBonuri EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToVanzariBonuri(VanzareBon vanzareBon)
    {
        base.AddObject("VanzariBonuri", vanzareBon);
    }

    #endregion

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="ElementVanzare")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class ElementVanzare : EntityObject
{
    /// <summary>
    /// Create a new ElementVanzare object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="iDVanzare">Initial value of the IDVanzare property.</param>
    /// <param name="portii">Initial value of the Portii property.</param>
    /// <param name="pret">Initial value of the Pret property.</param>
    public static ElementVanzare CreateElementVanzare(int id, int iDVanzare, decimal portii, decimal pret)
    {
        ElementVanzare elementVanzare = new ElementVanzare();
        elementVanzare.ID = id;
        elementVanzare.IDVanzare = iDVanzare;
        elementVanzare.Portii = portii;
        elementVanzare.Pret = pret;
        return elementVanzare;
    }
    #region Primitive Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int ID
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
    private int _ID;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int IDVanzare
    {
        get
        {
            return _IDVanzare;
        }
        set
        {
            ReportPropertyChanging("IDVanzare");
            _IDVanzare = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IDVanzare");
        }
    }
    private int _IDVanzare;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<int> IDMeniu
    {
        get
        {
            return _IDMeniu;
        }
        set
        {
            ReportPropertyChanging("IDMeniu");
            _IDMeniu = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IDMeniu");
        }
    }
    private Nullable<int> _IDMeniu;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<int> IDReteta
    {
        get
        {
            return _IDReteta;
        }
        set
        {
            ReportPropertyChanging("IDReteta");
            _IDReteta = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IDReteta");
        }
    }
    private Nullable<int> _IDReteta;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public decimal Portii
    {
        get
        {
            return _Portii;
        }
        set
        {
            ReportPropertyChanging("Portii");
            _Portii = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Portii");
        }
    }
    private decimal _Portii;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public decimal Pret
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
    private decimal _Pret;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<int> IDProdus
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
    private Nullable<int> _IDProdus;

    #endregion

    #region Navigation Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Meniuri", "Meniu")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Meniu Meniu
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_VanzariElemente_Meniuri", "Meniu").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_VanzariElemente_Meniuri", "Meniu").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Meniu> MeniuReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_VanzariElemente_Meniuri", "Meniu");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Meniu>("ReteteModel.FK_VanzariElemente_Meniuri", "Meniu", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Retete", "Reteta")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Reteta Reteta
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_VanzariElemente_Retete", "Reteta").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_VanzariElemente_Retete", "Reteta").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Reteta> RetetaReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_VanzariElemente_Retete", "Reteta");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Reteta>("ReteteModel.FK_VanzariElemente_Retete", "Reteta", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Vanzari", "Vanzari")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Vanzare Vanzare
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "Vanzari").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "Vanzari").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Vanzare> VanzareReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Vanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "Vanzari");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Vanzare>("ReteteModel.FK_VanzariElemente_Vanzari", "Vanzari", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_ElementeVanzari_Produse", "Produs")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Produs Produs
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ElementeVanzari_Produse", "Produs").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ElementeVanzari_Produse", "Produs").Value = value;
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
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_ElementeVanzari_Produse", "Produs");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_ElementeVanzari_Produse", "Produs", value);
            }
        }
    }

    #endregion

    public decimal Valoare { get { return Pret * Portii; } }

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="Meniu")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class Meniu : EntityObject
{
    /// <summary>
    /// Create a new Meniu object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="denumire">Initial value of the Denumire property.</param>
    /// <param name="pret">Initial value of the Pret property.</param>
    /// <param name="cod">Initial value of the Cod property.</param>
    public static Meniu CreateMeniu(int id, global::System.String denumire, decimal pret, global::System.String cod)
    {
        Meniu meniu = new Meniu();
        meniu.ID = id;
        meniu.Denumire = denumire;
        meniu.Pret = pret;
        meniu.Cod = cod;
        return meniu;
    }
    #region Primitive Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int ID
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
    private int _ID;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.String Denumire
    {
        get
        {
            return _Denumire;
        }
        set
        {
            ReportPropertyChanging("Denumire");
            _Denumire = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("Denumire");
        }
    }
    private global::System.String _Denumire;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.DateTime> Valabilitate
    {
        get
        {
            return _Valabilitate;
        }
        set
        {
            ReportPropertyChanging("Valabilitate");
            _Valabilitate = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Valabilitate");
        }
    }
    private Nullable<global::System.DateTime> _Valabilitate;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public decimal Pret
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
    private decimal _Pret;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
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

    #endregion

    #region Navigation Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_MeniuriRetete_Meniuri", "MeniuriRetete")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public EntityCollection<MeniuReteta> Retete
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MeniuReteta>("ReteteModel.FK_MeniuriRetete_Meniuri", "MeniuriRetete");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MeniuReteta>("ReteteModel.FK_MeniuriRetete_Meniuri", "MeniuriRetete", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_VanzariElemente_Meniuri", "VanzariElemente")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public EntityCollection<ElementVanzare> ElementeVanzare
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Meniuri", "VanzariElemente");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ElementVanzare>("ReteteModel.FK_VanzariElemente_Meniuri", "VanzariElemente", value);
            }
        }
    }

    #endregion

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="MeniuReteta")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class MeniuReteta : EntityObject
{
    /// <summary>
    /// Create a new MeniuReteta object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="iDReteta">Initial value of the IDReteta property.</param>
    /// <param name="portii">Initial value of the Portii property.</param>
    /// <param name="iDMeniu">Initial value of the IDMeniu property.</param>
    public static MeniuReteta CreateMeniuReteta(int id, int iDReteta, decimal portii, int iDMeniu)
    {
        MeniuReteta meniuReteta = new MeniuReteta();
        meniuReteta.ID = id;
        meniuReteta.IDReteta = iDReteta;
        meniuReteta.Portii = portii;
        meniuReteta.IDMeniu = iDMeniu;
        return meniuReteta;
    }
    #region Primitive Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public int ID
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
    private int _ID;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int IDReteta
    {
        get
        {
            return _IDReteta;
        }
        set
        {
            ReportPropertyChanging("IDReteta");
            _IDReteta = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IDReteta");
        }
    }
    private int _IDReteta;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public decimal Portii
    {
        get
        {
            return _Portii;
        }
        set
        {
            ReportPropertyChanging("Portii");
            _Portii = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Portii");
        }
    }
    private decimal _Portii;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public int IDMeniu
    {
        get
        {
            return _IDMeniu;
        }
        set
        {
            ReportPropertyChanging("IDMeniu");
            _IDMeniu = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("IDMeniu");
        }
    }
    private int _IDMeniu;

    #endregion

    #region Navigation Properties

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_MeniuriRetete_Meniuri", "Meniu")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Meniu Meniu
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_MeniuriRetete_Meniuri", "Meniu").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_MeniuriRetete_Meniuri", "Meniu").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Meniu> MeniuReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Meniu>("ReteteModel.FK_MeniuriRetete_Meniuri", "Meniu");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Meniu>("ReteteModel.FK_MeniuriRetete_Meniuri", "Meniu", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_MeniuriRetete_Retete", "Reteta")]
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    public Reteta Reteta
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_MeniuriRetete_Retete", "Reteta").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_MeniuriRetete_Retete", "Reteta").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Reteta> RetetaReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reteta>("ReteteModel.FK_MeniuriRetete_Retete", "Reteta");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Reteta>("ReteteModel.FK_MeniuriRetete_Retete", "Reteta", value);
            }
        }
    }

    #endregion

}

}
