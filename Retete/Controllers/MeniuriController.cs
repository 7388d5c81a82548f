/*
 * Serves the web pages for listing, creating, editing, cloning and deleting menus, and for showing
 * one week's dated menus, all backed by a single ReteteEntities context. The GET actions load data
 * into MeniuriViewModel or MeniuViewModel for their views. The POST Create and Edit actions handle
 * several form actions on one form: a posted flag or field decides whether to remove a recipe row,
 * add one, clone the menu, or validate and save. The recipe list lives only in the posted view
 * model until the final save writes it to the database. Deletion from the list page redirects back
 * to the date that was being viewed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Retete.Models;
using Retete.ViewModels;
using System.Web.Security;

namespace Retete.Controllers
{
    public class MeniuriController : Controller
    {
        /// <summary>
        /// One context per controller instance; every action queries through it, and Dispose
        /// releases it.
        /// </summary>
        private ReteteEntities entities = new ReteteEntities();

        /// <summary>
        /// With day given, year and month are read with .Value as well. Without day, today's date
        /// is used.
        /// </summary>
        public ActionResult Index(int? year, int? month, int? day)
        {
            List<Meniu> meniuri;
            if (day.HasValue)
            {
                DateTime selectedDate = new DateTime(year.Value, month.Value, day.Value);
                // Includes menus dated for the selected day plus every menu with no Valabilitate,
                // which shows on any date.
                meniuri = entities.Meniuri.Where(element => element.Valabilitate.Value == selectedDate.Date || !element.Valabilitate.HasValue).ToList();
                return View(new MeniuriViewModel(meniuri, selectedDate));
            }
            else
            {
                meniuri = entities.Meniuri.Where(element => element.Valabilitate.Value == DateTime.Today || !element.Valabilitate.HasValue).ToList();
                return View(new MeniuriViewModel(meniuri, DateTime.Today));
            }
        }

        public ActionResult Create()
        {
            // Cod is a string, so this finds the largest code in string order, not numeric order:
            // "M9" sorts after "M10". Its code is passed to the view as CodUltimulMeniu.
            var ultimulMeniu = entities.Meniuri.OrderByDescending(element => element.Cod).FirstOrDefault();

            // A SelectedDate value in the request pre-fills the new menu's validity date.
            if (!string.IsNullOrEmpty(Request["SelectedDate"]))
            {
                var selectedDate = DateTime.Parse(Request["SelectedDate"]);
                if (ultimulMeniu == null)
                    return View(new MeniuViewModel { MeniuNouValabilitate = selectedDate });
                else
                    return View(new MeniuViewModel { MeniuNouValabilitate = selectedDate, CodUltimulMeniu = ultimulMeniu.Cod });
            }
            else if (ultimulMeniu == null)
                return View(new MeniuViewModel());
            else
                return View(new MeniuViewModel { CodUltimulMeniu = ultimulMeniu.Cod });
        }

        public ActionResult Edit(int id)
        {
            Meniu meniu = entities.Meniuri.FirstOrDefault(element => element.ID == id);

            if (meniu == null)
                return RedirectToAction("Index");
            else
                return View(new MeniuViewModel(meniu));
        }

        public ActionResult SendMailMeniuri()
        {
            // DayOfWeek counts from Sunday = 0, so this is the distance back to Monday. Wednesday
            // (3) gives 2. Sunday gives -1, which becomes 6.
            int daysToSubtract = (int)DateTime.Today.DayOfWeek - 1;
            if(daysToSubtract < 0)
                daysToSubtract += 7;

            // The range covers Monday through Sunday inclusive. Menus without a date are left out.
            var primaZiDinSaptamana = DateTime.Today.AddDays(-daysToSubtract).Date;
            var ultimaZiDinSaptamana = primaZiDinSaptamana.AddDays(6).Date;

            return View(entities.Meniuri.Where(element => element.Valabilitate.HasValue && element.Valabilitate.Value >= primaZiDinSaptamana && element.Valabilitate.Value <= ultimaZiDinSaptamana).OrderBy(element => element.Valabilitate).ToList());
        }

        [HttpPost]
        public ActionResult Index(MeniuriViewModel result)
        {
            // IDMeniuSters names the menu to delete. If no menu matches, nothing is deleted and
            // the page just returns to the selected date.
            Meniu meniu = entities.Meniuri.FirstOrDefault(element => element.ID == result.IDMeniuSters);
            // SelectedDate is posted with the form so that every redirect lands on the same day's
            // list.
            DateTime selectedDate = DateTime.Parse(Request["SelectedDate"]);

            if (meniu != null)
            {
                try
                {
                    entities.DeleteObject(meniu);
                    entities.SaveChanges();
                    result.IDMeniuSters = -1;
                    return RedirectToAction("Index", new { year = selectedDate.Year, month = selectedDate.Month, day = selectedDate.Day });
                }
                catch
                {
                    ModelState.AddModelError(string.Empty, "Meniul nu poate fi sters");
                    return View(result);
                }
            }
            else
                return RedirectToAction("Index", new { year = selectedDate.Year, month = selectedDate.Month, day = selectedDate.Day });
        }

        [HttpPost]
        public ActionResult Create(MeniuViewModel result)
        {
            // IDRetetaStearsa set to the ID of a row in the posted list means "remove that recipe
            // row". The row is dropped and the form is redisplayed without saving anything.
            if (result.IDRetetaStearsa != -1)
            {
                var reteta = result.Retete.First(element => element.ID == result.IDRetetaStearsa);
                result.Retete.Remove(reteta);
                result.IDRetetaStearsa = -1;
                // HTML helpers prefer posted ModelState values over model values. Clearing
                // ModelState lets the view show the edited list and reset fields.
                ModelState.Clear();
                return View(result);
            }

            // A non-empty recipe name means "add a recipe row". The row is appended to the
            // in-memory list and the form is redisplayed.
            if (!string.IsNullOrEmpty(result.RetetaNouaNume))
            {
                if (result.Retete == null)
                    result.Retete = new List<MeniuReteta>();

                Reteta reteta = entities.Retete.FirstOrDefault(element => element.ID == result.RetetaNouaID);
                // Row IDs are local to the form and exist only so a row can be targeted for
                // removal. For rows 1, 2, 5 the next ID is 6.
                result.Retete.Add(new MeniuReteta { ID = result.Retete.Count == 0 ? 1 : result.Retete.Max(element => element.ID) + 1, IDReteta = result.RetetaNouaID, Reteta = reteta, Portii = result.RetetaNouaPortii });
                result.RetetaNouaID = 0;
                result.RetetaNouaNume = string.Empty;
                result.RetetaNouaPortii = 0;
                result.FocusRetetaNoua = true;
                ModelState.Clear();
                return View(result);
            }

            if (string.IsNullOrEmpty(result.MeniuNouCod))
                ModelState.AddModelError("MeniuNouCod", "Codul meniului este obligatoriu");

            if (string.IsNullOrEmpty(result.MeniuNouNume))
                ModelState.AddModelError("MeniuNouNume", "Numele meniului este obligatoriu");

            // The code must be unique across all stored menus.
            if (entities.Meniuri.Any(element => element.Cod == result.MeniuNouCod))
                ModelState.AddModelError("MeniuNouCod", "Mai exista un meniu cu acelasi cod");

            if (ModelState.IsValid)
            {
                Meniu meniu = new Meniu { Cod = result.MeniuNouCod, Denumire = result.MeniuNouNume, Pret = result.MeniuNouPret, Valabilitate = result.MeniuNouValabilitate };

                if (result.Retete != null)
                {
                    // Only IDReteta and Portii are copied; the form-local row IDs are not saved.
                    foreach (var reteta in result.Retete)
                        meniu.Retete.Add(new MeniuReteta { IDReteta = reteta.IDReteta, Portii = reteta.Portii });
                }

                entities.AddToMeniuri(meniu);
                entities.SaveChanges();
                return RedirectToAction("Index");
            }
            else
                return View(result);
        }

        [HttpPost]
        public ActionResult Edit(int id, MeniuViewModel result)
        {
            if (result.IDRetetaStearsa != -1)
            {
                var reteta = result.Retete.First(element => element.ID == result.IDRetetaStearsa);
                result.Retete.Remove(reteta);
                result.IDRetetaStearsa = -1;
                ModelState.Clear();
                return View(result);
            }

            // Cloning reads the stored menu identified by result.Meniu.ID, not the posted field
            // values, and never validates the form.
            if (result.ClonareMeniu)
            {
                var meniuClona = entities.Meniuri.First(element => element.ID == result.Meniu.ID);
                var meniu = new Meniu { Cod = meniuClona.Cod, Denumire = meniuClona.Denumire, Pret = meniuClona.Pret, Valabilitate = meniuClona.Valabilitate };

                foreach (var reteta in meniuClona.Retete)
                    meniu.Retete.Add(new MeniuReteta { IDReteta = reteta.IDReteta, Portii = reteta.Portii });

                entities.AddToMeniuri(meniu);

                // The new copy keeps the plain code while the original is renamed. Code "M1" with
                // ID 7 becomes "M1 (7!)". Both changes are saved by one SaveChanges call.
                meniuClona.Cod = meniuClona.Cod + " (" + meniuClona.ID + "!)";
                entities.SaveChanges();

                result.ClonareMeniu = false;

                ModelState.Clear();
                return RedirectToAction("Index");
            }
            else
            {
                if (!string.IsNullOrEmpty(result.RetetaNouaNume))
                {
                    if (result.Retete == null)
                        result.Retete = new List<MeniuReteta>();

                    Reteta reteta = entities.Retete.FirstOrDefault(element => element.ID == result.RetetaNouaID);
                    result.Retete.Add(new MeniuReteta { ID = result.Retete.Count == 0 ? 1 : result.Retete.Max(element => element.ID) + 1, IDReteta = result.RetetaNouaID, Reteta = reteta, Portii = result.RetetaNouaPortii });
                    result.RetetaNouaID = 0;
                    result.RetetaNouaNume = string.Empty;
                    result.RetetaNouaPortii = 0;
                    result.FocusRetetaNoua = true;
                    ModelState.Clear();
                    return View(result);
                }

                if (string.IsNullOrEmpty(result.Meniu.Cod))
                    ModelState.AddModelError("MeniuNouCod", "Codul meniului este obligatoriu");

                if (string.IsNullOrEmpty(result.Meniu.Denumire))
                    ModelState.AddModelError("MeniuNouNume", "Numele meniului este obligatoriu");

                // The uniqueness check excludes the menu being edited, so it can keep its own
                // code.
                if (entities.Meniuri.Any(element => element.ID != result.Meniu.ID && element.Cod == result.Meniu.Cod))
                    ModelState.AddModelError("MeniuNouCod", "Mai exista un meniu cu acelasi cod");

                if (ModelState.IsValid)
                {
                    Meniu meniu = entities.Meniuri.First(element => element.ID == id);

                    meniu.Cod = result.Meniu.Cod;
                    meniu.Denumire = result.Meniu.Denumire;
                    meniu.Pret = result.Meniu.Pret;
                    meniu.Valabilitate = result.Meniu.Valabilitate;

                    // Existing recipe links are all deleted and rebuilt from the posted list. The
                    // loop relies on each DeleteObject removing the entity from meniu.Retete;
                    // otherwise First would return the same row each time.
                    while (meniu.Retete.Count > 0)
                        entities.DeleteObject(meniu.Retete.First());

                    if (result.Retete != null)
                    {
                        foreach (var reteta in result.Retete)
                            entities.MeniuriRetete.AddObject(new MeniuReteta { IDMeniu = id, IDReteta = reteta.IDReteta, Portii = reteta.Portii });
                    }

                    entities.SaveChanges();
                    return RedirectToAction("Index");
                }
                else
                    return View(result);
            }
        }

        [HttpPost]
        public ActionResult SendMailMeniuri(List<Meniu> result)
        {
            // The posted list is not read; this action only redirects to Index.
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the shared context before the base controller cleanup.
            entities.Dispose();
            base.Dispose(disposing);
        }
    }
}
