/*
 * Holds the state of the recipe add or edit page. That state is the recipe being edited, a working
 * list of its ingredient lines, inputs for a new recipe and for a new ingredient line, and flags
 * for page actions such as cloning, printing, focusing the add field and recalculating. Every
 * total is a read-only property recomputed from Produse on each read, so it always matches the
 * list's current contents. Purchase totals are plain sums of per-line values. The marked-up cost
 * combines the per-portion sum with AdaosComercial and PretAmbalaj, and the VAT cost scales that
 * result. Both constructors set the same markup and packaging defaults, but only the one taking a
 * recipe fills Reteta and Produse.
 */
namespace Retete.ViewModels
{
    using Retete.Models;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// View Model-ul pentru pagina de adaugare sau editare a unui produs
    /// </summary>
    public class ReteteViewModel
    {
        private Reteta reteta;
        /// <summary>
        /// Working list of the ingredient lines; every total below is summed from this list rather
        /// than from Reteta.Produse, so adding or removing lines here changes the totals even
        /// though the recipe's own collection is a separate object.
        /// </summary>
        private List<RetetaProdus> produse;
        private string retetaNouaNume;
        private string retetaNouaCod;
        private decimal retetaNouaPret;
        private int retetaNouaMultiplicator;
        private string retetaNouaCategorie;
        private string retetaNouaCantitate;

        private int produsNouId;
        private int produsNouCod;
        private string produsNouNume;
        private decimal produsNouCantitate;

        /// <summary>
        /// Both constructors set this to -1 rather than leaving the int default of 0.
        /// </summary>
        private int idProdusSters;

        private bool clonareReteta;
        private bool tiparireReteta;
        private bool focusProdusNou;

        private string codUltimaReteta;

        private bool recalculareTotal;

        /// <summary>
        /// Used as a multiplier on the per-portion cost, not as a percentage: the default of 3
        /// means the cost is tripled.
        /// </summary>
        private decimal adaosComercial;
        /// <summary>
        /// A flat amount added once after the markup, so packaging is never multiplied by
        /// AdaosComercial; both constructors default it to 0.36.
        /// </summary>
        private decimal pretAmbalaj;

        /// <summary>
        /// Reteta pentru editare
        /// </summary>
        public Reteta Reteta
        {
            set { this.reteta = value; }
            get { return this.reteta; }
        }

        /// <summary>
        /// Produsele din reteta
        /// </summary>
        public List<RetetaProdus> Produse
        {
            set { this.produse = value; }
            get { return this.produse; }
        }

        /// <summary>
        /// Numele retetei noi
        /// </summary>
        public string RetetaNouaNume
        {
            set { this.retetaNouaNume = value; }
            get { return this.retetaNouaNume; }
        }

        /// <summary>
        /// Codul retetei noi
        /// </summary>
        public string RetetaNouaCod
        {
            set { this.retetaNouaCod = value; }
            get { return this.retetaNouaCod; }
        }

        /// <summary>
        /// Pretul retetei noi
        /// </summary>
        public decimal RetetaNouaPret
        {
            set { this.retetaNouaPret = value; }
            get { return this.retetaNouaPret; }
        }

        /// <summary>
        /// Multiplicatorul retetei noi
        /// </summary>
        public int RetetaNouaMultiplicator
        {
            set { this.retetaNouaMultiplicator = value; }
            get { return this.retetaNouaMultiplicator; }
        }

        /// <summary>
        /// Categoria retetei noi
        /// </summary>
        public string RetetaNouaCategorie
        {
            set { this.retetaNouaCategorie = value; }
            get { return this.retetaNouaCategorie; }
        }

        /// <summary>
        /// Cantitatea retetei noi
        /// </summary>
        public string RetetaNouaCantitate
        {
            set { this.retetaNouaCantitate = value; }
            get { return this.retetaNouaCantitate; }
        }

        /// <summary>
        /// ID-ul produsului nou
        /// </summary>
        public int ProdusNouID
        {
            set { this.produsNouId = value; }
            get { return this.produsNouId; }
        }

        /// <summary>
        /// Codul produsului nou
        /// </summary>
        public int ProdusNouCod
        {
            set { this.produsNouCod = value; }
            get { return this.produsNouCod; }
        }

        /// <summary>
        /// Numele produsului nou
        /// </summary>
        public string ProdusNouNume
        {
            set { this.produsNouNume = value; }
            get { return this.produsNouNume; }
        }

        /// <summary>
        /// Cantitatea produsului nou
        /// </summary>
        public decimal ProdusNouCantitate
        {
            set { this.produsNouCantitate = value; }
            get { return this.produsNouCantitate; }
        }

        /// <summary>
        /// ID-ul produsui care se sterge
        /// </summary>
        public int IDProdusSters
        {
            set { this.idProdusSters = value; }
            get { return this.idProdusSters; }
        }

