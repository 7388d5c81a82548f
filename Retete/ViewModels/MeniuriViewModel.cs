using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;
using Retete.Models;
namespace Retete.ViewModels
{   
    // The class representing the model for the Meniuri/Zi view
    public class MeniuriViewModel
    {   
        // List of meals for the selected day
        public List<Meniu> Meniuri { get; set; }
        // The selected date
        public DateTime SelectedDate { get; set; }
        // Title of the page and grid detailing what day is, today, tomorrow or has the given date
        public string Titlu
        {
            get
            {
                if (SelectedDate.Date == DateTime.Today)
                    return "Lista meniurilor de azi";
                else if (SelectedDate.AddDays(-1).Date == DateTime.Today)
                    return "Lista meniurilor de maine";
                else if (SelectedDate.AddDays(-2).Date == DateTime.Today)
                    return "Lista meniurilor de poimaine";
                else
                    return "Lista meniurilor din " + SelectedDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        // ID of the meal to be deleted
        public int IDMeniuSters { get; set; }
        // Constructor receiving the meals and the date as input
        public MeniuriViewModel(List <Meniu> setMeniuri, DateTime setSelectedDate)
        {
            Meniuri = setMeniuri;
            SelectedDate = setSelectedDate;
            IDMeniuSters = -1;
        }   
        // Empty constructor for the MeniuriViewModel
        public MeniuriViewModel()
        {
        }
    }
}
