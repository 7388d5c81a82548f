using System.Data.Objects;
using System.Data.EntityClient;
using System.Xml.Serialization;

namespace Retete.Models
{
    public partial class ReteteEntities : global::System.Data.Objects.ObjectContext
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

        public ReteteEntities()
            : base("name=ReteteEntities", "ReteteEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        public ReteteEntities(string connectionString)
            : base(connectionString, "ReteteEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        
        public ReteteEntities(EntityConnection connection)
            : base(connection, "ReteteEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        partial void OnContextCreated();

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

        #region AddTo Methods
    
        public void AddToReceptii(Receptie receptie)
        {
            base.AddObject("Receptii", receptie);
        }

        public void AddToReceptiiProduse(ReceptieProdus receptieProdus)
        {
            base.AddObject("ReceptiiProduse", receptieProdus);
        }

        public void AddToRetete(Reteta reteta)
        {
            base.AddObject("Retete", reteta);
        }

        public void AddToReteteProduse(RetetaProdus retetaProdus)
        {
            base.AddObject("ReteteProduse", retetaProdus);
        }

        public void AddToMeniuri(Meniu meniu)
        {
            base.AddObject("Meniuri", meniu);
        }

        public void AddToMeniuriRetete(MeniuReteta meniuReteta)
        {
            base.AddObject("MeniuriRetete", meniuReteta);
        }

        public void AddToVanzari(Vanzare vanzare)
        {
            base.AddObject("Vanzari", vanzare);
        }

        public void AddToElementeVanzari(ElementVanzare elementVanzare)
        {
            base.AddObject("ElementeVanzari", elementVanzare);
        }

        public void AddToProduse(Produs produs)
        {
            base.AddObject("Produse", produs);
        }

        public void AddToStoc(ElementStoc elementStoc)
        {
            base.AddObject("Stoc", elementStoc);
        }

        public void AddToVanzariBonuri(VanzareBon vanzareBon)
        {
            base.AddObject("VanzariBonuri", vanzareBon);
        }

        #endregion
    }
}
