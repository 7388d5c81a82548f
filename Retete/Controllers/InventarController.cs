/*
 * Handles the product inventory screens: it shows the stock that Rapoarte.GenereazaStoc computes
 * for a date, adds products, records stock counts, deletes or replaces products, and prints
 * today's stock as an HTML page. The POST Edit action works in two modes. When a new product name
 * is posted, it only adds a row to the posted grid and shows it again. Otherwise it writes every
 * row as today's stock and returns a scrap report when counts came in below the computed amounts.
 * Every action shares one entity context, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Retete.ViewModels;
using Retete.Models;
using Retete.Helpers;

namespace Retete.Controllers
{
	public class InventarController : Controller
	{
		/// <summary>
		/// Changes made by an action stay tracked here until that action calls SaveChanges. Dispose
		/// releases the context.
		/// </summary>
		private ReteteEntities entities = new ReteteEntities();

		/// <summary>
		/// When day is given, year and month are read together with it to build the date. Without
		/// day, today's stock is shown.
		/// </summary>
		public ActionResult Index(int? year, int? month, int? day)
		{
			if (day.HasValue)
			{
				var date = new DateTime(year.Value, month.Value, day.Value);
				var stoc = Rapoarte.GenereazaStoc(date);

				return View(new InventarViewModel(stoc) { SelectedDate = date });
			}
			else
			{
				var stoc = Rapoarte.GenereazaStoc(DateTime.Today);
				return View(new InventarViewModel(stoc) { SelectedDate = DateTime.Today });
			}
		}

		public ActionResult Create()
		{
			// Produs.Cod is a string, so this is text ordering: "9" comes after "10". The view
			// gets the highest code found this way.
			var ultim = entities.Produse.OrderByDescending(element => element.Cod).FirstOrDefault();
			if (ultim != null)
				return View(new ProdusViewModel() { CodUltimulProdus = ultim.Cod });
			else
				return View(new ProdusViewModel());
		}

		public ActionResult Edit()
		{
			// The count grid starts from today's computed stock, with the last code added when any
			// product exists.
			var ultim = entities.Produse.OrderByDescending(element => element.Cod).FirstOrDefault();
			if (ultim == null)
				return View(new InventarViewModel(Rapoarte.GenereazaStoc(DateTime.Today)));
			else
				return View(new InventarViewModel(Rapoarte.GenereazaStoc(DateTime.Today)) { CodUltimulProdus = ultim.Cod });
		}

		public ActionResult Delete(int id)
		{
			var produs = entities.Produse.FirstOrDefault(element => element.ID == id);
			if (produs == null)
				return RedirectToAction("Index");

			// Recipe lines that use the product, shown on the confirmation page.
			var referinte =
				(from element in entities.ReteteProduse
				 where element.IDProdus == id
				 select element).ToList();

			return View(new StergeProdusViewModel() { Produs = produs, Referinte = referinte });
		}

		/// <summary>
		/// The result goes back as page content, not as a file download. The embedded
		/// window.print() opens the print dialog when the page loads.
		/// </summary>
		public ActionResult ExportExcel()
		{
			var stoc = Rapoarte.GenereazaStoc(DateTime.Today);
			using (var writer = new StringWriter())
			{
				writer.WriteLine("<html>");
				writer.WriteLine("  <head>");
				writer.WriteLine("      <title>Inventar</title>");
				writer.WriteLine("      <script type='text/javascript'>window.print()</script>");
				writer.WriteLine("  </head>");
				writer.WriteLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
				writer.WriteLine("  <h1 style='font-size: 16pt'>Inventarul produselor la data " + DateTime.Today.ToString("dd/MM/yyyy") + "</h1>");
				writer.WriteLine("      <table>");
				writer.WriteLine("          <tr>");
				writer.WriteLine("              <td style='width: 100px; font-weight: bold;'>Cod</td>");
				writer.WriteLine("              <td style='width: 400px; font-weight: bold;'>Produs</td>");
				writer.WriteLine("              <td style='width: 100px; font-weight: bold;'>Cantitate</td>");
				writer.WriteLine("          </tr>");
				foreach (var element in stoc)
				{
					writer.WriteLine("          <tr>");
					// Code and name are HTML-encoded so markup in them shows as text.
					writer.WriteLine("              <td>" + System.Web.HttpUtility.HtmlEncode(element.Cod) + "</td>");
					writer.WriteLine("              <td>" + System.Web.HttpUtility.HtmlEncode(element.Nume) + "</td>");
					// Quantities use two decimals with a dot whatever the server culture, e.g. 3.5
					// becomes "3.50".
					writer.WriteLine("              <td>" + element.Cantitate.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "</td>");
					writer.WriteLine("          </tr>");
				}
				writer.WriteLine("      </table>");
				writer.WriteLine("  </body>");
				writer.WriteLine("</html>");

				writer.Flush();

				return Content(writer.ToString());
			}
		}

		[HttpPost]
		public ActionResult Create(ProdusViewModel result)
		{
			if (string.IsNullOrEmpty(result.ProdusNouNume))
				ModelState.AddModelError("ProdusNouNume", "Numele produsului este obligatoriu");
			if (string.IsNullOrEmpty(result.ProdusNouCod))
				ModelState.AddModelError("ProdusNouCod", "Codul produsului este obligatoriu");
			if (string.IsNullOrEmpty(result.ProdusNouUnitateMasura))
				ModelState.AddModelError("ProdusNouUnitateMasura", "Unitatea de masura este obligatorie");
			if (string.IsNullOrEmpty(result.ProdusNouCategorie))
				ModelState.AddModelError("ProdusNouCategorie", "Categoria este obligatorie");
			// Duplicate names are checked against the database by exact equality.
			if (entities.Produse.Any(element => element.Nume == result.ProdusNouNume))
				ModelState.AddModelError("ProdusNouNume", "Produsul exista deja");

			if (ModelState.IsValid)
			{
				var produs = new Produs()
				{
					Cod = result.ProdusNouCod,
					Categorie = result.ProdusNouCategorie,
					Nume = result.ProdusNouNume,
					UnitateMasura = result.ProdusNouUnitateMasura
				};

				// Only the product is saved here. No stock entry is created for it.
				entities.AddToProduse(produs);
				entities.SaveChanges();

				return RedirectToAction("Index");
			}
			else
				return View(result);
		}

		[HttpPost]
		public ActionResult Edit(InventarViewModel result)
		{
			// A non-empty new-product name means "add a row". Nothing is written to the database
			// on this path.
			if (!string.IsNullOrEmpty(result.ProdusNouNume))
			{
				if (string.IsNullOrEmpty(result.ProdusNouCod))
					ModelState.AddModelError("ProdusNouCod", "Codul este obligatoriu");
				if (string.IsNullOrEmpty(result.ProdusNouCategorie))
					ModelState.AddModelError("ProdusNouCategorie", "Categoria este obligatorie");
				if (string.IsNullOrEmpty(result.ProdusNouUnitate))
					ModelState.AddModelError("ProdusNouUnitate", "Unitatea de masura este obligatorie");
				// Duplicates are checked only against the rows posted in the grid.
				if (result.Stoc != null)
				{
					if (result.Stoc.Any(element => element.Cod == result.ProdusNouCod))
						ModelState.AddModelError("ProdusNouCod", "Mai exista un produs cu acest cod");
					if (result.Stoc.Any(element => element.Nume == result.ProdusNouNume))
						ModelState.AddModelError("ProdusNouNume", "Mai exista un produs cu acest nume");
				}

				if (ModelState.IsValid)
				{
					if (result.Stoc == null)
						result.Stoc = new List<StocViewModel>();

					result.Stoc.Add(new StocViewModel() {
					Cod=result.ProdusNouCod,
					Nume=result.ProdusNouNume,
					Categorie=result.ProdusNouCategorie,
					UnitateMasura=result.ProdusNouUnitate,
					Cantitate=result.ProdusNouCantitate,
					PretCumparare=result.ProdusNouPret,
					Pret=result.ProdusNouPretVanzare
					
					});
					
					// The inputs are reset and ModelState is cleared, because MVC helpers prefer
					// posted ModelState values over model properties and would otherwise show the
					// old entries again.
					result.ProdusNouCod = string.Empty;
					result.ProdusNouNume = string.Empty;
					result.ProdusNouCategorie = string.Empty;
					result.ProdusNouUnitate = string.Empty;
					result.ProdusNouPret = 0;
					result.ProdusNouPretVanzare = 0;
					result.ProdusNouCantitate = 0;
					result.FocusProdusNou = true;
					ModelState.Clear();
				}
				return View(result);
			}
			else
			{

				// This is the latest stock date across all products. Today's entries are updated
				// in place only when this date is today.
				var ultimulStoc = entities.Stoc.OrderByDescending(element => element.Data).FirstOrDefault();
				var produseCasate = new List<ElementStoc>();

				// Each row takes one path. ID 0 means a new product with its first stock entry. A
				// row that already has a stock entry today has it overwritten. Any other row gets
				// a new stock entry dated today.
				foreach (var element in result.Stoc ?? new List<StocViewModel>())
				{
					if (element.ID == 0)
					{
						var produsNou = new Produs()
						{
							Nume = element.Nume,
							Categorie = element.Categorie,
							Cod = element.Cod,
							Pret = element.Pret,
							PretCumparare = element.PretCumparare,
							UnitateMasura = element.UnitateMasura
						};

						entities.AddToProduse(produsNou);
						// The entry references produsNou itself, so the product and its stock are
						// linked when both are saved.
						entities.AddToStoc(new ElementStoc()
						{
							Produs = produsNou,
							Cantitate = element.Cantitate,
							Data = DateTime.Today,
						});
					}
					else if (ultimulStoc != null && ultimulStoc.Data == DateTime.Today && entities.Stoc.Any(filtru => filtru.IDProdus == element.ID && filtru.Data == DateTime.Today))
					{
						var stoc = entities.Stoc.First(filtru => filtru.IDProdus == element.ID && filtru.Data == DateTime.Today);
						// When the computed amount exceeds the count, the difference is scrapped.
						// For example, 10 computed and 7.5 counted gives 2.5. These report entries
						// carry their own Produs copy and are never added to the context.
						if (element.CantitateTeoretica > element.Cantitate)
						{
							produseCasate.Add(new ElementStoc()
							{
								IDProdus = element.ID,
								Cantitate = element.CantitateTeoretica - element.Cantitate,
								Data = DateTime.Today,
								Produs = new Produs()
								{
									ID = element.ID,
									Nume = element.Nume,
									Categorie = element.Categorie,
									Cod = element.Cod,
									Pret = element.Pret,
									PretCumparare = element.PretCumparare,
									UnitateMasura = element.UnitateMasura
								}
							});
						}
						// The counted quantity replaces today's stored value, and the product
						// takes the posted purchase and sale prices.
						stoc.Cantitate = element.Cantitate;
						stoc.Produs.PretCumparare = element.PretCumparare;
						stoc.Produs.Pret = element.Pret;
					}
					else
					{
						var produs = entities.Produse.First(filtru => filtru.ID == element.ID);
						// Same shortfall rule as above, for products with no entry today.
						if (element.CantitateTeoretica > element.Cantitate)
						{
							produseCasate.Add(new ElementStoc()
							{
								IDProdus = element.ID,
								Cantitate = element.CantitateTeoretica - element.Cantitate,
								Data = DateTime.Today,
								Produs = new Produs()
								{
									ID = element.ID,
									Nume = element.Nume,
									Categorie = element.Categorie,
									Cod = element.Cod,
									Pret = element.Pret,
									PretCumparare = element.PretCumparare,
									UnitateMasura = element.UnitateMasura
								}
							});
						}
						entities.AddToStoc(new ElementStoc()
						{
							IDProdus = element.ID,
							Cantitate = element.Cantitate,
							Data = DateTime.Today,
						});
						produs.Pret = element.Pret;
						produs.PretCumparare = element.PretCumparare;
					}

				}

				// One SaveChanges commits every row of the count together.
				entities.SaveChanges();

				// When any shortfall exists, the scrap report is returned instead of the redirect.
				if (produseCasate.Count > 0)
					return Content(Rapoarte.GenereazaRaportProduseCasate(produseCasate));

				return RedirectToAction("Index");
			}
		}

		[HttpPost]
		public ActionResult Delete(StergeProdusViewModel result)
		{
			// A replacement name was typed but no product was picked for it.
			if (!string.IsNullOrEmpty(result.NumeProdusInlocuitor) && result.IDProdusInlocuitor == 0)
				ModelState.AddModelError("NumeProdusInlocuitor", "Nu ati selectat corect produsul");

			// A product used by receipts, by sales, or by recipes of sold items can only be
			// replaced, not deleted outright.
			if (entities.ReceptiiProduse.Any(element => element.IDProdus == result.Produs.ID) && result.IDProdusInlocuitor == 0)
				ModelState.AddModelError("ProdusCod", "Exista receptii pe acest produs. Produsul poate fi doar inlocuit.");
			if (entities.ElementeVanzari.Any(element => element.IDProdus == result.Produs.ID) && result.IDProdusInlocuitor == 0)
				ModelState.AddModelError("ProdusCod", "Exista vanzari pe acest produs. Produsul poate fi doar inlocuit.");
			if (entities.ElementeVanzari.Any(element => element.Reteta.Produse.Any(filtru => filtru.Produs.ID == result.Produs.ID)) && result.IDProdusInlocuitor == 0)
				ModelState.AddModelError("ProdusCod", "Exista vanzari pe acest produs. Produsul poate fi doar inlocuit.");


			if (ModelState.IsValid)
			{
				Produs produsInlocuitor = null;

				if (!string.IsNullOrEmpty(result.NumeProdusInlocuitor))
				{
					// Copied to a local first, then used in the query.
					var idProdusInlocuitor = result.IDProdusInlocuitor;
					produsInlocuitor = entities.Produse.FirstOrDefault(element => element.ID == idProdusInlocuitor);
				}

				// Recipe lines, receipts and sale items are moved to the replacement before the
				// product is removed.
				if (produsInlocuitor != null)
				{
					var referinte = entities.ReteteProduse.Where(element => element.IDProdus == result.Produs.ID);
					foreach (var element in referinte)
						element.IDProdus = result.IDProdusInlocuitor;

					var receptii = entities.ReceptiiProduse.Where(element => element.IDProdus == result.Produs.ID);
					foreach (var element in receptii)
						element.IDProdus = result.IDProdusInlocuitor;

					var vanzari = entities.ElementeVanzari.Where(element => element.IDProdus == result.Produs.ID);
					foreach(var element in vanzari)
						element.IDProdus = result.IDProdusInlocuitor;
				}

				// The product's stock entries are deleted whether or not it was replaced, and all
				// changes are saved in one SaveChanges.
				var stoc = entities.Stoc.Where(element => element.IDProdus == result.Produs.ID);
				foreach (var element in stoc)
					entities.DeleteObject(element);

				entities.DeleteObject(entities.Produse.First(element => element.ID == result.Produs.ID));


				entities.SaveChanges();

				return RedirectToAction("Index");
			}
			else
				return View(result);
		}

		/// <summary>
		/// Releases the shared context before the base controller cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			entities.Dispose();
			base.Dispose(disposing);
		}
	}
}
