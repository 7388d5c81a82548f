/*
 * Carries a list of StocViewModel rows, the Categorii list, the ProdusNou* input values, and the
 * filter and focus state. Titlu is worked out from SelectedDate each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

namespace Retete.ViewModels
{
    public class InventarViewModel
    {
        public List<StocViewModel> Stoc { get; set; }

        public List<string> Categorii { get; set; }

        public string ProdusNouCod { get; set; }

        public string ProdusNouNume { get; set; }

        public string ProdusNouCategorie { get; set; }

        public string ProdusNouUnitate { get; set; }

        public decimal ProdusNouCantitate { get; set; }

        public decimal ProdusNouPret { get; set; }

        public decimal ProdusNouPretVanzare { get; set; }

        public bool FocusProdusNou { get; set; }

        public bool Filtrare { get; set; }

        public int IDProdusSters { get; set; }

        public string CodUltimulProdus { get; set; }

        public string FiltruCategorie { get; set; }

        public DateTime SelectedDate { get; set; }

        public string Titlu
        {
            get
            {
                // Only the date part is compared, so any time of day today gives the first title.
                // Any other date is formatted as dd/MM/yyyy under the invariant culture, which
                // keeps "/" as the separator whatever the thread culture.
                if (SelectedDate.Date == DateTime.Today)
                    return "Stoc curent teoretic";
                else
                    return "Stoc la data " + SelectedDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }
        }


        public InventarViewModel(List<StocViewModel> setStoc)
        {
            Stoc = setStoc;
            // Sets IDProdusSters to -1. The parameterless constructor leaves it at 0 and leaves
            // Stoc null, so the two constructors start from different defaults.
            IDProdusSters = -1;
        }


        public InventarViewModel()
        {
        }
    }
}
