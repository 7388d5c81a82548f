/*
 * Carries the fields of a product being added (code, category, name and unit of measure), together
 * with the code of the last product.
 */
using System.Web;

namespace Retete.ViewModels
{
    public class ProdusViewModel
    {
        /// <summary>
        /// All five strings start null. Nothing here links ProdusNouCod to CodUltimulProdus or
        /// checks either one.
        /// </summary>
        private string produsNouCod;
        private string produsNouCategorie;
        private string produsNouNume;
        private string produsNouUnitateMasura;
        private string codUltimulProdus;

        public string ProdusNouCod
        {
            get { return produsNouCod; }
            set { produsNouCod = value; }
        }
        public string ProdusNouCategorie
        {
            get { return produsNouCategorie; }
            set { produsNouCategorie = value; }
        }
        public string ProdusNouNume
        {
            get { return produsNouNume; }
            set { produsNouNume = value; }
        }
        public string ProdusNouUnitateMasura
        {
            get { return produsNouUnitateMasura; }
            set { produsNouUnitateMasura = value; }
        }
        public string CodUltimulProdus
        {
            get { return codUltimulProdus; }
            set { codUltimulProdus = value; }
        }
    }
}
