/*
 * Holds one row of the production report: a product's code, name and category, its opening and
 * closing stock, and the quantities bought and sold. Every member is a plain property over a
 * private field, with no validation or calculation. A row therefore carries exactly what the code
 * building the report assigns. A new instance starts with null strings and zero quantities.
 */
namespace Retete.ViewModels
{
    /// <summary>
    /// Model-View-ul pentru raportul de producție, pentru date despre produsele dintr-un raport
    /// </summary>
    public class RaportProductieElementViewModel
    {
        private string cod;
        private string produs;
        /// <summary>
        /// Opening and closing stock are stored independently of the bought and sold quantities,
        /// and nothing here checks that they balance, so a row keeps any mismatch present in the
        /// values it is given.
        /// </summary>
        private decimal stocInitial;
        private decimal stocFinal;
        private string categorie;
        private decimal cantitateCumparata;
        private decimal cantitateVanduta;

        /// <summary>
        /// Codul produsului
        /// </summary>
        public string Cod
        {
            set { this.cod = value; }
            get { return this.cod; }
        }

        /// <summary>
        /// Numele produsului
        /// </summary>
        public string Produs
        {
            set { this.produs = value; }
            get { return this.produs; }
        }

        /// <summary>
        /// Stocul inițial al produsului
        /// </summary>
        public decimal StocInitial
        {
            set { this.stocInitial = value; }
            get { return this.stocInitial; }
        }

        /// <summary>
        /// Stocul final al produsului
        /// </summary>
        public decimal StocFinal
        {
            set { this.stocFinal = value; }
            get { return this.stocFinal; }
        }

        /// <summary>
        /// Categoria produsului
        /// </summary>
        public string Categorie
        {
            set { this.categorie = value; }
            get { return this.categorie; }
        }

        /// <summary>
        /// Cantitatea cumparata
        /// </summary>
        public decimal CantitateCumparata
        {
            set { this.cantitateCumparata = value; }
            get { return this.cantitateCumparata; }
        }

        /// <summary>
        /// Cantitatea vanduta
        /// </summary>
        public decimal CantitateVanduta
        {
            set { this.cantitateVanduta = value; }
            get { return this.cantitateVanduta; }
        }
    }
}
