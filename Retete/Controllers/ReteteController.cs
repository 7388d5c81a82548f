/*
 * Lists, filters, deletes and reprices recipes, and runs create and edit forms that post back to
 * the same action many times. Each Create or Edit POST is routed by flags in the posted view
 * model, checked in a fixed order: recalculate, remove an ingredient, (on Edit) clone or print,
 * add an ingredient, and only then validate and save the recipe. Between round trips the
 * ingredient list lives only in the posted model and reaches the database at the final save. Every
 * query goes through the one context field, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Retete.Models;
using Retete.ViewModels;
using System.Linq.Expressions;
using Retete.Helpers;
using System.Web.Helpers;

namespace Retete.Controllers
{
    public class ReteteController : Controller
    {
        /// <summary>
        /// One context per controller instance, shared by every query in the action and disposed in
        /// Dispose below.
        /// </summary>
        private ReteteEntities entities = new ReteteEntities();
        //
        // GET: /Retete/
        
        public ActionResult Index()
        {
            // Read from the raw request, so query string or form values both work; a null or empty
            // value switches its condition off.
            var filtru = new
            {
                Categorie = Request["categorie"],
                Nume = Request["nume"],
            };

            // Categories come from all recipes, not the filtered ones, so the category list keeps
            // every option while a filter is active.
            IQueryable <string> categorii = from element in entities.Retete
                                            select element.Categorie;

            // Example: categorie "Supe" with nume empty returns every recipe in that category;
            // nume alone does a substring match on Nume in any category.
            var retete = from element in entities.Retete
                    where (String.IsNullOrEmpty(filtru.Categorie) || element.Categorie == filtru.Categorie) &&
                          (String.IsNullOrEmpty(filtru.Nume) || element.Nume.Contains(filtru.Nume))
                    select element;

            return View(new ReteteDeleteViewModel(retete.OrderBy(element => element.Nume).ToList())
                            {
                                Categorii = categorii.Distinct().ToList(),
                                FiltruCategorie = filtru.Categorie,
                            });
        }

        //
        // GET: /Retete/Create
        
        public ActionResult Create()
        {
            // Cod is a string, so this takes the highest code in text order; for example "9" sorts
            // above "10".
            var ultimaReteta = (from element
                                  in entities.Retete
                               orderby element.Cod descending
                               select element).FirstOrDefault();
            
            // With no recipes, CodUltimaReteta stays at its default; the multiplier starts at 10
            // either way.
            if (ultimaReteta == null)
                return View(new ReteteViewModel()
                                { 
                                    RetetaNouaMultiplicator = 10,
                                });
            else
                return View(new ReteteViewModel() 
                                {
                                    RetetaNouaMultiplicator = 10,
                                    CodUltimaReteta = ultimaReteta.Cod,
                                });
        }

        //
        // GET: /Retete/Edit/5

        
        public ActionResult Edit(int id)
        {
            var retete = from element in entities.Retete
                         where element.ID == id
                         select element;

            var query = retete.FirstOrDefault();

            // An unknown id sends the user back to the list instead of showing an empty form.
            if (query == null)
                return RedirectToAction("Index");

            // Each ingredient's product gets, in memory only, the price from its newest reception
            // divided by that reception's Gramaj; for example PretCumparare 50 with Gramaj 1000
            // gives 0.05. This action never calls SaveChanges, and a product with no reception
            // keeps its stored price.
            foreach (var element in query.Produse)
            {
                var selectie = (from filtru in entities.ReceptiiProduse
                               where filtru.Produs.ID == element.Produs.ID
                               orderby filtru.Receptie.Data descending
                               select filtru).FirstOrDefault();

                if (selectie != null)
                    element.Produs.PretCumparare = selectie.PretCumparare/selectie.Gramaj;
            }

            return View(new ReteteViewModel(query));
        }

        

        //
        // POST: /Retete/

        [HttpPost]
        public ActionResult Index(ReteteDeleteViewModel result)
        {
            // A matching IDRetetaStearsa means delete; it is checked before the price-save flag,
            // so a delete wins when both are posted.
            var selectie = (from element in entities.Retete
                           where element.ID == result.IDRetetaStearsa
                           select element).FirstOrDefault();

            if (selectie != null)
            {
                try
                {
                    entities.DeleteObject(selectie);
                    entities.SaveChanges();

                    result.IDRetetaStearsa = -1;

                    return RedirectToAction("Index");
                }
                catch
                {
                    // Any save failure is shown as the recipe being used in a menu, and the posted
                    // model is redisplayed.
                    ModelState.AddModelError(String.Empty, "Reteta este folosita intr-un meniu (nu poate fi stearsa)");
                    return View(result);
                }
            }
            else
                if (result.SalveazaPreturi)
                {
                    // Writes each posted Pret onto its stored recipe; First throws if a posted ID
                    // no longer exists. All the changes are saved together by the one SaveChanges
                    // after the loop.
                    foreach (var element in result.Retete)
                    {
                        var query = (from filtru in entities.Retete
                             where filtru.ID == element.ID
                             select filtru).First();

                        query.Pret = element.Pret;
                    }
                    entities.SaveChanges();

                    return View(result);
                }
                else
                    return RedirectToAction("Index", new { categorie = result.FiltruCategorie, nume = result.FiltruNume });
        }

        //
        // POST: /Retete/Create

        [HttpPost]
        
        public ActionResult Create(ReteteViewModel result)
        {
            //Recalculare
            if (result.RecalculareTotal)
            {
                result.RecalculareTotal = false;
                // Without clearing, the HTML helpers would show the posted values held in
                // ModelState rather than the model's current values.
                ModelState.Clear();

                return View(result);
            }

            //Stergere produs
            if (result.IDProdusSters != -1)
            {
                // IDProdusSters matches the temporary row IDs given out when ingredients are
                // added; First throws if no row has it.
                var selectie = result.Produse.First(element => element.ID == result.IDProdusSters);

                result.Produse.Remove(selectie);
                result.IDProdusSters = -1;

                ModelState.Clear();
                return View(result);
            }

            //Adaugare produs
            if (!String.IsNullOrEmpty(result.ProdusNouNume))
            {
                //Validare
                if (result.ProdusNouCantitate <= 0)
                    ModelState.AddModelError("ProdusNouCantitate", "Cantitatea trebuie sa fie mai mare decat zero");

                // The existence check rejects an ID that was typed or posted but names no product.
                if (result.ProdusNouID <= 0 || !entities.Produse.Any(element => element.ID == result.ProdusNouID))
                    ModelState.AddModelError("ProdusNouNume", "Codul nu este completat");

                if (ModelState.IsValid)
                {
                    var selectie = (from element in entities.Produse
                                  where element.ID == result.ProdusNouID
                                  select element).FirstOrDefault();

                    if (result.Produse == null)
                        result.Produse = new List<RetetaProdus>();

                    // The row carries a new Reteta holding only the multiplier and the loaded
                    // product, so the view can render the row before any recipe exists.
                    var element2 = new RetetaProdus()
                    {
                        IDProdus = result.ProdusNouID,
                        Reteta = new Reteta() { MultiplicatorCantitati = result.RetetaNouaMultiplicator },
                        Produs = selectie,
                        Cantitate = result.ProdusNouCantitate,
                    };

                    // Same newest-reception price per Gramaj as in the Edit GET, applied to the
                    // product shown in the new row.
                    var rezultat = (from filtru in entities.ReceptiiProduse
                                   where filtru.Produs.ID == selectie.ID
                                   orderby filtru.Receptie.Data descending
                                   select filtru).FirstOrDefault();

                    if (rezultat != null)
                        selectie.PretCumparare = rezultat.PretCumparare / rezultat.Gramaj;

                    // Row IDs are local to the form: an empty list gives 1, and existing IDs 1, 2,
                    // 5 give 6. They are not saved; the final save copies only IDProdus and
                    // Cantitate.
                    if (result.Produse.Count == 0)
                        element2.ID = 1;
                    else
                        element2.ID = result.Produse.Max(element => element.ID) + 1;

                    result.Produse.Add(element2);

                    // Clears the add-ingredient inputs and asks the view to focus them again,
                    // ready for the next entry.
                    result.ProdusNouID = 0;
                    result.ProdusNouNume = String.Empty;
                    result.ProdusNouCantitate = 0;
                    result.FocusProdusNou = true;

                    ModelState.Clear();
                }

                // Returned valid or not; when invalid, the errors added above are still in
                // ModelState.
                return View(result);
            }

            //Adaugare reteta

            //Validari
            if (String.IsNullOrEmpty(result.RetetaNouaNume))
                ModelState.AddModelError("RetetaNouaNume", "Numele retetei este obligatoriu");
            
            if (String.IsNullOrEmpty(result.RetetaNouaCategorie))
                ModelState.AddModelError("RetetaNouaCategorie", "Categoria retetei este obligatorie");

            if (String.IsNullOrEmpty(result.RetetaNouaCod))
                ModelState.AddModelError("RetetaNouaCod", "Codul retetei este obligatoriu");

            // Name and code uniqueness are checked against the database before the insert.
            if ((from element in entities.Retete
                 where element.Nume == result.RetetaNouaNume
                 select element).Any())

                ModelState.AddModelError("RetetaNouaNume", "Mai exista o reteta cu acelasi nume");

            if ((from element in entities.Retete
                 where element.Cod == result.RetetaNouaCod
                 select element).Any())

                ModelState.AddModelError("RetetaNouaCod", "Mai exista o reteta cu acelasi cod");
            
            if (String.IsNullOrEmpty(result.RetetaNouaCantitate))
                ModelState.AddModelError("RetetaNouaCantitate", "Cantitatea retetei este obligatorie");
            
            if (ModelState.IsValid)
            {
                var reteta = new Reteta 
                {
                    Cod = result.RetetaNouaCod,
                    Cantitate = result.RetetaNouaCantitate,
                    Nume = result.RetetaNouaNume,
                    Pret = result.RetetaNouaPret,
                    MultiplicatorCantitati = result.RetetaNouaMultiplicator,
                    Categorie = result.RetetaNouaCategorie,
                };

                // Only the product and quantity are copied, so the temporary row IDs are dropped.
                if (result.Produse != null)
                    foreach(var element in result.Produse)
                        reteta.Produse.Add(new RetetaProdus{IDProdus = element.IDProdus, Cantitate = element.Cantitate});

                entities.AddToRetete(reteta);
                // One SaveChanges inserts the recipe and all of its ingredient rows together.
                entities.SaveChanges();

                return RedirectToAction("Index");
            }

            return View(result);
        }

       

        //
        // POST: /Retete/Edit/5

        [HttpPost]
        
        public ActionResult Edit(int id, ReteteViewModel result)
        {
            //Recalculare
            if (result.RecalculareTotal)
            {
                result.RecalculareTotal = false;
                ModelState.Clear();

                return View(result);
            }

            //Stergere produs
            if (result.IDProdusSters != -1)
            {
                var selectie = result.Produse.First(element => element.ID == result.IDProdusSters);

                result.Produse.Remove(selectie);
                result.IDProdusSters = -1;

                ModelState.Clear();

                return View(result);
            }

            //Clonare reteta
            if (result.ClonareReteta)
            {
                // Cloning copies the stored recipe, not the posted edits; First throws if id is
                // unknown.
                var reteta = (from element in entities.Retete
                             where element.ID == id
                             select element).First();

                var nou = new Reteta()
                {
                    Cantitate = reteta.Cantitate,
                    Categorie = reteta.Categorie,
                    MultiplicatorCantitati = reteta.MultiplicatorCantitati,
                    Nume = reteta.Nume,
                    Pret = reteta.Pret,
                    Cod = reteta.Cod
                };

                foreach (var element in reteta.Produse)
                    nou.Produse.Add(new RetetaProdus { Cantitate = element.Cantitate, IDProdus = element.IDProdus });

                entities.AddToRetete(nou);

                // The suffixes are set after the clone is added but before saving, so the saved
                // values carry them; source ID 12 with Cod "A1" gives "A1 (12!)".
                nou.Cod = reteta.Cod + " (" + reteta.ID + "!)";
                nou.Nume = reteta.Nume + " (" + reteta.ID + "!)";

                entities.SaveChanges();

                result.ClonareReteta = false;
                ModelState.Clear();

                return RedirectToAction("Index");
            }

            //Tipareste reteta
            if (result.TiparireReteta)
            {
                // Returns the report text for this id as raw content. Only the id is passed, so
                // unsaved form edits are not in it.
                return Content(Rapoarte.GenereazaReteta(id));
            }

            //Adaugare produs
            if (!String.IsNullOrEmpty(result.ProdusNouNume))
            {
                //Validare
                if (result.ProdusNouCantitate <= 0)
                    ModelState.AddModelError("ProdusNouCantitate", "Cantitatea trebuie sa fie mai mare decat zero");

                if (result.ProdusNouID <= 0 || !entities.Produse.Any(element => element.ID == result.ProdusNouID))
                    ModelState.AddModelError("ProdusNouNume", "Codul nu este completat");

                if (ModelState.IsValid)
                {
                    var selectie  = (from element in entities.Produse
                                  where element.ID == result.ProdusNouID
                                  select element).FirstOrDefault();

                    if (result.Produse == null)
                        result.Produse = new List<RetetaProdus>();

                    // Unlike Create, the row points at the posted recipe, so it uses that recipe's
                    // current multiplier.
                    var element2 = new RetetaProdus()
                    {
                        IDProdus = result.ProdusNouID,
                        Reteta = result.Reteta,
                        Produs = selectie,
                        Cantitate = result.ProdusNouCantitate,
                    };

                    var rezultat = (from filtru in entities.ReceptiiProduse
                                   where filtru.Produs.ID == selectie.ID
                                   orderby filtru.Receptie.Data descending
                                   select filtru).FirstOrDefault();

                    if (rezultat != null)
                        selectie.PretCumparare = rezultat.PretCumparare / rezultat.Gramaj;

                    if (result.Produse.Count == 0)
                        element2.ID = 1;
                    else
                        element2.ID = result.Produse.Max(element => element.ID) + 1;

                    result.Produse.Add(element2);

                    result.ProdusNouID = 0;
                    result.ProdusNouNume = String.Empty;
                    result.ProdusNouCantitate = 0;
                    result.FocusProdusNou = true;

                    ModelState.Clear();
                }

                return View(result);
            }

            //Validari
            if (String.IsNullOrEmpty(result.Reteta.Nume))
                ModelState.AddModelError("Reteta.Nume", "Numele retetei este obligatoriu");

            if (String.IsNullOrEmpty(result.Reteta.Categorie))
                ModelState.AddModelError("Reteta.Categorie", "Categoria retetei este obligatorie");
            
            if (String.IsNullOrEmpty(result.Reteta.Cantitate))
                ModelState.AddModelError("Reteta.Cantitate", "Cantitatea retetei este obligatorie");

            if (ModelState.IsValid)
            {
                var reteta = (from element in entities.Retete
                             where element.ID == id
                             select element).First();

                reteta.Nume = result.Reteta.Nume;
                reteta.Pret = result.Reteta.Pret;
                reteta.Cod = result.Reteta.Cod;
                reteta.MultiplicatorCantitati = result.Reteta.MultiplicatorCantitati;
                reteta.Categorie = result.Reteta.Categorie;
                reteta.Cantitate = result.Reteta.Cantitate;

                // Deleting a row also removes it from reteta.Produse, which is what lets this loop
                // end. Every stored row is dropped and then rebuilt from the posted list.
                while (reteta.Produse.Count > 0)
                    entities.DeleteObject(reteta.Produse.First());

                if (result.Produse != null)
                    foreach (var element in result.Produse)
                        entities.AddToReteteProduse(new RetetaProdus { IDProdus = element.IDProdus, IDReteta = id, Cantitate = element.Cantitate });

                // Any save failure is reported as a duplicate name, whatever its real cause.
                try
                {
                    entities.SaveChanges();

                    return RedirectToAction("Index");
                }
                catch
                {
                    ModelState.AddModelError("Reteta.Nume", "Mai exista o reteta cu acelasi nume");
                    return View(result);
                }
            }
            
            return View(result);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the context created with the controller; base.Dispose runs after it.
            entities.Dispose();
            base.Dispose(disposing);
        }
    }
}
