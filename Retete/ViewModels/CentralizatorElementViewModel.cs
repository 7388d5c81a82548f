/*
 * Holds one summary row with Cod, Produs, Portii and Pret, and computes Valoare each time it is
 * read.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Retete.ViewModels
{
    public class CentralizatorElementViewModel
    {
        public string Cod { get; set; }

        public string Produs { get; set; }

        public decimal Portii { get; set; }

        public decimal Pret { get; set; }

        public decimal Valoare
        {
            get
            {
                // For example, a Pret of 12.50 with Portii of 3 gives 37.50.
                return Pret * Portii;
            }
        }
    }
}
