/*
 * Wraps a Meniu entity together with a list of its MeniuReteta links, plus the MeniuNou* and
 * RetetaNoua* input fields and the flags that travel with it.
 */
using Retete.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Retete.ViewModels
{
    public class MeniuViewModel
    {
        public Meniu Meniu { get; set; }

        public List<MeniuReteta> Retete { get; set; }

        public string MeniuNouCod { get; set; }

        public string MeniuNouNume { get; set; }

        public decimal MeniuNouPret { get; set; }

        public DateTime? MeniuNouValabilitate { get; set; }


        public string RetetaNouaNume { get; set; }

        public decimal RetetaNouaPortii { get; set; }
        
        public int RetetaNouaID {get;set;}
        
        public string RetetaNouaCod {get;set;}


        public int IDRetetaStearsa { get; set; }

        public string CodUltimulMeniu { get; set; }
        
        public bool FocusRetetaNoua { get; set; }
        
        public bool ClonareMeniu { get; set; }


        public MeniuViewModel(Meniu setMeniu)
        {
            Meniu = setMeniu;
            // ToList copies the links into a new list, so later additions or removals on
            // Meniu.Retete do not show up here. setMeniu must not be null, or this line throws.
            Retete = setMeniu.Retete.ToList();
            IDRetetaStearsa = -1;
        }
        
        public MeniuViewModel() {
            // Both constructors set IDRetetaStearsa to -1, so it never starts at the int default
            // of 0.
            IDRetetaStearsa = -1;
        }
    }
}
