/*
 * Serves the sales pages: it lists one day's sales and deletes them, builds a new sale over
 * several form posts, stores it with its line items and vouchers, and shows or exports the stock
 * and sales reports built by Rapoarte. The entities context field is the one database path shared
 * by every action. Create GET seeds the form, and Create POST then handles one action per round
 * trip until a post sets InregistreazaVanzare. That post saves the sale, can write an item file
 * and start an external program named in appSettings, and then either returns invoice content or
 * starts a fresh form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Retete.Helpers;
using Retete.Models;
using Retete.ViewModels;
using System.Configuration;
using System.Globalization;

namespace Retete.Controllers
{
    /// <summary>
    /// MVC creates one controller per request, so the entities field and everything tracked by it
    /// live for a single request and are released in Dispose.
    /// </summary>
    public class VanzariController : Controller
    {
        /// <summary>
        /// Every query, DeleteObject and SaveChanges in this controller goes through this one
        /// context, so all the changes made in an action are committed together by that action's
        /// SaveChanges call.
        /// </summary>
        private ReteteEntities entities = new ReteteEntities();

        /// <summary>
        /// If day has a value, year and month must have values too, or .Value throws
        /// InvalidOperationException; an impossible date such as day 31 in a 30-day month makes the
        /// DateTime constructor throw ArgumentOutOfRangeException. Without day, year and month are
        /// ignored and today is shown.
        /// </summary>
        public ActionResult Index(int? year, int? month, int? day)
        {
            if (day.HasValue)
            {
                DateTime selectedDate = new DateTime(year.Value, month.Value, day.Value);
                // The match is exact equality with a midnight DateTime, so a sale is listed only
                // when its stored Data is that date with a zero time part.
                List<Vanzare> vanzari = entities.Vanzari.Where(element => element.Data.Value == selectedDate).ToList();

                return View(new VanzariViewModel { Vanzari = vanzari, SelectedDate = selectedDate });
            }
            else
            {
                return View(new VanzariViewModel { Vanzari = entities.Vanzari.Where(element => element.Data.Value == DateTime.Today).ToList(), SelectedDate = DateTime.Today });
            }
        }

        /// <summary>
        /// Seeds the new-sale form with today's date and with EmiteBon and TiparesteProdusele set,
        /// so a sale issues a receipt by default.
        /// </summary>
        public ActionResult Create()
        {
            // These strings are what the user picks as TipVanzare; Create POST compares TipVanzare
            // with "Plata prin virament" to choose the payment line it writes to the item file.
            List<string> tipuriVanzare = new List<string> { "Plata numerar", "Plata prin virament", "Masa personal", "Marfa degradata" };

            // Every stored VanzareBon value is offered as a starting voucher row with Numar 0,
            // after Distinct has removed repeated projections.
            return View(new VanzareViewModel(entities.VanzariBonuri.Select(element => new VanzareBonViewModel { ValoareBon = element.ValoareBon, Numar = 0 }).Distinct().ToList())
            {
                TipuriVanzare = tipuriVanzare,

                Data = DateTime.Today,
                EmiteBon = true,
                TiparesteProdusele = true
            });
        }

        /// <summary>
        /// Opens the report on today's data with an empty category; the view later posts back to
        /// the BonConsum overload below.
        /// </summary>
        public ActionResult BonConsum()
        {
            List<StocViewModel> elementeRaport = Rapoarte.GenereazaVanzari(DateTime.Today, string.Empty);

            List<string> categorii = elementeRaport.Select(element => element.Categorie).Distinct().ToList();
            // The empty string is put first so the category list shown by the view starts with a
            // blank choice, matching the empty Categorie set on the model.
            categorii.Insert(0, string.Empty);

            return View(new BonConsumViewModel { Data = DateTime.Today, Categorie = string.Empty, Elemente = elementeRaport, Categorii = categorii });
        }

        /// <summary>
        /// Same shape as BonConsum, but the rows come from GenereazaVanzariSimple, and the category
        /// list is built from those same rows.
        /// </summary>
        public ActionResult RaportProductie()
        {
            List<StocViewModel> elementeRaport = Rapoarte.GenereazaVanzariSimple(DateTime.Today);

            List<string> categorii = elementeRaport.Select(element => element.Categorie).Distinct().ToList();
            categorii.Insert(0, string.Empty);

            return View(new BonConsumViewModel { Data = DateTime.Today, Categorie = string.Empty, Elemente = elementeRaport, Categorii = categorii });
        }

        /// <summary>
        /// Builds a month balance for the current month: opening stock is the stock on the day
        /// before the 1st, and closing stock is the 1st plus one month minus one day, which is the
        /// month's last day (30 for a 30-day month). Sales and receptions are the monthly totals.
        /// </summary>
        public ActionResult BalantaStocuri()
        {
            List<StocViewModel> stocInitial = Rapoarte.GenereazaStoc(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1));
            List<StocViewModel> stocFinal = Rapoarte.GenereazaStoc(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1));
            List<StocViewModel> vanzari = Rapoarte.GenereazaVanzariLunare(DateTime.Today.Month, DateTime.Today.Year, string.Empty);
            List<StocViewModel> receptii = Rapoarte.GenereazaReceptiiLunare(DateTime.Today.Month, DateTime.Today.Year);
            // The stock join is an inner join, so only IDs present in both stock lists appear.
            // Sales and receptions are group joins with DefaultIfEmpty, so a product with none
            // gets null there, which the select turns into 0.
            IEnumerable<RaportProductieElementViewModel> raport =  from elementIntrare in stocInitial
                                                    join elementIesire in stocFinal on elementIntrare.ID equals elementIesire.ID
                                                    join elementVanzare in vanzari on elementIntrare.ID equals elementVanzare.ID into vanzariJoin
                                                    from elementVanzare in vanzariJoin.DefaultIfEmpty()
                                                    join elementReceptie in receptii on elementIntrare.ID equals elementReceptie.ID into receptiiJoin
                                                    from elementReceptie in receptiiJoin.DefaultIfEmpty()
                                                    select new RaportProductieElementViewModel
                                                    {
                                                        Cod = elementIntrare.Cod,
                                                        Produs = elementIntrare.Nume,
                                                        Categorie = elementIntrare.Categorie,
                                                        StocInitial = elementIntrare.Cantitate,
                                                        StocFinal = elementIesire.Cantitate,
                                                        CantitateVanduta = elementVanzare == null ? 0 : elementVanzare.Cantitate,
                                                        CantitateCumparata = elementReceptie == null ? 0 : elementReceptie.Cantitate
                                                    };

            // Rows with nothing bought and nothing sold are dropped. For example, opening 10,
            // closing 10, sold 0 and bought 0 is left out, while sold 2 keeps the row. The rest
            // are sorted by product name.
            return View(new RaportProductieViewModel { Elemente = raport.Where(element => element.CantitateCumparata > 0 || element.CantitateVanduta > 0).OrderBy(element => element.Produs).ToList(), Data = DateTime.Today });
        }

        /// <summary>
        /// A one-day version of the balance: stock at yesterday against stock today, with today's
        /// sales and receptions, kept only for the "Bauturi" category.
        /// </summary>
        public ActionResult RaportGestiuneBauturi()
        {
            List<StocViewModel> stocInitial = Rapoarte.GenereazaStoc(DateTime.Today.AddDays(-1));
            List<StocViewModel> stocFinal = Rapoarte.GenereazaStoc(DateTime.Today);
            List<StocViewModel> vanzari = Rapoarte.GenereazaVanzari(DateTime.Today, string.Empty);
            List<StocViewModel> receptii = Rapoarte.GenereazaReceptii(DateTime.Today);
            IEnumerable<RaportProductieElementViewModel> raport = from elementIntrare in stocInitial
                                                                  join elementIesire in stocFinal on elementIntrare.ID equals elementIesire.ID
                                                                  join elementVanzare in vanzari on elementIntrare.ID equals elementVanzare.ID into vanzariJoin
                                                                  from elementVanzare in vanzariJoin.DefaultIfEmpty()
                                                                  join elementReceptie in receptii on elementIntrare.ID equals elementReceptie.ID into receptiiJoin
                                                                  from elementReceptie in receptiiJoin.DefaultIfEmpty()
                                                                  select new RaportProductieElementViewModel
                                                                  {
                                                                      Cod = elementIntrare.Cod,
                                                                      Produs = elementIntrare.Nume,
                                                                      Categorie = elementIntrare.Categorie,
                                                                      StocInitial = elementIntrare.Cantitate,
                                                                      StocFinal = elementIesire.Cantitate,
                                                                      CantitateVanduta = elementVanzare == null ? 0 : elementVanzare.Cantitate,
                                                                      CantitateCumparata = elementReceptie == null ? 0 : elementReceptie.Cantitate
                                                                  };
            // The query is deferred, so this filter and the one after it are composed onto the
            // joins, and nothing runs until ToList.
            raport = raport.Where(element => element.Categorie == "Bauturi");
            return View(new RaportProductieViewModel { Elemente = raport.Where(element => element.CantitateCumparata > 0 || element.CantitateVanduta > 0).OrderBy(element => element.Produs).ToList(), Data = DateTime.Today });
        }

        /// <summary>
        /// FirstOrDefault gives null when no sale has this id, and that null is passed to the view
        /// as its model.
        /// </summary>
        public ActionResult Details(int id)
        {
            Vanzare vanzare = entities.Vanzari.FirstOrDefault(element => element.ID == id);

            return View(vanzare);
        }

        /// <summary>
        /// Reloads Nume, Cod and Pret from the database for a line that is about to be saved, using
        /// the first of IDReteta, IDMeniu and IDProdus that is not -1. The stored price is
        /// therefore the catalogue price at save time, not the posted one. First throws
        /// InvalidOperationException if the id no longer exists. This check order (recipe, menu,
        /// product) differs from the menu-first order Create POST uses when adding a line.
        /// </summary>
        private void ActualizeazaElementVanzare(ElementVanzareViewModel elementVanzare)
        {
            if (elementVanzare.IDReteta != -1)
            {
                int idReteta = elementVanzare.IDReteta;
                Reteta reteta = entities.Retete.First(element => element.ID == idReteta);
                elementVanzare.Nume = reteta.Nume;
                elementVanzare.Cod = reteta.Cod;
                elementVanzare.Pret = reteta.Pret;
            }
            else if (elementVanzare.IDMeniu != -1)
            {
                int idMeniu = elementVanzare.IDMeniu;
                Meniu meniu = entities.Meniuri.First(element => element.ID == idMeniu);
                elementVanzare.Nume = meniu.Denumire;
                elementVanzare.Cod = meniu.Cod;
                elementVanzare.Pret = meniu.Pret;
            }
            else if (elementVanzare.IDProdus != -1)
            {
                int idProdus = elementVanzare.IDProdus;
                Produs produs = entities.Produse.First(element => element.ID == idProdus);
                elementVanzare.Nume = produs.Nume;
                elementVanzare.Cod = produs.Cod;
                elementVanzare.Pret = produs.Pret;
            }
        }

        /// <summary>
        /// IDElementSters 0 means no deletion was asked for, and the post simply returns to the
        /// list.
        /// </summary>
        [HttpPost]
        public ActionResult Index(VanzariViewModel result)
        {
            if (result.IDElementSters != 0)
            {
                // The sale's vouchers and line items are marked for deletion along with the sale
                // itself, so that one SaveChanges removes them all and leaves no child row
                // pointing at a deleted sale.
                foreach (VanzareBon bon in entities.VanzariBonuri.Where(element => element.IDVanzare == result.IDElementSters))
                {
                    entities.DeleteObject(bon);
                }

                foreach (ElementVanzare element in entities.ElementeVanzari.Where(element => element.IDVanzare == result.IDElementSters))
                {
                    entities.DeleteObject(element);
                }

                // First throws InvalidOperationException if the sale is already gone, and then
                // nothing is saved.
                entities.DeleteObject(entities.Vanzari.First(element => element.ID == result.IDElementSters));
                entities.SaveChanges();
            }

            // The redirect carries no date values, so the list comes back showing today and not
            // the date the deleted sale was on.
            return RedirectToAction("Index");
        }

        /// <summary>
        /// One form drives several actions. The checks run in a fixed order, and the first one that
        /// matches does its work and redisplays the form, so a single post performs at most one
        /// step before the final InregistreazaVanzare step.
        /// </summary>
        [HttpPost]
        public ActionResult Create(VanzareViewModel result)
        {
            if (result.Refresh)
            {
                result.Refresh = false;
                
                // HTML helpers prefer ModelState values over the model. Clearing it makes the view
                // show the changed model instead of echoing the posted fields; each redisplay
                // below clears it for this reason.
                ModelState.Clear();
                return View(result);
            }

            // Adds a voucher group of NumarBonuriNoi vouchers worth ValoareBonNou each. Both
            // inputs are reset to 0 so the next post does not add the same group again.
            if (result.NumarBonuriNoi > 0)
            {
                if (result.Bonuri == null)
                {
                    result.Bonuri = new List<VanzareBonViewModel>();
                }

                result.Bonuri.Add(new VanzareBonViewModel { ValoareBon = result.ValoareBonNou, Numar = result.NumarBonuriNoi });
                result.NumarBonuriNoi = 0;
                result.ValoareBonNou = 0;

                ModelState.Clear();
                return View(result);
            }

            // -1 means no line was chosen for removal. The view model must already hold
            // ElementeVanzare, and First throws if no line carries that ID.
            if (result.IDElementSters != -1)
            {
                ElementVanzareViewModel elementSters = result.ElementeVanzare.First(element => element.ID == result.IDElementSters);
                result.ElementeVanzare.Remove(elementSters);
                result.IDElementSters = -1;

                ModelState.Clear();
                return View(result);
            }

            // Adds one line for whichever selection was posted; when more than one is set, the
            // menu wins, then the recipe, then the product. The catalogue row is read here so the
            // form can show its name, code and price.
            if (result.IDMeniuVandut != -1 || result.IDRetetaVanduta != -1 || result.IDProdusVandut != -1)
            {
                if (result.ElementeVanzare == null)
                {
                    result.ElementeVanzare = new List<ElementVanzareViewModel>();
                }

                ElementVanzareViewModel elementVanzare = new ElementVanzareViewModel();

                if (result.IDMeniuVandut != -1)
                {
                    Meniu meniu = entities.Meniuri.First(element => element.ID == result.IDMeniuVandut);
                    elementVanzare.IDMeniu = meniu.ID;
                    elementVanzare.Nume = meniu.Denumire;
                    elementVanzare.Cod = meniu.Cod;
                    elementVanzare.Pret = meniu.Pret;
                    elementVanzare.Portii = result.PortiiVandute;
                }
                else if (result.IDRetetaVanduta != -1)
                {
                    Reteta reteta = entities.Retete.First(element => element.ID == result.IDRetetaVanduta);
                    elementVanzare.IDReteta = reteta.ID;
                    elementVanzare.Nume = reteta.Nume;
                    elementVanzare.Cod = reteta.Cod;
                    elementVanzare.Pret = reteta.Pret;
                    elementVanzare.Portii = result.PortiiVandute;
                }
                else if (result.IDProdusVandut != -1)
                {
                    Produs produs = entities.Produse.First(element => element.ID == result.IDProdusVandut);
                    elementVanzare.IDProdus = produs.ID;
                    elementVanzare.Nume = produs.Nume;
                    elementVanzare.Cod = produs.Cod;
                    elementVanzare.Pret = produs.Pret;
                    elementVanzare.Portii = result.PortiiVandute;
                }

                if (result.ElementeVanzare.Count == 0)
                {
                    elementVanzare.ID = 1;
                }
                else
                {
                    elementVanzare.ID = result.ElementeVanzare.Max(element => element.ID) + 1;
                }

                result.ElementeVanzare.Add(elementVanzare);

                // Resetting all three selectors to -1 and the portions to 0 stops the next post
                // from reaching this branch and adding the same line again.
                result.IDRetetaVanduta = -1;
                result.IDMeniuVandut = -1;
                result.IDProdusVandut = -1;
                result.PortiiVandute = 0;
                result.DenumireVanzare = string.Empty;

                ModelState.Clear();
                return View(result);
            }

            // Saving needs at least one line. An empty or null list goes to the model error below
            // and writes nothing.
            if (result.InregistreazaVanzare)
            {
                if (result.ElementeVanzare != null && result.ElementeVanzare.Count > 0)
                {
                    foreach (ElementVanzareViewModel elementVanzare in result.ElementeVanzare)
                    {
                        ActualizeazaElementVanzare(elementVanzare);
                    }

                    // The sale is built with the client and invoice fields exactly as posted; its
                    // lines and vouchers are attached through its collections, so a single
                    // AddToVanzari call with SaveChanges inserts all of them.
                    Vanzare vanzare = new Vanzare
                    {
                        Data = result.Data,
                        Tip = result.TipVanzare,
                        ClientNume = result.ClientNume,
                        ClientAdresa = result.ClientAdresa,
                        ClientBanca = result.ClientBanca,
                        ClientCodFiscal = result.ClientCodFiscal,
                        ClientCodRegistruComert = result.ClientCodRegistruComert,
                        ClientCont = result.ClientCont,
                        ClientJudet = result.ClientJudet,
                        FacturaNumar = result.FacturaNumar,
                        FacturaSerie = result.FacturaSerie
                    };

                    // Each line is stored with only the one id that ActualizeazaElementVanzare
                    // also picked, using the same recipe, menu, product order.
                    foreach (ElementVanzareViewModel elementVanzare in result.ElementeVanzare)
                    {
                        if (elementVanzare.IDReteta != -1)
                        {
                            vanzare.ElementeVanzare.Add(new ElementVanzare
                            {
                                IDReteta = elementVanzare.IDReteta,
                                Portii = elementVanzare.Portii,
                                Pret = elementVanzare.Pret
                            });
                        }
                        else if (elementVanzare.IDMeniu != -1)
                        {
                            vanzare.ElementeVanzare.Add(new ElementVanzare
                            {
                                IDMeniu = elementVanzare.IDMeniu,
                                Portii = elementVanzare.Portii,
                                Pret = elementVanzare.Pret
                            });
                        }
                        else if (elementVanzare.IDProdus != -1)
                        {
                            vanzare.ElementeVanzare.Add(new ElementVanzare
                            {
                                IDProdus = elementVanzare.IDProdus,
                                Portii = elementVanzare.Portii,
                                Pret = elementVanzare.Pret
                            });
                        }
                    }

                    if (result.Bonuri != null)
                    {
                        foreach (VanzareBonViewModel bon in result.Bonuri)
                        {
                            vanzare.Bonuri.Add(new VanzareBon
                            {
                                NumarBonuri = bon.Numar,
                                ValoareBon = bon.ValoareBon
                            });
                        }
                    }

                    entities.AddToVanzari(vanzare);
                    entities.SaveChanges();

                    // Lines with the same ids, price, name and code are merged and their portions
                    // summed. For example, one recipe added twice at the same price with 2 and 3
                    // portions becomes one line of 5. The receipt and the invoice use these merged
                    // lines, while the database keeps the separate ones.
                    List<ElementVanzareViewModel> elementeVanzareGrupat = result.ElementeVanzare.
                        GroupBy(element => new { element.IDMeniu, element.IDReteta, element.IDProdus, element.Pret, element.Nume, element.Cod }).
                        Select(grupe => new ElementVanzareViewModel
                        {
                            IDMeniu = grupe.Key.IDMeniu,
                            IDReteta = grupe.Key.IDReteta,
                            IDProdus = grupe.Key.IDProdus,
                            Pret = grupe.Key.Pret,
                            Nume = grupe.Key.Nume,
                            Cod = grupe.Key.Cod,
                            Portii = grupe.Sum(suma => suma.Portii)
                        }).
                        ToList();

                    if (result.EmiteBon)
                    {
                        // The file path comes from the FPrintInput app setting. The using block
                        // closes the writer before the program below starts, so the file is
                        // complete when that program reads it.
                        using (StreamWriter writer = new StreamWriter(ConfigurationManager.AppSettings["FPrintInput"]))
                        {
                            foreach (ElementVanzareViewModel elementVanzare in elementeVanzareGrupat)
                            {
                                // Names longer than 19 characters are cut to their first 19. The
                                // price is written with two decimals in the invariant culture, so
                                // the separator is always a dot (for example 12.50), whatever the
                                // server's culture.
                                writer.WriteLine("S,1,______,_,__;" + (elementVanzare.Nume.Length > 19 ? elementVanzare.Nume.Substring(0, 19) : elementVanzare.Nume) + ";" + elementVanzare.Pret.ToString("0.00", CultureInfo.InvariantCulture) + ";" + elementVanzare.Portii + ";1;1;1;0;0;");
                            }

                            // When vouchers carry a value, a line with code 3 and the voucher
                            // total is written. If the vouchers cover less than the sale total
                            // (for example 30.00 against 45.50), a code 0 line follows. Without
                            // vouchers, a transfer payment writes code 2 with the full total, and
                            // any other type writes only the code 0 line.
                            if (result.Bonuri != null && result.Bonuri.Sum(bon => bon.Valoare) > 0)
                            {
                                writer.WriteLine("T,1,______,_,__;3;" + result.Bonuri.Sum(bon => bon.Valoare).ToString("0.00", CultureInfo.InvariantCulture) + ";;;;");

                                if (result.Bonuri.Sum(bon => bon.Valoare) < result.ElementeVanzare.Sum(element => element.Valoare))
                                {
                                    writer.WriteLine("T,1,______,_,__;0;;;;;");
                                }
                            }
                            else if (result.TipVanzare == "Plata prin virament")
                            {
                                writer.WriteLine("T,1,______,_,__;2;" + result.ElementeVanzare.Sum(element => element.Valoare).ToString("0.00", CultureInfo.InvariantCulture) + ";;;;");
                            }
                            else
                            {
                                writer.WriteLine("T,1,______,_,__;0;;;;;");
                            }
                        }
                        
                        // Starts the program named by FPrintExe in the FPrintPath folder and
                        // passes it the file path as its argument. The Process object is disposed
                        // at once, and the action does not wait for the program to exit.
                        using (Process.Start(new ProcessStartInfo { WorkingDirectory = ConfigurationManager.AppSettings["FPrintPath"], FileName = ConfigurationManager.AppSettings["FPrintExe"], Arguments = ConfigurationManager.AppSettings["FPrintInput"] })) { }
                    }

                    if (result.TiparesteFactura)
                    {
                        // The sale is already saved at this point; the response body is whatever
                        // GenereazaFactura builds from the posted form and the merged lines.
                        return Content(Rapoarte.GenereazaFactura(result, elementeVanzareGrupat));
                    }
                    else
                    {
                        // Redirecting to the GET action gives a fresh form with default values and
                        // keeps a browser refresh from posting the sale again.
                        return RedirectToAction("Create");
                    }
                }
                else
                {
                    ModelState.AddModelError(string.Empty, "Nu ati vandut nici un produs");
                    return View(result);
                }
            }

            // Reached when no action flag is set; the posted values are shown again, and
            // ModelState is left as posted.
            return View(result);
        }

        /// <summary>
        /// The export returns GenereazaRaportProductieNou content built from category-filtered
        /// sales and the simple sales list. The view path lists GenereazaVanzariSimple rows for the
        /// date, while its categories come from the unfiltered GenereazaVanzari result.
        /// </summary>
        [HttpPost]
        public ActionResult RaportProductie(BonConsumViewModel result)
        {
            if (result.ExportExcel)
            {
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportProductieNou(result.Data, result.Categorie, Rapoarte.GenereazaVanzari(result.Data, result.Categorie), Rapoarte.GenereazaVanzariSimple(result.Data)));
            }
            else
            {
                List<StocViewModel> elementeRaport = Rapoarte.GenereazaVanzariSimple(result.Data);

                List<string> categorii = Rapoarte.GenereazaVanzari(result.Data, string.Empty).Select(element => element.Categorie).Distinct().ToList();
                categorii.Insert(0, string.Empty);

                return View(new BonConsumViewModel { Data = result.Data, Categorie = result.Categorie, Elemente = elementeRaport, Categorii = categorii });
            }
        }

        /// <summary>
        /// The export uses the Elemente posted back by the form rather than recomputing them. The
        /// view path recomputes a one-day balance (the day before the posted date against the
        /// posted date), unlike the monthly window of the GET action.
        /// </summary>
        [HttpPost]
        public ActionResult BalantaStocuri(RaportProductieViewModel result)
        {
            if (result.ExportExcel)
            {
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportProductie(result.Data, result.Elemente));
            }
            else
            {
                List<StocViewModel> stocInitial = Rapoarte.GenereazaStoc(result.Data.AddDays(-1));
                List<StocViewModel> stocFinal = Rapoarte.GenereazaStoc(result.Data);
                List<StocViewModel> vanzari = Rapoarte.GenereazaVanzari(result.Data, string.Empty);
                List<StocViewModel> receptii = Rapoarte.GenereazaReceptii(result.Data);
                IEnumerable<RaportProductieElementViewModel> raport = from elementIntrare in stocInitial
                                                                      join elementIesire in stocFinal on elementIntrare.ID equals elementIesire.ID
                                                                      join elementVanzare in vanzari on elementIntrare.ID equals elementVanzare.ID into vanzariJoin
                                                                      from elementVanzare in vanzariJoin.DefaultIfEmpty()
                                                                      join elementReceptie in receptii on elementIntrare.ID equals elementReceptie.ID into receptiiJoin
                                                                      from elementReceptie in receptiiJoin.DefaultIfEmpty()
                                                                      select new RaportProductieElementViewModel
                                                                      {
                                                                          Cod = elementIntrare.Cod,
                                                                          Produs = elementIntrare.Nume,
                                                                          Categorie = elementIntrare.Categorie,
                                                                          StocInitial = elementIntrare.Cantitate,
                                                                          StocFinal = elementIesire.Cantitate,
                                                                          CantitateVanduta = elementVanzare == null ? 0 : elementVanzare.Cantitate,
                                                                          CantitateCumparata = elementReceptie == null ? 0 : elementReceptie.Cantitate
                                                                      };

                // Rows where neither the bought nor the sold quantity is above zero are dropped,
                // and the rest are ordered by product name.
                return View(new RaportProductieViewModel { Elemente = raport.Where(element => element.CantitateCumparata > 0 || element.CantitateVanduta > 0).OrderBy(element => element.Produs).ToList(), Data = result.Data });
            }
        }

        /// <summary>
        /// The export passes a null category with GenereazaVanzariRetete and applies no "Bauturi"
        /// filter. That filter is applied only on the view path below, after the same one-day joins
        /// used in BalantaStocuri.
        /// </summary>
        [HttpPost]
        public ActionResult RaportGestiuneBauturi(RaportProductieViewModel result)
        {
            if (result.ExportExcel)
            {
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportProductieNou(result.Data, string.Empty, Rapoarte.GenereazaVanzari(result.Data, null), Rapoarte.GenereazaVanzariRetete(result.Data)));
            }
            else
            {
                List<StocViewModel> stocInitial = Rapoarte.GenereazaStoc(result.Data.AddDays(-1));
                List<StocViewModel> stocFinal = Rapoarte.GenereazaStoc(result.Data);
                List<StocViewModel> vanzari = Rapoarte.GenereazaVanzari(result.Data, string.Empty);
                List<StocViewModel> receptii = Rapoarte.GenereazaReceptii(result.Data);
                IEnumerable<RaportProductieElementViewModel> raport = from elementIntrare in stocInitial
                                                                      join elementIesire in stocFinal on elementIntrare.ID equals elementIesire.ID
                                                                      join elementVanzare in vanzari on elementIntrare.ID equals elementVanzare.ID into vanzariJoin
                                                                      from elementVanzare in vanzariJoin.DefaultIfEmpty()
                                                                      join elementReceptie in receptii on elementIntrare.ID equals elementReceptie.ID into receptiiJoin
                                                                      from elementReceptie in receptiiJoin.DefaultIfEmpty()
                                                                      select new RaportProductieElementViewModel
                                                                      {
                                                                          Cod = elementIntrare.Cod,
                                                                          Produs = elementIntrare.Nume,
                                                                          Categorie = elementIntrare.Categorie,
                                                                          StocInitial = elementIntrare.Cantitate,
                                                                          StocFinal = elementIesire.Cantitate,
                                                                          CantitateVanduta = elementVanzare == null ? 0 : elementVanzare.Cantitate,
                                                                          CantitateCumparata = elementReceptie == null ? 0 : elementReceptie.Cantitate
                                                                      };
                raport = raport.Where(element => element.Categorie == "Bauturi");
                return View(new RaportProductieViewModel { Elemente = raport.Where(element => element.CantitateCumparata > 0 || element.CantitateVanduta > 0).OrderBy(element => element.Produs).ToList(), Data = result.Data });
            }
        }
       

        /// <summary>
        /// Both paths filter the rows by the posted category. The category list is always built
        /// from the unfiltered sales, so every category stays selectable after one has been chosen.
        /// </summary>
        [HttpPost]
        public ActionResult BonConsum(BonConsumViewModel result)
        {
            if (result.ExportExcel)
            {
                result.ExportExcel = false;
                ModelState.Clear();

                return Content(Rapoarte.GenereazaRaportBonConsum(result.Data, result.Categorie, Rapoarte.GenereazaVanzari(result.Data, result.Categorie)));
            }
            else
            {
                List<StocViewModel> elementeRaport = Rapoarte.GenereazaVanzari(result.Data, result.Categorie);

                List<string> categorii = Rapoarte.GenereazaVanzari(result.Data, string.Empty).Select(element => element.Categorie).Distinct().ToList();
                categorii.Insert(0, string.Empty);

                return View(new BonConsumViewModel { Data = result.Data, Categorie = result.Categorie, Elemente = elementeRaport, Categorii = categorii });
            }
        }

        /// <summary>
        /// Releases the database context when MVC disposes the controller at the end of the
        /// request.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            entities.Dispose();
            base.Dispose(disposing);
        }
    }
}
