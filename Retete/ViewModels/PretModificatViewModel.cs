/*
 * Holds IDProdus, NumeProdus, CodProdus and UnitateMasura alongside PretVechi and PretNou as plain
 * settable properties, with no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Retete.ViewModels
{
    public class PretModificatViewModel
    {
        public int IDProdus { get; set; }
        
        public string NumeProdus { get; set; }

        public string CodProdus { get; set; }

        public string UnitateMasura { get; set; }

        public decimal PretVechi { get; set; }

        public decimal PretNou { get; set; }
    }
}
