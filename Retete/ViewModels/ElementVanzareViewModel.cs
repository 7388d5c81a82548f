/*
 * One item of a sale being recorded: a menu, a recipe or a product (the other two IDs stay -1),
 * with its name, code, unit price and portions.
 */
namespace Retete.ViewModels
{
    public class ElementVanzareViewModel
    {
        public int ID { get; set; }
        public int IDMeniu { get; set; }
        public int IDReteta { get; set; }
        public int IDProdus { get; set; }
        public string Nume { get; set; }
        public string Cod { get; set; }
        public decimal Pret { get; set; }
        public decimal Portii { get; set; }

        public decimal Valoare
        {
            get { return Pret * Portii; }
        }

        public ElementVanzareViewModel()
        {
            IDMeniu = -1;
            IDReteta = -1;
            IDProdus = -1;
        }
    }
}
