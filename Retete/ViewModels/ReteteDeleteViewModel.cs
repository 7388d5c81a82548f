/*
 * Carries the state of the page that lists recipes for selection and deletion. It holds the recipe
 * list, the category list, the name and category filter strings, the id chosen for deletion and a
 * flag for saving price settings. No filtering or lookup happens here, because the filters are
 * only carried alongside the list. The two constructors initialise different members.
 */
namespace Retete.ViewModels
{
    using Retete.Models;
    using System.Collections.Generic;

    /// <summary>
    /// View Model-ul pentru pagina de selectare și ștergere rețetă
    /// </summary>
    public class ReteteDeleteViewModel
    {
        /// <summary>
        /// Stored exactly as passed in, so the caller and this model refer to the same list
        /// instance.
        /// </summary>
        private List<Reteta> retete;
        private List<string> categorii;
        private int idRetetaStearsa;
        private string filtruCategorie;
        private string filtruNume;
        private bool salveazaPreturi;

        /// <summary>
        /// Lista rețetelor
        /// </summary>
        public List<Reteta> Retete
        {
            set { this.retete = value; }
            get { return this.retete; }
        }

        /// <summary>
        /// Lista categoriilor
        /// </summary>
        public List<string> Categorii
        {
            set { this.categorii = value; }
            get { return this.categorii; }
        }

        /// <summary>
        /// ID-ul rețetei care se șterge
        /// </summary>
        public int IDRetetaStearsa
        {
            set { this.idRetetaStearsa = value; }
            get { return this.idRetetaStearsa; }
        }

        /// <summary>
        /// Filtru după categorie
        /// </summary>
        public string FiltruCategorie
        {
            set { this.filtruCategorie = value; }
            get { return this.filtruCategorie; }
        }

        /// <summary>
        /// Filtru după nume
        /// </summary>
        public string FiltruNume
        {
            set { this.filtruNume = value; }
            get { return this.filtruNume; }
        }

        /// <summary>
        /// Salvează setările de preț
        /// </summary>
        public bool SalveazaPreturi
        {
            set { this.salveazaPreturi = value; }
            get { return this.salveazaPreturi; }
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="ReteteDeleteViewModel"/>.
        /// </summary>
        /// <param name="setRetete">The set retete.</param>
        public ReteteDeleteViewModel(List<Reteta> setRetete)
        {
            this.Retete = setRetete;

            // Only this constructor sets the delete id to -1. The parameterless one leaves
            // IDRetetaStearsa at 0 and Retete, Categorii and both filters null, so a model built
            // that way reports 0 and null lists.
            this.IDRetetaStearsa = -1;
        }

        /// <summary>
        /// Inițializează o nouă instanță a clasei <see cref="ReteteDeleteViewModel"/>. 
        /// </summary>
        public ReteteDeleteViewModel()
        {
            
        }
    }
}