        /// <summary>
        /// Cloneaza o reteta
        /// </summary>
        public bool ClonareReteta
        {
            set { this.clonareReteta = value; }
            get { return this.clonareReteta; }
        }

        /// <summary>
        /// Afisare pagina de tiparire
        /// </summary>
        public bool TiparireReteta
        {
            set { this.tiparireReteta = value; }
            get { return this.tiparireReteta; }
        }

        /// <summary>
        /// Focus in câmpul pentru adăugare produs
        /// </summary>
        public bool FocusProdusNou
        {
            set { this.focusProdusNou = value; }
            get { return this.focusProdusNou; }
        }

        /// <summary>
        /// Codul retetei cu care se lucreaza
        /// </summary>
        public string CodUltimaReteta
        {
            set { this.codUltimaReteta = value; }
            get { return this.codUltimaReteta; }
        }

        /// <summary>
        /// Recalculare totaluri
        /// </summary>
        public bool RecalculareTotal
        {
            set { this.recalculareTotal = value; }
            get { return this.recalculareTotal; }
        }

        /// <summary>
        /// Adaosul comercial
        /// </summary>
        public decimal AdaosComercial
        {
            set { this.adaosComercial = value; }
            get { return this.adaosComercial; }
        }

        public decimal PretAmbalaj
        {
            set { this.pretAmbalaj = value; }
            get { return this.pretAmbalaj; }
        }

        /// <summary>
        /// Total valoare cumparare
        /// </summary>
        public decimal TotalValoareCumparare
        {
            get
            {
                // A null list, as left by the parameterless constructor, yields 0 instead of
                // throwing; an empty list also sums to 0, and the sum is not rounded.
                if (this.Produse != null)
                {
                    return Produse.Sum(element => element.ValoareCumparare);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Total cost cumparare pentru o portie
        /// </summary>
        public decimal TotalCostCumpararePortie
        {
            get
            {
                if (this.Produse != null)
                {
                    // Same null-to-zero rule; this per-portion figure feeds TotalCostCuAdaos, so
                    // with a null Produse the marked-up cost is just PretAmbalaj.
                    return Produse.Sum(element => element.CostCumpararePortie);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Total valoare cumparare cu TVA
        /// </summary>
        public decimal TotalValoareCumparareCuTVA
        {
            get
            {
                if (this.Produse != null)
                {
                    // Sums the per-line VAT-inclusive purchase values, recomputed on every read
                    // and left unrounded.
                    return Produse.Sum(element => element.ValoareCumparareCuTVA);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Total cost cumpărare pentru o porție cu TVA
        /// </summary>
        public decimal TotalCostCumpararePortieCuTVA
        {
            get
            {
                if (this.Produse != null)
                {
                    return Produse.Sum(element => element.CostCumpararePortieCuTVA);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Total cost cu adaos
        /// </summary>
        public decimal TotalCostCuAdaos
        {
            get
            {
                // Multiplication binds before addition, so packaging is added after the markup;
                // for example a per-portion cost of 2.00 with AdaosComercial 3 and PretAmbalaj
                // 0.36 gives 2.00 × 3 + 0.36 = 6.36, with no rounding.
                return this.TotalCostCumpararePortie * this.AdaosComercial + this.PretAmbalaj;
            }
        }

        /// <summary>
        /// Total cost cu adaos și TVA
        /// </summary>
        public decimal TotalCostCuAdaosTVA
        {
            get
            {
                // Applies a fixed 1.24 factor for VAT on top of cost, markup and packaging; the
                // 6.36 example above becomes 7.8864, still unrounded, and changing the rate means
                // editing this literal.
                return this.TotalCostCuAdaos * 1.24m;
            }
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="T:Retete.ViewModels.ReteteViewModel" />.
        /// </summary>
        /// <param name="setReteta">Rețeta</param>
        public ReteteViewModel(Reteta setReteta)
        {
            this.Reteta = setReteta;
            // ToList builds a new list from the recipe's collection, so Add or Remove on Produse
            // does not change setReteta.Produse; a null setReteta throws here on the first
            // dereference.
            this.Produse = setReteta.Produse.ToList();

            this.IDProdusSters = -1;

            this.AdaosComercial = 3; 
            this.PretAmbalaj = 0.36m;
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="T:Retete.ViewModels.ReteteViewModel" />.
        /// </summary>
        public ReteteViewModel()
        {
            // This constructor leaves Reteta and Produse null, so every sum-based total reads 0
            // until Produse is assigned; ASP.NET MVC's default model binder needs a parameterless
            // constructor to create the model from posted form values.
            this.IDProdusSters = -1;

            this.AdaosComercial = 3;
            this.PretAmbalaj = 0.36m;
        }
    }
}
