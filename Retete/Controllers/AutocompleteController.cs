/*
 * Answers jQuery UI autocomplete requests with JSON lists of recipes, products, VAT values,
 * suppliers, sale items, product categories and clients. Most actions read a search fragment from
 * the "contains" request value and a row limit from "maxRows". Each one filters an entity set with
 * that fragment, projects the fields the widget shows, and returns at most that many rows. Every
 * action uses the same entity context, and Dispose releases it.
 */
using System;   
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Retete.Models;    
// Controller that implements actions to provide JSon structures used
// by jqueryui UI elements that have autocompletion.
namespace Retete.Controllers
{
    /// <summary>
    /// Each controller instance holds one entity context, and all of its actions query through it.
    /// </summary>
    public class AutocompleteController : Controller
    {
        // Entities datacontext
        private ReteteEntities entities = new ReteteEntities();     
        // Search action for recepe
        public ActionResult Retete()
        {       
            var contains = Request["contains"];         
            // The code and name are joined with a space before matching, so a search for "R1 C"
            // finds a recipe with Cod "R1" and Nume "Ciorba".
            var results =
                from element in entities.Retete
                where (element.Cod + " " + element.Nume).Contains(contains)
                select new { element.Cod, element.Nume, element.ID, element.Pret };        
            // The limit is applied before ToArray, so it becomes part of the query. int.Parse
            // throws if maxRows is missing or not a number.
            return Json(results.Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }       
        // Search action for product
        public ActionResult Produse()
        {       
            var contains = Request["contains"];
            var results =
                from element in entities.Produse
                where (element.Cod + " " + element.Nume).Contains(contains)
                select element;     
            return Json(results.Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }   
        public ActionResult Tva()
        {       
            // This action reads no request values. It returns every distinct Tva value found on
            // receptions, with no limit.
            var results = 
                from element in entities.Receptii
                select new { Valoare = element.Tva }; 
            return Json(results.Distinct(), JsonRequestBehavior.AllowGet);
        }       
        // Search action for supplier
        public ActionResult Furnizori()
        {       
            var contains = Request["contains"];         
            var results =
                from element in entities.Receptii
                where element.FurnizorNume.Contains(contains) 
                orderby element.FurnizorNume
                select new { Nume = element.FurnizorNume, Adresa = element.FurnizorAdresa, Banca = element.FurnizorBanca, CodFiscal = element.FurnizorCodFiscal, CodRegistruComert = element.FurnizorCodRegistruComert, Cont = element.FurnizorCont, Judet = element.FurnizorJudet };
            // Receptions repeat the supplier's details, so Distinct reduces each identical set of
            // supplier fields to one entry.
            return Json(results.Distinct().Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }       
        // Search action for element used in constructing a sales receipt or an issue receipt
        public ActionResult ElementeVanzare()
        {       
            var contains = Request["contains"];         
            // Menus whose joined code and name contain "!)" are left out of the results.
            var meniuri =
                from element in entities.Meniuri
                where ((element.Cod + " " + element.Denumire).Contains(contains) && !(element.Cod + " " + element.Denumire).Contains("!)"))
                select new { Nume = element.Denumire + " (Meniu)", IDMeniu = element.ID, IDReteta = -1, IDProdus = -1, Pret = element.Pret, Cod = element.Cod};
            var retete =
                from element in entities.Retete
                where ((element.Cod + " " + element.Nume).Contains(contains))
                select new { Nume = element.Nume + " (Reteta)", IDMeniu = -1, IDReteta = element.ID, IDProdus = -1, Pret = element.Pret, Cod = element.Cod };    
            // Union also drops duplicate rows. The merged list is sorted by the suffixed name
            // before the limit is applied.
            var results = meniuri.Union(retete).OrderBy(element => element.Nume);
            return Json(results.Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }               
        // Search action for product category
        public ActionResult Categorii()
        {       
            var contains = Request["contains"];
            var results =
                from element in entities.Produse
                where element.Categorie.Contains(contains)
                select new { element.Categorie };
            return Json(results.Distinct().Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }       
        // Search action for client
        public ActionResult Clienti()
        {       
            var contains = Request["contains"];         
            var results =
                from element in entities.Vanzari
                where element.ClientNume.Contains(contains) 
                select new { element.ClientNume, element.ClientAdresa, element.ClientBanca, element.ClientCodFiscal, element.ClientCodRegistruComert, element.ClientCont, element.ClientJudet };
            // Duplicates are removed first and the results sorted by name second, so the limit
            // takes the first clients alphabetically.
            results = results.Distinct().OrderBy(element => element.ClientNume);
            return Json(results.Take(int.Parse(Request["maxRows"])).ToArray(), JsonRequestBehavior.AllowGet);
        }

        protected override void Dispose(bool disposing)
        {
            // The context is released before the base controller is disposed.
            entities.Dispose();
            base.Dispose(disposing);
        }
    }
}
