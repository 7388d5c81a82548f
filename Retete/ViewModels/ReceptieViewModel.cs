/*
 * Holds the state of the goods receipt edit page. That state is the receipt, a working list of its
 * product lines, inputs for a line to add, fields for creating a new inventory product, and flags
 * for focus, deletion and Excel export. Each of the three totals is overridable. If a value was
 * assigned through its setter, the total returns it. Otherwise it sums the matching per-line
 * figure over Produse and rounds to two decimals, or returns 0 when there is no list. ProdusNouTVA
 * sits on a nullable flag so an unset value reads as false. The constructor taking a receipt fills
 * the list and sets defaults that the parameterless one leaves unset.
 */
namespace Retete.ViewModels
{
    using Retete.Models;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// View model-ul pentru pagina de editat receptie
    /// </summary>
    public class ReceptieViewModel
    {
        /// <summary>
        /// Null means the total was never assigned, and the getters then fall back to summing
        /// Produse. Each setter takes a non-nullable decimal, so once a total is assigned its field
        /// cannot become null again and that instance never recomputes it, even if Produse changes
        /// later.
        /// </summary>
        private decimal? totalValoare;
        private decimal? totalValoareTVA;
        private decimal? totalValoareCuTVA;

        private Receptie receptie;
        private List<ReceptieProdus> produse;

        private string produsNouInventarCod;
        private string produsNouInventarNume;
        private string produsNouInventarCategorie;
        private string produsNouInventarUnitateMasura;

        private string ultimulCodProdus;

        private string produsNouCod;
        private string produsNouNume;
        private decimal produsNouPret;
        private decimal produsNouCantitate;
        private int produsNouId;
        private decimal produsNouPretVanzare;
        private decimal produsNouValoareTVA;
        private decimal produsNouGramaj;
        /// <summary>
        /// Nullable so that "never set" can be told apart from false; the parameterless constructor
        /// leaves it null, which reads as false, while the receipt constructor sets it to true.
        /// </summary>
        private bool? produsNouTVA;

        private bool adaugaProdusInventar;
        private bool finalizareAdaugareProdusInventar;
        private bool focusProdusNou;
        private int idProdusSters;
        private bool exportExcel;

        /// <summary>
        /// Receptia
        /// </summary>
        public Receptie Receptie
        {
            set { this.receptie = value; }
            get { return this.receptie; }
        }

        /// <summary>
        /// Produsele din receptie
        /// </summary>
        public List<ReceptieProdus> Produse
        {
            set { this.produse = value; }
            get { return this.produse; }
        }

        /// <summary>
        /// Codul noului produs
        /// </summary>
        public string ProdusNouInventarCod
        {
            set { this.produsNouInventarCod = value; }
            get { return this.produsNouInventarCod; }
        }

        /// <summary>
        /// Numele noului produs
        /// </summary>
        public string ProdusNouInventarNume
        {
            set { this.produsNouInventarNume = value; }
            get { return this.produsNouInventarNume; }
        }

        /// <summary>
        /// Categoria noului produs
        /// </summary>
        public string ProdusNouInventarCategorie
        {
            set { this.produsNouInventarCategorie = value; }
            get { return this.produsNouInventarCategorie; }
        }

        /// <summary>
        /// Unitatea de mașura a noului produs
        /// </summary>
        public string ProdusNouInventarUnitateMasura
        {
            set { this.produsNouInventarUnitateMasura = value; }
            get { return this.produsNouInventarUnitateMasura; }
        }

        /// <summary>
        /// Codul ultimului produs introdus
        /// </summary>
        public string CodUltimulProdus
        {
            set { this.ultimulCodProdus = value; }
            get { return this.ultimulCodProdus; }
        }

        /// <summary>
        /// Codul noului produs din inventar
        /// </summary>
        public string ProdusNouCod
        {
            set { this.produsNouCod = value; }
            get { return this.produsNouCod; }
        }

        /// <summary>
        /// Numele noului produs din inventar
        /// </summary>
        public string ProdusNouNume
        {
            set { this.produsNouNume = value; }
            get { return this.produsNouNume; }
        }

        /// <summary>
        /// Pretul noului produs ce urmeaza a fi introdus
        /// </summary>
        public decimal ProdusNouPret
        {
            set { this.produsNouPret = value; }
            get { return this.produsNouPret; }
        }

