/*
 * Exercises the inventory pages over HTTP: daily stock, new products, stock counts, deleting or
 * replacing a product, and the printed inventory. Each test saves its data through Ajutor, posts
 * or gets pages, then checks rendered cells with Celula. It reads the database back through a
 * fresh ReteteEntities, so the values seen are the ones stored, not the setup context's copies.
 * Expected quantities follow from the receptions, sales and counts the test itself creates.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Retete.Models;
using Xunit;

namespace Retete.Tests
{
    // The inventory pages over HTTP; each test makes its own products and reads back only those.
    public class InventarTests
    {
        // the n-th cell after the row's code cell (Index: nume, categorie, UM, cantitate...; ExportExcel: nume, cantitate)
        static string Celula(string pagina, string cod, int n)
        {
            // The code cell must be followed by n-1 plain cells and then the captured one. A cell
            // with attributes or nested tags breaks the match. For example, n = 4 on Index skips
            // nume, categorie and UM and returns cantitate. The code is inserted unescaped, which
            // works for the letter-plus-hex codes from Unic.
            var gasit = Regex.Match(pagina, "<td>" + cod + @"</td>(?:\s*<td>[^<]*</td>){" + (n - 1) + @"}\s*<td>([^<]*)</td>");
            Assert.True(gasit.Success, cod + " lipseste din pagina");
            return gasit.Groups[1].Value;
        }

        /// <summary>
        /// Builds the flattened name/value pairs for row i of the posted Stoc list. Numbers are
        /// written in the invariant culture, so 2.5m goes out as "2.5". Pret is always "9".
        /// </summary>
        static string[] Linie(int i, Produs produs, decimal teoretic, decimal numarat, decimal pretCumparare)
        {
            string p = "Stoc[" + i + "].";
            return new[] { p + "ID", produs.ID.ToString(), p + "Cod", produs.Cod, p + "Nume", produs.Nume, p + "Categorie", produs.Categorie,
                p + "UnitateMasura", produs.UnitateMasura, p + "CantitateTeoretica", teoretic.ToString(CultureInfo.InvariantCulture), p + "Cantitate", numarat.ToString(CultureInfo.InvariantCulture),
                p + "PretCumparare", pretCumparare.ToString(CultureInfo.InvariantCulture), p + "Pret", "9" };
        }

        [Fact]
        public void StoculZilei_DupaOReceptieSiOVanzare()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            Ajutor.Receptie(ctx, new DateTime(2031, 3, 10), produs, 4, 2.5m);
            Ajutor.Vanzare(ctx, new DateTime(2031, 3, 12), "Plata numerar", new ElementVanzare { Produs = produs, Portii = 3, Pret = 4 });
            Ajutor.Vanzare(ctx, new DateTime(2031, 3, 13), "Plata numerar", new ElementVanzare { Produs = produs, Portii = 5, Pret = 4 });
            ctx.SaveChanges();

            // 7.00 matches 4 received × gramaj 2.5 = 10, minus the 3 sold by the 12th; the sale on
            // the 13th falls after the date shown.
            var pagina = Ajutor.Get("/Inventar?year=2031&month=3&day=12");
            Assert.Contains("Stoc la data 12/03/2031", pagina);
            Assert.Equal("7.00", Celula(pagina, produs.Cod, 4));
            // 14.00 = 7 × the product's purchase price of 2.
            Assert.Equal("14.00", Celula(pagina, produs.Cod, 6));
        }

        [Fact]
        public void ProdusNou_SeSalveaza()
        {
            string cod = "C" + Ajutor.Unic(), nume = "Produs " + Ajutor.Unic();
            // Posts the four fields directly without fetching the page first.
            Ajutor.Post("/Inventar/Create", "ProdusNouCod", cod, "ProdusNouNume", nume, "ProdusNouCategorie", "Alimente", "ProdusNouUnitateMasura", "buc");

            // Single fails when there are none or several; the name is unique through Unic.
            var produs = new ReteteEntities().Produse.Single(element => element.Nume == nume);
            Assert.Equal(cod, produs.Cod);
            Assert.Equal("Alimente", produs.Categorie);
            Assert.Equal("buc", produs.UnitateMasura);
        }

        [Fact]
        public void ProdusNou_CuUnNumeCareExista_EsteRefuzat()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            ctx.SaveChanges();

            var pagina = Ajutor.Post("/Inventar/Create", "ProdusNouCod", "C" + Ajutor.Unic(), "ProdusNouNume", produs.Nume, "ProdusNouCategorie", "Alimente", "ProdusNouUnitateMasura", "kg");
            Assert.Contains("Produsul exista deja", pagina);
            // The refusal must leave exactly the one product created above.
            Assert.Equal(1, new ReteteEntities().Produse.Count(element => element.Nume == produs.Nume));
        }

        [Fact]
        public void Inventarierea_CuUnProdusNou_SalveazaStoculSiTiparesteProduseleCasate()
        {
            var ctx = new ReteteEntities();
            var lipsa = Ajutor.Produs(ctx, "Alimente", 2);
            var intreg = Ajutor.Produs(ctx, "Alimente", 3);
            Ajutor.Receptie(ctx, DateTime.Today.AddDays(-1), lipsa, 10, 1);
            Ajutor.Receptie(ctx, DateTime.Today.AddDays(-1), intreg, 1, 1);
            ctx.SaveChanges();
            string codNou = "N" + Ajutor.Unic(), numeNou = "Produs " + Ajutor.Unic();

            // add the new product on the page, then save what the page holds
            var pagina = Ajutor.Post("/Inventar/Edit", Linie(0, lipsa, 10, 8, 2.5m).Concat(Linie(1, intreg, 1, 1, 3)).Concat(new[] {
                "ProdusNouCod", codNou, "ProdusNouNume", numeNou, "ProdusNouCategorie", "Alimente", "ProdusNouUnitate", "kg",
                "ProdusNouCantitate", "4", "ProdusNouPret", "1", "ProdusNouPretVanzare", "2" }).ToArray());
            // The first post only adds the new product to the page as row Stoc[2], written as
            // name, type and value in that attribute order.
            Assert.Contains("name=\"Stoc[2].Nume\" type=\"hidden\" value=\"" + numeNou + "\"", pagina);
            // Posts back everything the page holds, with ProdusNouNume blanked; this second post
            // is the one expected to save and return the list of discarded products.
            var casate = Ajutor.Trimite("/Inventar/Edit", pagina, "ProdusNouNume", "");

            Assert.Contains("Lista produselor casate", casate);
            // 10 received - 8 counted = 2.00 for lipsa. intreg was counted exactly, and the new
            // product had no prior stock, so neither is listed.
            Assert.Equal("2.00", Celula(casate, lipsa.Cod, 2));
            Assert.DoesNotContain(intreg.Cod, casate);
            Assert.DoesNotContain(codNou, casate);

            var citire = new ReteteEntities();
            var nou = citire.Produse.Single(element => element.Cod == codNou);
            // Today's stock row holds the counted 8, not the 10 received.
            Assert.Equal(8m, citire.Stoc.Where(element => element.IDProdus == lipsa.ID && element.Data == DateTime.Today).Single().Cantitate);
            Assert.Equal(4m, citire.Stoc.Where(element => element.IDProdus == nou.ID && element.Data == DateTime.Today).Single().Cantitate);
            Assert.Equal(2.5m, citire.Produse.Single(element => element.ID == lipsa.ID).PretCumparare);
            // Without a date, Index shows today's stock, where the saved counts must appear.
            var stoc = Ajutor.Get("/Inventar");
            Assert.Equal("8.00", Celula(stoc, lipsa.Cod, 4));
            Assert.Equal("4.00", Celula(stoc, codNou, 4));
        }

        [Fact]
        public void ProdusAdaugatLaInventariere_CuUnCodCareExista_EsteRefuzat()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            ctx.SaveChanges();

            // The new product reuses an existing code, so the page must refuse it and add no
            // Stoc[1] row.
            var pagina = Ajutor.Post("/Inventar/Edit", Linie(0, produs, 0, 0, 2).Concat(new[] {
                "ProdusNouCod", produs.Cod, "ProdusNouNume", "Produs " + Ajutor.Unic(), "ProdusNouCategorie", "Alimente", "ProdusNouUnitate", "kg" }).ToArray());
            Assert.Contains("Mai exista un produs cu acest cod", pagina);
            Assert.DoesNotContain("Stoc[1]", pagina);
        }

        [Fact]
        public void ProdusulInlocuit_IsiMutaReteteleReceptiileSiVanzarile()
        {
            var ctx = new ReteteEntities();
            var vechi = Ajutor.Produs(ctx, "Alimente", 2);
            var inlocuitor = Ajutor.Produs(ctx, "Alimente", 3);
            var reteta = Ajutor.Reteta(ctx, 1, vechi, 2);
            var receptie = Ajutor.Receptie(ctx, new DateTime(2031, 4, 1), vechi, 1, 1);
            var vanzare = Ajutor.Vanzare(ctx, new DateTime(2031, 4, 2), "Plata numerar", new ElementVanzare { Produs = vechi, Portii = 1, Pret = 4 });
            // A stock row for vechi also exists, so the replacement must go through with one
            // present.
            ctx.AddToStoc(new ElementStoc { Produs = vechi, Data = new DateTime(2031, 4, 3), Cantitate = 5 });
            ctx.SaveChanges();

            // The delete page lists the recipes that use the product.
            Assert.Contains(reteta.Nume, Ajutor.Get("/Inventar/Delete/" + vechi.ID));
            // The replacement is posted by both name and ID.
            Ajutor.Post("/Inventar/Delete/" + vechi.ID, "Produs.ID", vechi.ID.ToString(), "NumeProdusInlocuitor", inlocuitor.Nume, "IDProdusInlocuitor", inlocuitor.ID.ToString());

            var citire = new ReteteEntities();
            Assert.False(citire.Produse.Any(element => element.ID == vechi.ID));
            // Each Single also proves that exactly one line remains, now pointing at inlocuitor.
            Assert.Equal(inlocuitor.ID, citire.ReteteProduse.Single(element => element.IDReteta == reteta.ID).IDProdus);
            Assert.Equal(inlocuitor.ID, citire.ReceptiiProduse.Single(element => element.IDReceptie == receptie.ID).IDProdus);
            Assert.Equal(inlocuitor.ID, citire.ElementeVanzari.Single(element => element.IDVanzare == vanzare.ID).IDProdus);
        }

        [Fact]
        public void ProdusulDinRetete_FaraInlocuitor_SeStergeCuLiniileLui()
        {
            var ctx = new ReteteEntities();
            var sters = Ajutor.Produs(ctx, "Alimente", 2);
            var ramas = Ajutor.Produs(ctx, "Alimente", 3);
            var reteta = Ajutor.Reteta(ctx, 1, sters, 2, ramas, 1);
            ctx.SaveChanges();

            var pagina = Ajutor.Get("/Inventar/Delete/" + sters.ID);
            Assert.Contains(reteta.Nume, pagina);
            // Posts the delete page's own form unchanged, giving no replacement.
            Ajutor.Trimite("/Inventar/Delete/" + sters.ID, pagina);

            var citire = new ReteteEntities();
            Assert.False(citire.Produse.Any(element => element.ID == sters.ID));
            // The recipe keeps only the line for ramas.
            Assert.Equal(ramas.ID, citire.ReteteProduse.Single(element => element.IDReteta == reteta.ID).IDProdus);
        }

        [Fact]
        public void ProdusulCuReceptii_FaraInlocuitor_NuSeSterge()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            Ajutor.Receptie(ctx, new DateTime(2031, 4, 1), produs, 1, 1);
            ctx.SaveChanges();

            // An empty name and ID "0" stand for no replacement. A product with receptions must
            // then be refused and kept.
            var pagina = Ajutor.Post("/Inventar/Delete/" + produs.ID, "Produs.ID", produs.ID.ToString(), "NumeProdusInlocuitor", "", "IDProdusInlocuitor", "0");
            Assert.Contains("Exista receptii pe acest produs. Produsul poate fi doar inlocuit.", pagina);
            Assert.True(new ReteteEntities().Produse.Any(element => element.ID == produs.ID));
        }

        [Fact]
        public void InventarulTiparit_AreStoculDeAzi()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            Ajutor.Receptie(ctx, DateTime.Today, produs, 3, 1);
            ctx.SaveChanges();

            var pagina = Ajutor.Get("/Inventar/ExportExcel");
            Assert.Contains("Inventarul produselor la data " + DateTime.Today.ToString("dd/MM/yyyy"), pagina);
            // Cell 2 of ExportExcel is the quantity: 3 received today × gramaj 1.
            Assert.Equal("3.00", Celula(pagina, produs.Cod, 2));
        }
    }
}
