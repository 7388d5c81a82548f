/*
 * Builds the daily-menu screen for one day from a Meniu: its recipes, an empty recipe ready for
 * insertion, a title, and whether new rows may be added. The title and editability are worked out
 * once, in the main constructor, against today's date, so a model kept past midnight keeps the old
 * wording. Past days and today are read-only, and only later days can be edited.
 */
using Retete.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Retete.ViewModels
{
    public class MeniulZileiViewModel
    {
        private Meniu meniulZilei;
        private DateTime selectedDate;
        private List<MeniuReteta> retete;

        private MeniuReteta retetaNoua;

        private Int32 idRetetaStearsa;
        private string titluVizualizare;
        private string insertionRowVisibility;

        // meniul zilei
        public Meniu MeniulZilei
        {
            get { return meniulZilei; }
            set { meniulZilei = value; }
        }

        // ziua pentru care trebuie sa apara meniul
        public DateTime SelectedDate
        {
            get { return selectedDate; }
            set { selectedDate = value; }
        }

        // lista cu retetele disponibile pentru ziua respectiva
        public List<MeniuReteta> Retete
        {
            get { return retete; }
            set { retete = value; }
        }

        // reteta care trebuie inserata in meniul zilei
        public MeniuReteta RetetaNoua
        {
            get { return retetaNoua; }
            set { retetaNoua = value; }
        }

        //id-ul retetei care trebuie stearsa din meniul zilei
        public int IDRetetaStearsa
        {
            get { return idRetetaStearsa; }
            set { idRetetaStearsa = value; }
        }

         // titlul ecranului (variaza de la pagina la pagina)
        public string TitluVizualizare
        {
            get { return titluVizualizare; }
            set { titluVizualizare = value; }
        }

        // determina daca se pot face modificari in meniul zilei
        public string InsertionRowVisibility
        {
            get { return insertionRowVisibility; }
            set { insertionRowVisibility = value; }
        }

        // constructor principal. primeste ca parametru meniul zilei
        public MeniulZileiViewModel(Meniu setMeniulZilei, DateTime setSelectedDate)
        {
            MeniulZilei = setMeniulZilei;
            SelectedDate = setSelectedDate;

            // A null menu throws here. ToList makes a new list, so adding or removing entries in
            // Retete leaves the menu's own collection unchanged.
            Retete = setMeniulZilei.Retete.ToList();
            RetetaNoua = new MeniuReteta();
            IDRetetaStearsa = -1; // nu stergem nimic

            // The checks run in order, each on the date part: before today, today, today plus one,
            // today plus two, then anything later. For example, a date three days ahead fails all
            // four tests and gets the numeric date in parentheses.
            if (setSelectedDate.Date < DateTime.Today) TitluVizualizare = "Consultare meniul zilei (" + setSelectedDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ")";
            else if (setSelectedDate.Date == DateTime.Today) TitluVizualizare = "Consultare meniul zilei (astazi)";
            else if (setSelectedDate.AddDays(-1).Date == DateTime.Today) TitluVizualizare = "Configurare meniul zilei (maine)";
            else if (setSelectedDate.AddDays(-2).Date == DateTime.Today) TitluVizualizare = "Configurare meniul zilei (poimaine)";
            else TitluVizualizare = "Configurare meniul zilei (" + setSelectedDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ")";

            // Today counts as closed, so the insertion row shows only from tomorrow on. The two
            // values are CSS visibility keywords.
            if (setSelectedDate.Date <= DateTime.Today) InsertionRowVisibility = "hidden";
            else InsertionRowVisibility = "visible";
        }

        // constructor alternativ. primeste ca parametru meniul zilei si genereaza view model-ul
        public MeniulZileiViewModel(Meniu setMeniulZilei) : this(setMeniulZilei, DateTime.Today)
        {
        }

        /// <summary>
        /// Builds the object without arguments. Retete and RetetaNoua stay null, IDRetetaStearsa
        /// stays 0, and both title strings stay null.
        /// </summary>
        public MeniulZileiViewModel()
        {
        }

    }
}
