/*
 * Exercises the recipe list, create and edit pages over HTTP. Fixtures are built with Ajutor
 * helpers and saved first, and each form step posts the previous page's fields plus its changes
 * through Ajutor.Trimite. Saved results are read through a new ReteteEntities context. Ingrediente
 * turns one recipe's lines into a product-to-quantity map, and Total reads a computed figure from
 * a page cell. Covered are filtering, saving prices from the list, the delete guard while a menu
 * uses a recipe, creating with validation, cost totals, editing, cloning and printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Retete.Models;
using Xunit;

namespace Retete.Tests
{
    // The recipe pages (Retete/Index, Create, Edit) over HTTP; what they post is read back from the page's own form.
    public class ReteteTests
    {
        static string Total(string html, string id)
        {
            // Captures the text between the element with this id and the next '<'. If the element
            // is missing, the failed match's group value is an empty string, so the assert fails
            // rather than throws.
            return Regex.Match(html, "id=\"" + id + "\">([^<]*)<").Groups[1].Value;
        }

        static Dictionary<int, decimal> Ingrediente(int idReteta)
        {
            // ToDictionary throws on a repeated product ID, so a test using this also fails if an
            // ingredient was saved twice.
            return new ReteteEntities().ReteteProduse.Where(element => element.IDReteta == idReteta).ToDictionary(element => element.IDProdus, element => element.Cantitate);
        }

        [Fact]
        public void Lista_FiltreazaDupaCategorieSiDupaParteDinNume()
        {
            var ctx = new ReteteEntities();
            var a = Ajutor.Reteta(ctx, 10);
            var b = Ajutor.Reteta(ctx, 10);
            var c = Ajutor.Reteta(ctx, 10);
            // a and b share a category while c keeps its own.
            b.Categorie = a.Categorie;
            ctx.SaveChanges();

            var peCategorie = Ajutor.Get("/Retete?categorie=" + Uri.EscapeDataString(a.Categorie));
            Assert.Contains(a.Nume, peCategorie);
            Assert.Contains(b.Nume, peCategorie);
            Assert.DoesNotContain(c.Nume, peCategorie);

            // Six characters from the middle of a's name, which b's name must not contain.
            var peNume = Ajutor.Get("/Retete?nume=" + a.Nume.Substring(9, 6));
            Assert.Contains(a.Nume, peNume);
            Assert.DoesNotContain(b.Nume, peNume);
        }

        [Fact]
        public void Lista_SalveazaPreturileModificate()
        {
            var ctx = new ReteteEntities();
            var a = Ajutor.Reteta(ctx, 10);
            var b = Ajutor.Reteta(ctx, 10);
            b.Categorie = a.Categorie;
            ctx.SaveChanges();

            var lista = Ajutor.Get("/Retete?categorie=" + Uri.EscapeDataString(a.Categorie));
            // Finds the indexed "...].ID" field that holds a's ID and derives its "].Pret" name,
            // so only a's price is posted as changed.
            string id = Ajutor.Campuri(lista).First(camp => camp[0].EndsWith("].ID") && camp[1] == a.ID.ToString())[0];
            var raspuns = Ajutor.Trimite("/Retete", lista, "SalveazaPreturi", "true", id.Replace(".ID", ".Pret"), "12.5");

            Assert.Contains(b.Nume, raspuns);
            var citit = new ReteteEntities();
            Assert.Equal(12.5m, citit.Retete.Single(element => element.ID == a.ID).Pret);
            // b was not edited and keeps 20, while the response still lists it.
            Assert.Equal(20m, citit.Retete.Single(element => element.ID == b.ID).Pret);
        }

        [Fact]
        public void Stergerea_RefuzataCatTimpUnMeniuFolosesteReteta_FacutaDupa()
        {
            var ctx = new ReteteEntities();
            var reteta = Ajutor.Reteta(ctx, 10, Ajutor.Produs(ctx, "Alimente", 2), 1);
            var meniu = Ajutor.Meniu(ctx, reteta, 1);
            ctx.SaveChanges();

            var lista = Ajutor.Get("/Retete?categorie=" + Uri.EscapeDataString(reteta.Categorie));
            // The delete is refused while the menu uses the recipe, and the recipe is still
            // stored.
            Assert.Contains("Reteta este folosita intr-un meniu", Ajutor.Trimite("/Retete", lista, "IDRetetaStearsa", reteta.ID.ToString()));
            Assert.True(new ReteteEntities().Retete.Any(element => element.ID == reteta.ID));

            // The menu's recipe link is deleted before the menu, and then the same list page is
            // posted again.
            ctx.DeleteObject(meniu.Retete.First());
            ctx.DeleteObject(meniu);
            ctx.SaveChanges();
            Assert.DoesNotContain(reteta.Nume, Ajutor.Trimite("/Retete", lista, "IDRetetaStearsa", reteta.ID.ToString()));
            Assert.False(new ReteteEntities().Retete.Any(element => element.ID == reteta.ID));
        }

        [Fact]
        public void RetetaNoua_CuIngrediente_UnulSters_SeSalveaza()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var zahar = Ajutor.Produs(ctx, "Alimente", 3);
            var ulei = Ajutor.Produs(ctx, "Alimente", 8);
            ctx.SaveChanges();

            var pagina = Ajutor.Get("/Retete/Create");
            // Each post adds one pending ingredient line of 1.5.
            foreach (var produs in new[] { faina, zahar, ulei })
                pagina = Ajutor.Trimite("/Retete/Create", pagina, "ProdusNouNume", produs.Nume, "ProdusNouID", produs.ID.ToString(), "ProdusNouCantitate", "1.5");
            Assert.Contains(ulei.Nume, pagina);
            // This removes zahar, the second line added.
            pagina = Ajutor.Trimite("/Retete/Create", pagina, "IDProdusSters", "2");
            Assert.DoesNotContain(zahar.Nume, pagina);

            string cod = "R" + Ajutor.Unic(), nume = "Reteta " + Ajutor.Unic();
            // The recipe fields go with the final post, which returns the list page.
            var lista = Ajutor.Trimite("/Retete/Create", pagina, "RetetaNouaCod", cod, "RetetaNouaNume", nume, "RetetaNouaCategorie", "Feluri", "RetetaNouaCantitate", "250 g", "RetetaNouaPret", "15", "RetetaNouaMultiplicator", "4");

            Assert.Contains(nume, lista);
            var reteta = new ReteteEntities().Retete.Single(element => element.Cod == cod);
            // Cantitate is stored as the text "250 g"; the multiplier is an int.
            Assert.Equal(new object[] { nume, "Feluri", "250 g", 15m, 4 }, new object[] { reteta.Nume, reteta.Categorie, reteta.Cantitate, reteta.Pret, reteta.MultiplicatorCantitati });
            Assert.Equal(new Dictionary<int, decimal> { { faina.ID, 1.5m }, { ulei.ID, 1.5m } }, Ingrediente(reteta.ID));
        }

        [Fact]
        public void RetetaNoua_CuCodExistent_EsteRefuzata()
        {
            var ctx = new ReteteEntities();
            var existenta = Ajutor.Reteta(ctx, 10);
            ctx.SaveChanges();

            string nume = "Reteta " + Ajutor.Unic();
            // An existing code is refused and nothing is saved under the new name.
            var pagina = Ajutor.Trimite("/Retete/Create", Ajutor.Get("/Retete/Create"), "RetetaNouaCod", existenta.Cod, "RetetaNouaNume", nume, "RetetaNouaCategorie", "Feluri", "RetetaNouaCantitate", "1");

            Assert.Contains("Mai exista o reteta cu acelasi cod", pagina);
            Assert.False(new ReteteEntities().Retete.Any(element => element.Nume == nume));
        }

        [Fact]
        public void ProdusNou_NealesDinLista_EsteRefuzat()
        {
            // A name typed without picking from the list has no code; the refusal keeps the typed
            // text in the field.
            var pagina = Ajutor.Trimite("/Retete/Create", Ajutor.Get("/Retete/Create"), "ProdusNouNume", "faina", "ProdusNouCantitate", "1");

            Assert.Contains("Codul nu este completat", pagina);
            Assert.Contains("value=\"faina\"", pagina);
        }

        [Fact]
        public void Totalurile_FolosescPretulUltimeiReceptii_SiSeRecalculeaza()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var ulei = Ajutor.Produs(ctx, "Alimente", 7);
            Ajutor.Receptie(ctx, new DateTime(2030, 1, 1), ulei, 1, 2);
            Ajutor.Receptie(ctx, new DateTime(2030, 2, 1), ulei, 1, 4);
            var reteta = Ajutor.Reteta(ctx, 10, faina, 3, ulei, 4);
            ctx.SaveChanges();

            // 3 x 2 + 4 x 1/4 (pretul ultimei receptii pe gramaj) = 7, pe portie 0.7; 0.7 x 3 + 0.36 = 2.46
            var pagina = Ajutor.Get("/Retete/Edit/" + reteta.ID);
            Assert.Equal("7.00", Total(pagina, "TotalValoareCumparare"));
            Assert.Equal("0.70", Total(pagina, "TotalCostCumpararePortie"));
            // 7 x 1.24 = 8.68.
            Assert.Equal("8.68", Total(pagina, "TotalValoareCumparareCuTVA"));
            Assert.Equal("2.46", Total(pagina, "TotalCostCuAdaos"));
            // 2.46 x 1.24 = 3.0504, shown as 3.05.
            Assert.Equal("3.05", Total(pagina, "TotalCostCuAdaosTVA"));

            // 0.7 x 2 + 0.5 = 1.9
            pagina = Ajutor.Trimite("/Retete/Edit/" + reteta.ID, pagina, "RecalculareTotal", "true", "AdaosComercial", "2", "PretAmbalaj", "0.5");
            // The per-portion cost does not change when markup and packaging are recalculated.
            Assert.Equal("0.70", Total(pagina, "TotalCostCumpararePortie"));
            Assert.Equal("1.90", Total(pagina, "TotalCostCuAdaos"));
        }

        [Fact]
        public void Editarea_SalveazaCampurileSiIngredientele()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var ulei = Ajutor.Produs(ctx, "Alimente", 8);
            var reteta = Ajutor.Reteta(ctx, 10, faina, 2);
            ctx.SaveChanges();

            var cale = "/Retete/Edit/" + reteta.ID;
            var pagina = Ajutor.Trimite(cale, Ajutor.Get(cale), "ProdusNouNume", ulei.Nume, "ProdusNouID", ulei.ID.ToString(), "ProdusNouCantitate", "0.5");
            string nume = "Reteta " + Ajutor.Unic();
            // The final post renames the recipe, sets its price and changes the first ingredient
            // from 2 to 5; ulei's added 0.5 is kept.
            Ajutor.Trimite(cale, pagina, "Reteta.Nume", nume, "Reteta.Pret", "31", "Produse[0].Cantitate", "5");

            var citita = new ReteteEntities().Retete.Single(element => element.ID == reteta.ID);
            Assert.Equal(nume, citita.Nume);
            Assert.Equal(31m, citita.Pret);
            Assert.Equal(new Dictionary<int, decimal> { { faina.ID, 5m }, { ulei.ID, 0.5m } }, Ingrediente(reteta.ID));
        }

        [Fact]
        public void Clonarea_FaceOCopieCuAceleasiIngrediente()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var reteta = Ajutor.Reteta(ctx, 10, faina, 3);
            ctx.SaveChanges();

            var cale = "/Retete/Edit/" + reteta.ID;
            // The clone's code and name get " (ID!)" appended, and the source keeps its
            // ingredients.
            Ajutor.Trimite(cale, Ajutor.Get(cale), "ClonareReteta", "true");

            var clona = new ReteteEntities().Retete.Single(element => element.Cod == reteta.Cod + " (" + reteta.ID + "!)");
            Assert.Equal(reteta.Nume + " (" + reteta.ID + "!)", clona.Nume);
            Assert.Equal(new Dictionary<int, decimal> { { faina.ID, 3m } }, Ingrediente(clona.ID));
            Assert.Equal(new Dictionary<int, decimal> { { faina.ID, 3m } }, Ingrediente(reteta.ID));
        }

        [Fact]
        public void Tiparirea_ArataRetetaCuIngredientele()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var reteta = Ajutor.Reteta(ctx, 10, faina, 3);
            ctx.SaveChanges();

            var cale = "/Retete/Edit/" + reteta.ID;
            // TiparireReteta returns a page that calls window.print() and shows the recipe and its
            // ingredients.
            var tiparire = Ajutor.Trimite(cale, Ajutor.Get(cale), "TiparireReteta", "true");

            Assert.Contains("window.print()", tiparire);
            Assert.Contains(reteta.Nume, tiparire);
            Assert.Contains(faina.Nume, tiparire);
        }
    }
}
