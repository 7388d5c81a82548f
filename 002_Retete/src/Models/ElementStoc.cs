[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("ReteteModel", "FK_Stoc_Produse", "Produs", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Retete.Models.Produs), "Stoc", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Retete.Models.ElementStoc), true)]

namespace Retete.Models
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ReteteModel", Name="ElementStoc")]
    [global::System.Serializable()]
    public partial class ElementStoc : global::System.Data.Objects.DataClasses.EntityObject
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IDProdus
        {
            get
            {
                return _IDProdus;
            }
            set
            {
                OnIDProdusChanging(value);
                ReportPropertyChanging("IDProdus");
                _IDProdus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                OnDataChanging(value);
                ReportPropertyChanging("Data");
                _Data = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Cantitate
        {
            get
            {
                return _Cantitate;
            }
            set
            {
                OnCantitateChanging(value);
                ReportPropertyChanging("Cantitate");
                _Cantitate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Cantitate");
                OnCantitateChanged();
            }
        }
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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ReteteModel", "FK_Stoc_Produse", "Produs")]
        public Produs Produs
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Produs> ProdusReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Produs>("ReteteModel.FK_Stoc_Produse", "Produs", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
