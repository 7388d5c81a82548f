/*
 * Plain carrier for a consumption voucher screen: the stock lines to show, the category list and
 * the chosen category, the day, and an Excel export flag.
 */
using Retete.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace Retete.ViewModels
{
    public class BonConsumViewModel
    {
        /// <summary>
        /// No constructor sets anything, so Elemente and Categorii stay null and ExportExcel false
        /// until assigned.
        /// </summary>
        private List<StocViewModel> elemente;
        private List<String> categorii;
        private DateTime data;
        private string categorie;
        private bool exportExcel;

        public List<StocViewModel> Elemente
        {
            get { return elemente; }
            set { elemente = value; }
        }

        public List<String> Categorii
        {
            get { return categorii; }
            set { categorii = value; }
        }

        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        public string Categorie
        {
            get { return categorie; }
            set { categorie = value; }
        }

        public bool ExportExcel
        {
            get { return exportExcel; }
            set { exportExcel = value; }
        }
    }
}