        /// <summary>
        /// Cantitatea noului produs ce urmeaza a fi introdus
        /// </summary>
        public decimal ProdusNouCantitate
        {
            set { this.produsNouCantitate = value; }
            get { return this.produsNouCantitate; }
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
        /// Prețul de vânzare al produsului nou
        /// </summary>
        public decimal ProdusNouPretVanzare
        {
            set { this.produsNouPretVanzare = value; }
            get { return this.produsNouPretVanzare; }
        }

        /// <summary>
        /// Valoarea TVA a produsului nou
        /// </summary>
        public decimal ProdusNouValoareTVA
        {
            set { this.produsNouValoareTVA = value; }
            get { return this.produsNouValoareTVA; }
        }

        /// <summary>
        /// Gramajul unui produs
        /// </summary>
        public decimal ProdusNouGramaj
        {
            set { this.produsNouGramaj = value; }
            get { return this.produsNouGramaj; }
        }

        /// <summary>
        /// Starea TVA a produsului nou
        /// </summary>
        public bool ProdusNouTVA
        {
            set { this.produsNouTVA = value; }
            get
            {
                // Reading .Value on a null flag would throw, so the null case is mapped to false
                // first.
                if (this.produsNouTVA != null)
                    return this.produsNouTVA.Value;
                else return false;
            }
        }

        /// <summary>
        /// Adaugă un produs nou în baza de date a inventarului
        /// </summary>
        public bool AdaugaProdusInventar
        {
            set { this.adaugaProdusInventar = value; }
            get { return this.adaugaProdusInventar; }
        }

        /// <summary>
        /// Finalizarea adaugării produsului nou
        /// </summary>
        public bool FinalizareAdaugareProdusInventar
        {
            set { this.finalizareAdaugareProdusInventar = value; }
            get { return this.finalizareAdaugareProdusInventar; }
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
        /// ID-ul produsui care se sterge
        /// </summary>
        public int IDProdusSters
        {
            set { this.idProdusSters = value; }
            get { return this.idProdusSters; }
        }

        /// <summary>
        /// Exportul receptiei
        /// </summary>
        public bool ExportExcel
        {
            set { this.exportExcel = value; }
            get { return this.exportExcel; }
        }

        /// <summary>
        /// Valoarea totala
        /// </summary>
        public decimal TotalValoare
        {
            set { this.totalValoare = value; }
            get
            {
                // An assigned total takes precedence over the line sum and is returned as is,
                // without the two-decimal rounding applied to computed sums.
                if (this.totalValoare != null)
                    return (decimal)this.totalValoare;

                else if (this.Produse != null)
                {
                    // Lines are summed at full precision and rounded once; decimal.Round with no
                    // mode uses banker's rounding, so 12.345 becomes 12.34 while 12.355 becomes
                    // 12.36.
                    return decimal.Round(Produse.Sum(element => element.Valoare), 2);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Valoarea totala cu TVA
        /// </summary>
        public decimal TotalValoareTVA
        {
            set { this.totalValoareTVA = value; }
            get
            {
                if (this.totalValoareTVA != null)
                    return (decimal)this.totalValoareTVA;

                else if (this.Produse != null)
                {
                    // Sums the per-line VAT amounts (ValoareTVA), with the same precedence and
                    // rounding as TotalValoare.
                    return decimal.Round(Produse.Sum(element => element.ValoareTVA), 2);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Valoarea totala cu TVA
        /// </summary>
        public decimal TotalValoareCuTVA
        {
            set { this.totalValoareCuTVA = value; }
            get
            {
                if (this.totalValoareCuTVA != null)
                    return (decimal)this.totalValoareCuTVA;

                else if (this.Produse != null)
                {
                    // Each total is rounded on its own. Even if every line's ValoareCuTVA were
                    // Valoare plus ValoareTVA, the results can differ by 0.01: sums of 1.005 and
                    // 2.005 round to 1.00 and 2.00, while their combined 3.010 rounds to 3.01.
                    return decimal.Round(Produse.Sum(element => element.ValoareCuTVA), 2);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="ReceptieViewModel"/>. 
        /// </summary>
        /// <param name="setReceptie">The set receptie.</param>
        public ReceptieViewModel(Receptie setReceptie)
        {
            this.Receptie = setReceptie;
            // ToList builds a new list, so Add or Remove on Produse does not change
            // setReceptie.Produse; a null setReceptie throws here.
            this.Produse = setReceptie.Produse.ToList();

            // Only this constructor sets the delete id to -1 and clears ExportExcel; the
            // parameterless one leaves IDProdusSters at 0.
            this.IDProdusSters = -1;
            this.ExportExcel = false;

            // Defaults the new-line VAT flag to true by filling the nullable backing field, so a
            // receipt-built model no longer hits the null-as-false case.
            this.ProdusNouTVA = true;
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="ReceptieViewModel"/>. 
        /// </summary>
        public ReceptieViewModel()
        {
            
        }
    }
}
