using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using Retete.Models;
namespace Retete.ViewModels
{
    // Class representing the model of the Vanzari/Zi views
    public class VanzariViewModel
    {   
        // List of sales
        public List<Vanzare> Vanzari { get; set; }  
        // ID of the sales receipt to be deleted
        public int IDElementSters { get; set; }
        // The selected date
        public DateTime SelectedDate { get; set; }
        // Method calculating total value of all receipts
        public decimal Valoare 
        {
            get
            {
                if (Vanzari != null)
                    return Vanzari.Sum(element => element.Valoare);
                else
                    return 0;
            }
        }
        // Method calculating total value of cash and transfer receipts only
        public decimal ValoareCasa
        {
            get
            {
                if (Vanzari != null)
                    return 
                        Vanzari.Where(element => element.Tip == "Plata numerar" || element.Tip =="Plata prin virament").Sum(element => element.Valoare);
                else
                    return 0;       
            }
        }
    }
}
