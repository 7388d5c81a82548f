/*
 * Declares twelve ReteteModel associations at assembly level for Entity Framework's ObjectContext
 * mapping, each flagged as a foreign-key association by its final true argument, then defines the
 * ElementStoc entity. Three of them, the ElementVanzare links to Meniu, Reteta and Produs, are
 * optional (ZeroOrOne) on the single end; the rest require exactly one. Each scalar setter runs a
 * partial Changing hook and ReportPropertyChanging, stores the value, then runs
 * ReportPropertyChanged and a Changed hook, so the change tracker sees each edit. Produs and
 * ProdusReference both resolve the one FK_Stoc_Produse reference through the RelationshipManager,
 * and IDProdus is that association's key scalar.
 */
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_ReceptiiProduse_Receptii", "Receptie", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Receptie), "Produse", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ReceptieProdus), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_ReceptiiProduse_Produse", "Produs", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Produs), "ReceptiiProduse", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ReceptieProdus), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_ReteteProduse_Retete", "Reteta", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Reteta), "ReteteProduse", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.RetetaProdus), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_ReteteProduse_Produse", "Produs", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Produs), "ReteteProduse", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.RetetaProdus), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_MeniuriRetete_Meniuri", "Meniu", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Meniu), "MeniuriRetete", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.MeniuReteta), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_MeniuriRetete_Retete", "Reteta", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Reteta), "MeniuriRetete", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.MeniuReteta), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_VanzariElemente_Vanzari", "Vanzari", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Vanzare), "VanzariElemente", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementVanzare), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_VanzariElemente_Meniuri", "Meniu", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Retete.Models.Meniu), "VanzariElemente", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementVanzare), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_VanzariElemente_Retete", "Reteta", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Retete.Models.Reteta), "VanzariElemente", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementVanzare), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_ElementeVanzari_Produse", "Produs", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(Retete.Models.Produs), "ElementeVanzari", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementVanzare), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_VanzariBonuri_Vanzari", "Vanzare", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Vanzare), "VanzariBonuri", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.VanzareBon), true)]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_Stoc_Produse", "Produs", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Produs), "Stoc", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementStoc), true)]

namespace Retete.Models
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="ElementStoc")]
    [global::System.Serializable()]
    public partial class ElementStoc : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ElementStoc object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="iDProdus">Initial value of the IDProdus property.</param>
        /// <param name="data">Initial value of the Data property.</param>
        /// <param name="cantitate">Initial value of the Cantitate property.</param>
        public static ElementStoc CreateElementStoc(int id, int iDProdus, global::System.DateTime data, decimal cantitate)
        {
            // Builds the entity through its public setters rather than the backing fields, so each
            // assignment runs the partial hooks and change reports. Only the IDProdus key value is
            // supplied; the Produs navigation is left unset.
            ElementStoc elementStoc = new ElementStoc();
            elementStoc.ID = id;
            elementStoc.IDProdus = iDProdus;
            elementStoc.Data = data;
            elementStoc.Cantitate = cantitate;
            return elementStoc;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different value gets through, so assigning 5 to an entity whose ID is
                // already 5 raises no hooks and no change report. The other scalar setters have no
                // such check and report even unchanged values.
                if (_ID != value)
                {
                    // The order matters: the Changing hook and ReportPropertyChanging run while
                    // _ID still holds the old value, then the field is written, and only then do
                    // ReportPropertyChanged and OnIDChanged see the new value.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // For a non-nullable int, SetValidValue returns the value unchanged.
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key (EntityKeyProperty=true); it holds 0 until assigned.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Partial hook declarations: a call to a partial method with no body is dropped, so these
        /// hooks do nothing unless another part of this partial class defines them.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IDProdus
        {
            get
            {
                return _IDProdus;
            }
            set
            {
                // Runs on every assignment, even when the new value equals the current one, so
                // each set is reported to the change tracker.
                OnIDProdusChanging(value);
                ReportPropertyChanging("IDProdus");
                // IDProdus is the foreign-key scalar of FK_Stoc_Produse, which is declared with
                // its foreign-key flag set to true, so this value and the Produs navigation
                // describe the same link to one Produs.
                _IDProdus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IDProdus");
                OnIDProdusChanged();
            }
        }
        private int _IDProdus;
        partial void OnIDProdusChanging(int value);
        partial void OnIDProdusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Follows the same hook, report, store, report, hook order as the other scalars.
                // DateTime cannot be null, so a Data that was never assigned stays
                // DateTime.MinValue.
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                _Data = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Data");
                OnDataChanged();
            }
        }
        private global::System.DateTime _Data;
        partial void OnDataChanging(global::System.DateTime value);
        partial void OnDataChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Cantitate
        {
            get
            {
                return _Cantitate;
            }
            set
            {
                // The setter applies no range check, so any decimal is stored as given, including
                // zero and negative values.
                OnCantitateChanging(value);
                ReportPropertyChanging("Cantitate");
                _Cantitate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cantitate");
                OnCantitateChanged();
            }
        }
        /// <summary>
        /// A decimal keeps exact base-10 values: 0.1 added to 0.2 stored here is exactly 0.3, with
        /// no binary rounding.
        /// </summary>
        private decimal _Cantitate;
        partial void OnCantitateChanging(decimal value);
        partial void OnCantitateChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_Stoc_Produse", "Produs")]
        public Produs Produs
        {
            get
            {
                // Reads the related end of FK_Stoc_Produse through the RelationshipManager. The
                // relationship name and role strings must match the assembly attribute above for
                // the lookup to resolve.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs").Value;
            }
            // Assigning a Produs replaces the single related end, because the Produs side of
            // FK_Stoc_Produse has multiplicity One.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Produs> ProdusReference
        {
            get
            {
                // Returns the same EntityReference that the Produs property wraps, which gives
                // access to members such as Load and EntityKey for the related Produs.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference, such as one carried in by deserialization, is attached
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
