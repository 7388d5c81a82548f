/*
 * Manages receipts (Receptii) and their product lines through one Entity Framework context held by
 * the controller instance. The GET actions list the receipts for a day, prefill a new receipt with
 * the next number, or load a saved one. The POST Create and Edit actions are multi-step forms
 * whose flags and marker fields decide what a post does: open the add-to-inventory form, save a
 * new product, export a report, remove or add a line in the posted model, or persist the receipt.
 * Lines and totals live only in the round-tripped view model until that final step, which stores
 * the posted totals as the receipt's correction values. Deletion is posted to Index through
 * IDReceptieStearsa.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Retete.Models;
using Retete.Helpers;
using Retete.ViewModels;

namespace Retete.Controllers
{
    public class ReceptiiController : Controller
    {
        /// <summary>
        /// One context serves every action of this controller instance and is disposed in Dispose;
        /// entities read through it stay tracked, which the Edit save relies on.
        /// </summary>
        ReteteEntities entities = new ReteteEntities();

        //
        // GET: /

        public ActionResult Index(int? year, int? month, int? day)
        {
            // With no day in the route the list shows today; when a day is given, year and month
            // are read as well, so all three must be supplied together.
            DateTime selectedDate = DateTime.Today;
            if (day.HasValue)
            {
                selectedDate = new DateTime(year.Value, month.Value, day.Value);
            }

            // Matches receipts whose Data equals the selected day exactly, highest number first.
            var receptii = (from element in entities.Receptii where element.Data == selectedDate orderby element.Numar descending select element).ToList();

            var result = new ReceptiiViewModel(receptii);
            result.SelectedDate = selectedDate;
            return View(result);
        }

        //
        // GET: /Receptii/Create

        public ActionResult Create()
        {
            // The latest receipt by date, then by number within that date, drives both the
            // numbering and the default VAT rate.
            var ultimaReceptie = (from element in entities.Receptii orderby element.Data descending, element.Numar descending select element).FirstOrDefault();
            // The product whose Cod sorts last in the store's ordering; its code goes to the view,
            // or null when there are no products.
            var ultimulProdus = (from element in entities.Produse orderby element.Cod descending select element).FirstOrDefault();

            // With no receipts yet, numbering starts at 1 with a 24.00 VAT rate.
            if (ultimaReceptie == null)
            {
                return View(new ReceptieViewModel(new Receptie()
                {
                    Data = DateTime.Today,
                    Tva = 24.00M,
                    Numar = 1
                })
                { CodUltimulProdus = ultimulProdus?.Cod });
            }
            else if ((ultimaReceptie.Data.Month == DateTime.Today.Month) && (ultimaReceptie.Data.Year == DateTime.Today.Year))
            {
                // Numbering restarts each calendar month: a last receipt numbered 7 from the
                // current month and year gives 8, and its VAT rate is kept.
                return View(new ReceptieViewModel(new Receptie()
                {
                    Data = DateTime.Today,
                    Tva = ultimaReceptie.Tva,
                    Numar = ultimaReceptie.Numar + 1
                })
                {
                    CodUltimulProdus = ultimulProdus?.Cod
                });
            }
            else
            {
                // A last receipt from any earlier month restarts the numbering at 1 while carrying
                // its VAT rate forward.
                return View(new ReceptieViewModel(new Receptie()
                {
                    Data = DateTime.Today,
                    Tva = ultimaReceptie.Tva,                    
                    Numar = 1
                })
                {
                    CodUltimulProdus = ultimulProdus?.Cod
                });
            }
        }

        //
        // GET: /Receptii/Edit/5

        public ActionResult Edit(int id)
        {
            // Looks the receipt up by ID; a missing ID sends the user back to the list instead of
            // failing.
            var receptie = (from element in entities.Receptii where element.ID == id select element).FirstOrDefault();
            var ultimulProdus = (from element in entities.Produse orderby element.Cod descending select element).FirstOrDefault();

            if (receptie == null)
            {
                return RedirectToAction("Index");
            }

            // Totals are shown from the stored correction fields rather than recomputed from the
            // lines, so the form starts from what was last saved.
            return View(new ReceptieViewModel(receptie)
                {
                    TotalValoare = receptie.CorectieValoare,
                    TotalValoareCuTVA = receptie.CorectieValoareCuTva,
                    TotalValoareTVA = receptie.CorectieValoareTva,
                    CodUltimulProdus = ultimulProdus?.Cod
                });
        }

        //
        // POST: /Receptii/Index

        [HttpPost]
        public ActionResult Index(ReceptiiViewModel result)
        {
            // IDReceptieStearsa carries the receipt chosen for deletion; when nothing matches, the
            // list is simply reloaded.
            var receptie = (from element in entities.Receptii where element.ID == result.IDReceptieStearsa select element).FirstOrDefault();

            if (receptie != null)
            {
                try
                {
                    // If deleting or saving throws, the catch adds a general model error and
                    // redisplays the posted model instead of redirecting.
                    entities.DeleteObject(receptie);
                    entities.SaveChanges();

                    result.IDReceptieStearsa = -1;
                    
                    return RedirectToAction("Index");
                }
                catch
                {
                    ModelState.AddModelError(string.Empty, "Receptia nu poate fi stearsa");
                    return View(result);
                }
            }
            else
            {
                return RedirectToAction("Index");
            }
        }

        //
        // POST: /Receptii/Create

        [HttpPost]
        public ActionResult Create(ReceptieViewModel result)
        {
            // Branch order matters: the flags and markers are tested before ProdusNouNume, so a
            // post that sets one of them never also adds a line with the typed name. This first
            // step opens the add-to-inventory form with the typed name already filled in as the
            // new product's name.
            if (result.AdaugaProdusInventar)
            {
                result.AdaugaProdusInventar = false;
                result.ProdusNouInventarNume = result.ProdusNouNume;
                return View("AdaugareProdusInventar", result);
            }
            else if (result.FinalizareAdaugareProdusInventar)
            {
                // Each missing field adds its own error keyed to that input, and every check runs,
                // so the form lists all problems at once.
                if (string.IsNullOrEmpty(result.ProdusNouInventarCod))
                {
                    ModelState.AddModelError("ProdusNouInventarCod", "Codul trebuie completat");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarNume))
                {
                    ModelState.AddModelError("ProdusNouInventarNume", "Numele produsului trebuie completat");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarUnitateMasura))
                {
                    ModelState.AddModelError("ProdusNouInventarUnitateMasura", "Unitatea de masura trebuie completata");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarCategorie))
                {
                    ModelState.AddModelError("ProdusNouInventarCategorie", "Categoria produsului trebuie completata");
                }

                // Product codes must be unique; a code already in use adds a second error on the
                // same field.
                if (entities.Produse.Any(element => element.Cod == result.ProdusNouInventarCod))
                {
                    ModelState.AddModelError("ProdusNouInventarCod", "Mai exista un produs cu acest cod");
                }

                // IsValid also reflects binding errors from the post, not only the checks above.
                if (ModelState.IsValid)
                {
                    var produs = new Produs()
                    {
                        Cod = result.ProdusNouInventarCod,
                        Categorie = result.ProdusNouInventarCategorie,
                        Nume = result.ProdusNouInventarNume,
                        UnitateMasura = result.ProdusNouInventarUnitateMasura
                    };

                    // The product is saved at once, independent of the receipt, so it stays in the
                    // inventory even if the receipt is never saved.
                    entities.AddToProduse(produs);
                    entities.SaveChanges();

                    // Returns to the receipt form with the new product as the pending line. Its
                    // name, code and ID fill the new-line inputs, and clearing ModelState makes
                    // the HTML helpers render these model values instead of the posted ones, which
                    // they would otherwise prefer.
                    result.FinalizareAdaugareProdusInventar = false;
                    result.FocusProdusNou = true;
                    result.ProdusNouNume = produs.Nume;
                    result.ProdusNouCod = produs.Cod;
                    // The ID is read after SaveChanges, when the context holds the new product's
                    // key.
                    result.ProdusNouID = produs.ID;

                    ModelState.Clear();

                    return View(result);
                }
                else
                {
                    return View("AdaugareProdusInventar", result);
                }
            }
            else if (result.ExportExcel)
            {
                // The flag is reset so the round-tripped form doesn't export again; the report is
                // built from the posted, unsaved model and returned as raw content.
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportProfitModificat(result));
            }
            else if (result.IDProdusSters != -1)
            {
                // IDProdusSters is a line ID local to the posted list, with -1 meaning none; First
                // throws if no line has that ID.
                var produs = result.Produse.First(element => element.ID == result.IDProdusSters);
                result.Produse.Remove(produs);

                result.IDProdusSters = -1;

                // Each total is the sum of the lines' values, rounded to two decimals with
                // Math.Round's default to-even midpoint rule, so a sum of 2.125 becomes 2.12.
                result.TotalValoare = Math.Round((from element in result.Produse select element.Valoare).Sum(), 2);
                result.TotalValoareCuTVA = Math.Round((from element in result.Produse select element.ValoareCuTVA).Sum(), 2);
                result.TotalValoareTVA = Math.Round((from element in result.Produse select element.ValoareTVA).Sum(), 2);

                // Cleared so the view redisplays the shortened list and new totals rather than the
                // posted values.
                ModelState.Clear();

                return View(result);
            }
            else if (!string.IsNullOrEmpty(result.ProdusNouNume))
            {
                // A name without a code means no existing product was picked. ModelState is
                // cleared so only this error shows, and AdaugaProdusInventar is set on the model,
                // so a post that carries it back opens the add-to-inventory step.
                if (string.IsNullOrEmpty(result.ProdusNouCod))
                {
                    ModelState.Clear();
                    ModelState.AddModelError("ProdusNouCod", "Codul trebuie sa fie completat");
                    result.AdaugaProdusInventar = true;
                }

                // This check comes after the clear above, so its error is kept; zero and negative
                // quantities are refused.
                if (result.ProdusNouCantitate <= 0)
                {
                    ModelState.AddModelError("ProdusNouCantitate", "Cantitatea trebuie sa fie mai mare decat zero");
                }

                if (ModelState.IsValid)
                {
                    // The first line of a new receipt arrives with no list.
                    if (result.Produse == null) result.Produse = new List<ReceptieProdus>();

                    // The product comes from the store by the ID picked in the form, not by the
                    // typed name or code.
                    var produs = entities.Produse.FirstOrDefault(element => element.ID == result.ProdusNouID);

                    var receptieProdus = new ReceptieProdus()
                    {
                        IDProdus = produs.ID,
                        AdmiteTVA = result.ProdusNouTVA,
                        Gramaj = result.ProdusNouGramaj,
                        Produs = produs,
                        Cantitate = result.ProdusNouCantitate,
                        PretCumparare = result.ProdusNouPret,
                        Receptie = result.Receptie,
                        PretVanzare = result.ProdusNouPretVanzare
                    };

                    if (result.Produse.Count == 0) receptieProdus.ID = 1;
                    else receptieProdus.ID = result.Produse.Max(element => element.ID) + 1;

                    result.Produse.Add(receptieProdus);

                    // Clears the new-line inputs for the next entry, setting Gramaj back to 1 and
                    // ProdusNouTVA back to true.
                    result.ProdusNouNume = string.Empty;
                    result.ProdusNouCantitate = 0;
                    result.ProdusNouGramaj = 1;
                    result.ProdusNouPret = 0;
                    result.ProdusNouPretVanzare = 0;
                    result.FocusProdusNou = true;
                    result.ProdusNouTVA = true;
                    result.ProdusNouCod = string.Empty;

                    // Uses the same two-decimal, to-even rounding as after a removal.
                    result.TotalValoare = Math.Round((from element in result.Produse select element.Valoare).Sum(), 2);
                    result.TotalValoareCuTVA = Math.Round((from element in result.Produse select element.ValoareCuTVA).Sum(), 2);
                    result.TotalValoareTVA = Math.Round((from element in result.Produse select element.ValoareTVA).Sum(), 2);

                    ModelState.Clear();
                }

                return View(result);
            }
            else
            {
                // Final save, reached when a post has no flag, no marker and no pending name. Each
                // posted line is copied into a fresh ReceptieProdus attached to the receipt,
                // without the form-local ID or the Produs reference, so only IDProdus links the
                // product.
                if (result.Produse != null)
                {
                    foreach (var element in result.Produse)
                    {
                        var produsExistent = entities.Produse.First(produs => produs.ID == element.IDProdus);
                        result.Receptie.Produse.Add(
                            new ReceptieProdus()
                            {
                                Cantitate = element.Cantitate,
                                AdmiteTVA = element.AdmiteTVA,
                                Gramaj = element.Gramaj,
                                PretCumparare = element.PretCumparare,
                                IDProdus = element.IDProdus,
                                PretVanzare = element.PretVanzare
                            }
                        );
                    }
                }

                // The posted totals become the correction values that Edit later shows; they are
                // stored as sent, not recomputed here.
                result.Receptie.CorectieValoare = result.TotalValoare;
                result.Receptie.CorectieValoareCuTva = result.TotalValoareCuTVA;
                result.Receptie.CorectieValoareTva = result.TotalValoareTVA;

                // A single SaveChanges inserts the receipt together with its attached lines.
                entities.AddToReceptii(result.Receptie);
                entities.SaveChanges();
                return RedirectToAction("Index");
            }
        }

        //
        // POST: /Receptii/Edit/5

        [HttpPost]
        public ActionResult Edit(int id, ReceptieViewModel result)
        {
            // Runs the same steps in the same branch order as Create; only the final save differs,
            // updating the stored receipt whose ID is id.
            if (result.AdaugaProdusInventar)
            {
                result.AdaugaProdusInventar = false;
                result.ProdusNouInventarNume = result.ProdusNouNume;
                return View("AdaugareProdusInventar", result);
            }
            else if (result.FinalizareAdaugareProdusInventar)
            {
                if (string.IsNullOrEmpty(result.ProdusNouInventarCod))
                {
                    ModelState.AddModelError("ProdusNouInventarCod", "Codul trebuie completat");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarNume))
                {
                    ModelState.AddModelError("ProdusNouInventarNume", "Numele produsului trebuie completat");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarUnitateMasura))
                {
                    ModelState.AddModelError("ProdusNouInventarUnitateMasura", "Unitatea de masura trebuie completata");
                }

                if (string.IsNullOrEmpty(result.ProdusNouInventarCategorie))
                {
                    ModelState.AddModelError("ProdusNouInventarCategorie", "Categoria produsului trebuie completata");
                }

                if (entities.Produse.Any(element => element.Cod == result.ProdusNouInventarCod))
                {
                    ModelState.AddModelError("ProdusNouInventarCod", "Mai exista un produs cu acest cod");
                }

                if (ModelState.IsValid)
                {
                    var produs = new Produs()
                    {
                        Cod = result.ProdusNouInventarCod,
                        Categorie = result.ProdusNouInventarCategorie,
                        Nume = result.ProdusNouInventarNume,
                        UnitateMasura = result.ProdusNouInventarUnitateMasura
                    };

                    entities.AddToProduse(produs);
                    entities.SaveChanges();

                    result.FinalizareAdaugareProdusInventar = false;
                    result.FocusProdusNou = true;
                    result.ProdusNouNume = produs.Nume;
                    result.ProdusNouCod = produs.Cod;
                    result.ProdusNouID = produs.ID;

                    ModelState.Clear();

                    return View(result);
                }
                else
                {
                    return View("AdaugareProdusInventar", result);
                }
            }
            else if (result.ExportExcel)
            {
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportProfitModificat(result));
            }
            else if (result.IDProdusSters != -1)
            {
                var produs = result.Produse.First(element => element.ID == result.IDProdusSters);
                result.Produse.Remove(produs);

                result.IDProdusSters = -1;

                result.TotalValoare = Math.Round((from element in result.Produse select element.Valoare).Sum(), 2);
                result.TotalValoareCuTVA = Math.Round((from element in result.Produse select element.ValoareCuTVA).Sum(), 2);
                result.TotalValoareTVA = Math.Round((from element in result.Produse select element.ValoareTVA).Sum(), 2);

                ModelState.Clear();

                return View(result);
            }
            else if (!string.IsNullOrEmpty(result.ProdusNouNume))
            {
                if (string.IsNullOrEmpty(result.ProdusNouCod))
                {
                    ModelState.Clear();
                    ModelState.AddModelError("ProdusNouCod", "Codul trebuie sa fie completat");
                    result.AdaugaProdusInventar = true;
                }

                if (result.ProdusNouCantitate <= 0)
                {
                    ModelState.AddModelError("ProdusNouCantitate", "Cantitatea trebuie sa fie mai mare decat zero");
                }

                if (ModelState.IsValid)
                {
                    if (result.Produse == null) result.Produse = new List<ReceptieProdus>();

                    // Adds the line as in Create. It still points at the posted receipt model, and
                    // nothing is saved until the final branch.
                    var produs = entities.Produse.FirstOrDefault(element => element.ID == result.ProdusNouID);
                    var receptie = entities.Receptii.First(element => element.ID == id);

                    var receptieProdus = new ReceptieProdus()
                    {
                        IDProdus = produs.ID,
                        AdmiteTVA = result.ProdusNouTVA,
                        Gramaj = result.ProdusNouGramaj,
                        Produs = produs,
                        Cantitate = result.ProdusNouCantitate,
                        PretCumparare = result.ProdusNouPret,
                        Receptie = result.Receptie,
                        PretVanzare = result.ProdusNouPretVanzare
                    };

                    if (result.Produse.Count == 0) receptieProdus.ID = 1;
                    else receptieProdus.ID = result.Produse.Max(element => element.ID) + 1;

                    result.Produse.Add(receptieProdus);

                    result.ProdusNouNume = string.Empty;
                    result.ProdusNouCantitate = 0;
                    result.ProdusNouGramaj = 1;
                    result.ProdusNouPret = 0;
                    result.ProdusNouPretVanzare = 0;
                    result.FocusProdusNou = true;
                    result.ProdusNouTVA = true;
                    result.ProdusNouCod = string.Empty;

                    result.TotalValoare = Math.Round((from element in result.Produse select element.Valoare).Sum(), 2);
                    result.TotalValoareCuTVA = Math.Round((from element in result.Produse select element.ValoareCuTVA).Sum(), 2);
                    result.TotalValoareTVA = Math.Round((from element in result.Produse select element.ValoareTVA).Sum(), 2);

                    ModelState.Clear();
                }

                return View(result);
            }
            else
            {
                // Final save: the tracked receipt is loaded and its header fields are overwritten
                // from the post, so SaveChanges issues an update. First throws if no receipt has
                // this ID.
                var receptie = entities.Receptii.First(element => element.ID == id);

                receptie.Data = result.Receptie.Data;
                receptie.FurnizorAdresa = result.Receptie.FurnizorAdresa;
                receptie.FurnizorBanca = result.Receptie.FurnizorBanca;
                receptie.FurnizorCodFiscal = result.Receptie.FurnizorCodFiscal;
                receptie.FurnizorCodRegistruComert = result.Receptie.FurnizorCodRegistruComert;
                receptie.FurnizorCont = result.Receptie.FurnizorCont;
                receptie.FurnizorJudet = result.Receptie.FurnizorJudet;
                receptie.FurnizorNume = result.Receptie.FurnizorNume;
                receptie.Numar = result.Receptie.Numar;
                receptie.Tva = result.Receptie.Tva;

                // The posted totals replace the stored corrections, as in Create.
                receptie.CorectieValoare = result.TotalValoare;
                receptie.CorectieValoareCuTva = result.TotalValoareCuTVA;
                receptie.CorectieValoareTva = result.TotalValoareTVA;
                
                receptie.TipDocumentLivrare = result.Receptie.TipDocumentLivrare;
                receptie.NumarDocumentLivrare = result.Receptie.NumarDocumentLivrare;

                // Lines are replaced wholesale rather than matched. DeleteObject also removes the
                // line from receptie.Produse, so the count drops on each pass and the loop ends;
                // deleting inside a foreach over that collection would change it while it is being
                // enumerated.
                while (receptie.Produse.Count > 0)
                {
                    var receptieProdus = receptie.Produse.First();
                    var produs = entities.Produse.First(element => element.ID == receptieProdus.IDProdus);

                    entities.DeleteObject(receptieProdus);
                }

                // New rows are linked to the receipt through IDReceptie = id; a null list leaves
                // the receipt with no lines.
                if (result.Produse != null)
                {
                    foreach (var element in result.Produse)
                    {
                        var produsExistent = entities.Produse.First(produs => produs.ID == element.IDProdus);
                        entities.ReceptiiProduse.AddObject(
                            new ReceptieProdus()
                            {
                                Cantitate = element.Cantitate,
                                AdmiteTVA = element.AdmiteTVA,
                                Gramaj = element.Gramaj,
                                PretCumparare = element.PretCumparare,
                                IDProdus = element.IDProdus,
                                IDReceptie = id,
                                PretVanzare = element.PretVanzare
                            }
                        );
                    }
                }

                // One SaveChanges sends the header update, the line deletions and the insertions
                // together.
                entities.SaveChanges();
                return RedirectToAction("Index");
            }
        }

        /// <summary>
        /// Disposes the shared context along with the controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            entities.Dispose();
            base.Dispose(disposing);
        }
    }
}
