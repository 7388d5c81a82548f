/*
 * Carries the goods receipts shown for one chosen day, the ID of a receipt to delete, and a page
 * title built from that day.
 */
using Retete.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace Retete.ViewModels
{
    public class ReceptiiViewModel
    {
        private List<Receptie> receptii;
        private Int32 idReceptieStearsa;
        private DateTime selectedDate;

        public List<Receptie> Receptii
        {
            get { return receptii; }
            set { receptii = value; }
        }

        public Int32 IDReceptieStearsa
        {
            get { return idReceptieStearsa; }
            set { idReceptieStearsa = value; }
        }

        public DateTime SelectedDate
        {
            get { return selectedDate; }
            set { selectedDate = value; }
        }

        public string Titlu
        {
            get {
                // The title is worked out on every read, comparing only the date part. The
                // invariant culture keeps '/' as the separator whatever the server culture.
                if (SelectedDate.Date == DateTime.Today)
                    return "Lista receptiilor de azi";
                else
                    return "Lista receptiilor din " + SelectedDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public ReceptiiViewModel(List<Receptie> setReceptii)
        {
            this.Receptii = setReceptii;
            // An object built without arguments leaves this at 0 and Receptii null.
            this.IDReceptieStearsa = -1;
        }

        public ReceptiiViewModel() { }
    }
}
