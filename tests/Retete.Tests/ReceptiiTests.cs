/*
 * Drives the goods-receipt pages over HTTP. Fixtures are written through ReteteEntities and read
 * back via Receptii/Index. Receptii/Create and Edit are stepped through with Ajutor.Trimite, each
 * call posting the previous response's form together with the fields that step changes. Results
 * are checked in the returned HTML (form field values through Ajutor.Camp, validation messages,
 * printed tables) and by reloading rows in a new ReteteEntities context, so asserts see stored
 * data rather than objects the test context still tracks.
 */
using System;
using System.Linq;
using Retete.Models;
using Xunit;

namespace Retete.Tests
{
    // The goods receipts pages, used as a user does: each step posts back the page's own form fields.
    public class ReceptiiTests
    {
        /// <summary>
        /// Flat name/value pairs for the pending-line fields: product name, ID and code as if
        /// picked from the list, then quantity and purchase and sale price, with Gramaj fixed at 1.
        /// Pairs appended after these override them, as the ProdusNouGramaj 5 used later shows.
        /// </summary>
        static string[] LinieNoua(Produs produs, string cantitate, string pret, string pretVanzare)
        {
            return new[] { "ProdusNouNume", produs.Nume, "ProdusNouID", produs.ID.ToString(), "ProdusNouCod", produs.Cod, "ProdusNouCantitate", cantitate, "ProdusNouGramaj", "1", "ProdusNouPret", pret, "ProdusNouPretVanzare", pretVanzare };
        }

        [Fact]
        public void ReceptiileZilei_SeVadSiSeSterg()
        {
            var ctx = new ReteteEntities();
            var zi = new DateTime(2031, 4, 7);
            var produs = Ajutor.Produs(ctx, "Alimente", 1);
            var prima = Ajutor.Receptie(ctx, zi, produs, 1, 1);
            var aDoua = Ajutor.Receptie(ctx, zi, produs, 2, 1);
            prima.FurnizorNume = "Furnizor " + Ajutor.Unic();
            aDoua.FurnizorNume = "Furnizor " + Ajutor.Unic();
            ctx.SaveChanges();

            // The list is filtered by the year, month and day in the query, so the page for the
            // 8th shows neither receipt.
            var lista = Ajutor.Get("/Receptii/Index?year=2031&month=4&day=7");
            Assert.Contains(prima.FurnizorNume, lista);
            Assert.Contains(aDoua.FurnizorNume, lista);
            Assert.DoesNotContain(prima.FurnizorNume, Ajutor.Get("/Receptii/Index?year=2031&month=4&day=8"));

            // Posting IDReceptieStearsa to Index deletes that receipt. A new context then confirms
            // its lines are gone too and that the other receipt is untouched.
            Ajutor.Post("/Receptii/Index", "IDReceptieStearsa", prima.ID.ToString());
            var citire = new ReteteEntities();
            Assert.False(citire.Receptii.Any(element => element.ID == prima.ID));
            Assert.False(citire.ReceptiiProduse.Any(element => element.IDReceptie == prima.ID));
            Assert.True(citire.Receptii.Any(element => element.ID == aDoua.ID));
        }

        [Fact]
        public void ReceptieNoua_CuLiniiSterseSiProdusNouInInventar_SeSalveazaCuTotaluri()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 1);
            var ulei = Ajutor.Produs(ctx, "Alimente", 1);
            ctx.SaveChanges();
            string document = "F-" + Ajutor.Unic(), cod = "Z" + Ajutor.Unic(), nume = "Zahar " + Ajutor.Unic();

            var pagina = Ajutor.Get("/Receptii/Create");
            // The first post sends the header and the faina line; the trailing Gramaj 5 replaces
            // LinieNoua's 1, as the saved row "2 5 10 3.1" confirms.
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, new[] { "Receptie.Data", "2031-04-09", "Receptie.Tva", "24", "Receptie.NumarDocumentLivrare", document }.Concat(LinieNoua(faina, "2", "10", "3.1")).Concat(new[] { "ProdusNouGramaj", "5" }).ToArray());
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, LinieNoua(ulei, "3", "1", "0").Concat(new[] { "ProdusNouTVA", "false" }).ToArray());
            // 27.8 = 24.8 for faina (20 plus 24% VAT) + 3 for ulei, which has no VAT.
            Assert.Equal("27.8", Ajutor.Camp(pagina, "TotalValoareCuTVA"));
            // This drops the ulei line, leaving only faina's 24.8.
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, "IDProdusSters", "2");
            Assert.Equal("24.8", Ajutor.Camp(pagina, "TotalValoareCuTVA"));

            // A name typed without picking a product has no code, so the line is refused.
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, "ProdusNouNume", nume, "ProdusNouCantitate", "4");
            Assert.Contains("Codul trebuie sa fie completat", pagina);
            // Posting again unchanged opens the add-to-inventory form, prefilled with the typed
            // name.
            pagina = Ajutor.Trimite("/Receptii/Create", pagina);
            Assert.Equal(nume, Ajutor.Camp(pagina, "ProdusNouInventarNume"));
            // Completing the inventory form creates the product, and the page then fills the
            // pending line with its new code.
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, "FinalizareAdaugareProdusInventar", "True", "ProdusNouInventarCod", cod, "ProdusNouInventarCategorie", "Dulciuri", "ProdusNouInventarUnitateMasura", "kg");
            Assert.Equal(cod, Ajutor.Camp(pagina, "ProdusNouCod"));
            pagina = Ajutor.Trimite("/Receptii/Create", pagina, "ProdusNouCantitate", "4", "ProdusNouGramaj", "1", "ProdusNouPret", "5", "ProdusNouPretVanzare", "7");
            // By the end of these posts the receipt is stored, which the reload below depends on.
            Ajutor.Trimite("/Receptii/Create", pagina);

            var receptie = new ReteteEntities().Receptii.Include("Produse.Produs").Single(element => element.NumarDocumentLivrare == document);
            Assert.Equal(new DateTime(2031, 4, 9), receptie.Data);
            // Ordering by ID gives entry order; the removed ulei line is absent. "0.##" drops
            // trailing zeros so the values compare as text.
            Assert.Equal(new[] { faina.Cod + " 2 5 10 3.1", cod + " 4 1 5 7" }, receptie.Produse.OrderBy(element => element.ID).Select(element => string.Join(" ", element.Produs.Cod, element.Cantitate.ToString("0.##"), element.Gramaj.ToString("0.##"), element.PretCumparare.ToString("0.##"), element.PretVanzare.ToString("0.##"))));
            Assert.Equal("Dulciuri", receptie.Produse.Single(element => element.Produs.Cod == cod).Produs.Categorie);
            // 40 = 2 x 10 + 4 x 5; VAT 9.6 is 24% of all 40, so the line for the newly created
            // product admits VAT without ProdusNouTVA being sent.
            Assert.Equal(40m, receptie.CorectieValoare);
            Assert.Equal(9.6m, receptie.CorectieValoareTva);
            Assert.Equal(49.6m, receptie.CorectieValoareCuTva);
        }

        [Fact]
        public void LiniaFaraCantitate_EsteRefuzata()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 1);
            ctx.SaveChanges();

            var pagina = Ajutor.Trimite("/Receptii/Create", Ajutor.Get("/Receptii/Create"), LinieNoua(faina, "0", "10", "3"));
            // A quantity of 0 is refused with a message, no Produse[0] field is rendered, and the
            // pending line keeps the product's code for correction.
            Assert.Contains("Cantitatea trebuie sa fie mai mare decat zero", pagina);
            Assert.DoesNotContain("Produse[0]", pagina);
            Assert.Equal(faina.Cod, Ajutor.Camp(pagina, "ProdusNouCod"));
        }

        [Fact]
        public void EditareaReceptiei_SchimbaAntetulSiLiniile()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 1);
            var ulei = Ajutor.Produs(ctx, "Alimente", 1);
            var receptie = Ajutor.Receptie(ctx, new DateTime(2031, 4, 10), faina, 10, 1);
            receptie.Produse.Add(new ReceptieProdus { Produs = ulei, Cantitate = 1, Gramaj = 1, PretCumparare = 50, PretVanzare = 60, AdmiteTVA = false });
            receptie.CorectieValoare = 59.99m;
            ctx.SaveChanges();
            string cale = "/Receptii/Edit/" + receptie.ID, furnizor = "Furnizor " + Ajutor.Unic();

            var pagina = Ajutor.Get(cale);
            // On first load the total shows the stored CorectieValoare 59.99 in four-decimal form,
            // not the lines' sum of 10 + 50 = 60.
            Assert.Equal("59.9900", Ajutor.Camp(pagina, "TotalValoare"));
            // Here the line is named by its database ID; after the post the total is recomputed
            // from the remaining line as 10.00.
            pagina = Ajutor.Trimite(cale, pagina, "IDProdusSters", receptie.Produse.Single(element => element.IDProdus == ulei.ID).ID.ToString());
            Assert.Equal("10.00", Ajutor.Camp(pagina, "TotalValoare"));
            // An inventory product with an existing code is refused. The following step continues
            // from the page before this refusal, not from refuzat.
            var refuzat = Ajutor.Trimite(cale, pagina, "FinalizareAdaugareProdusInventar", "True", "ProdusNouInventarCod", faina.Cod, "ProdusNouInventarNume", "Produs " + Ajutor.Unic(), "ProdusNouInventarCategorie", "Alimente", "ProdusNouInventarUnitateMasura", "kg");
            Assert.Contains("Mai exista un produs cu acest cod", refuzat);
            pagina = Ajutor.Trimite(cale, pagina, LinieNoua(ulei, "2", "3", "4"));
            // Header changes go with the last post, which is expected to save header and lines
            // together.
            Ajutor.Trimite(cale, pagina, "Receptie.Numar", "9", "Receptie.FurnizorNume", furnizor, "Receptie.Data", "2031-04-11");

            var citita = new ReteteEntities().Receptii.Include("Produse").Single(element => element.ID == receptie.ID);
            Assert.Equal(9, citita.Numar);
            Assert.Equal(furnizor, citita.FurnizorNume);
            Assert.Equal(new DateTime(2031, 4, 11), citita.Data);
            Assert.Equal(new[] { faina.ID + " 10", ulei.ID + " 2" }, citita.Produse.OrderBy(element => element.ID).Select(element => element.IDProdus + " " + element.Cantitate.ToString("0.##")));
            // 16 = 10 + 2 x 3, and 19.84 = 16 x 1.24.
            Assert.Equal(16m, citita.CorectieValoare);
            Assert.Equal(19.84m, citita.CorectieValoareCuTva);
        }

        [Fact]
        public void TiparireaReceptiei_ArataLiniileTotalurileSiPretulDeVanzareSchimbat()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Cat " + Ajutor.Unic(), 1);
            var ulei = Ajutor.Produs(ctx, "Cat " + Ajutor.Unic(), 1);
            // An earlier receipt of faina on another day, separate from the one printed.
            Ajutor.Receptie(ctx, new DateTime(2031, 4, 1), faina, 1, 1);
            var receptie = Ajutor.Receptie(ctx, new DateTime(2031, 4, 12), faina, 4, 1);
            receptie.Produse.Single().PretVanzare = 5;
            receptie.Produse.Add(new ReceptieProdus { Produs = ulei, Cantitate = 1, Gramaj = 1, PretCumparare = 50, PretVanzare = 60, AdmiteTVA = true });
            // Header totals set directly: 54 = 4 + 50, and 12.96 is 24% of 54.
            receptie.CorectieValoare = 54;
            receptie.CorectieValoareTva = 12.96m;
            receptie.CorectieValoareCuTva = 66.96m;
            ctx.SaveChanges();

            var cale = "/Receptii/Edit/" + receptie.ID;
            // Posting ExportExcel to the edit page returns the printable form.
            var tiparire = Ajutor.Trimite(cale, Ajutor.Get(cale), "ExportExcel", "True");
            Assert.Contains("Receptia 1 din data 12/04/2031", tiparire);
            // each category's table ends with its own totals
            var categoria = tiparire.Substring(tiparire.IndexOf(faina.Categorie));
            // The slice runs from the category name to the end of its table. 0.96 is 24% of 4 and
            // 4.96 is their sum, while the receipt-wide 66.96 must not appear there.
            categoria = categoria.Substring(0, categoria.IndexOf("</table>"));
            Assert.Contains("0.96</td>", categoria);
            Assert.Contains("4.96</td>", categoria);
            Assert.DoesNotContain("66.96</td>", categoria);
            // Everything from "Proces verbal" on must list faina's code with 2.00 and the new sale
            // price 5.00.
            var procesVerbal = tiparire.Substring(tiparire.IndexOf("Proces verbal"));
            Assert.Contains(faina.Cod, procesVerbal);
            Assert.Contains("2.00</td>", procesVerbal);
            Assert.Contains("5.00</td>", procesVerbal);
        }

        [Fact]
        public void Autocomplete_FurnizoriCategoriiSiTva()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Cat " + Ajutor.Unic(), 1);
            var receptie = Ajutor.Receptie(ctx, new DateTime(2031, 4, 13), produs, 1, 1);
            receptie.FurnizorNume = "Furnizor " + Ajutor.Unic();
            receptie.FurnizorCodFiscal = "RO" + Ajutor.Unic();
            receptie.Tva = 7;
            ctx.SaveChanges();

            // Substring(10) searches by a tail of the supplier name. The JSON carries the fiscal
            // code, categories come back as an exact one-item array, and the VAT list includes
            // this receipt's 7.
            var furnizori = Ajutor.Get("/Autocomplete/Furnizori?contains=" + receptie.FurnizorNume.Substring(10) + "&maxRows=5");
            Assert.Contains("\"CodFiscal\":\"" + receptie.FurnizorCodFiscal + "\"", furnizori);
            Assert.Equal("[{\"Categorie\":\"" + produs.Categorie + "\"}]", Ajutor.Get("/Autocomplete/Categorii?contains=" + produs.Categorie + "&maxRows=5"));
            Assert.Contains("\"Valoare\":7", Ajutor.Get("/Autocomplete/Tva"));
        }
    }
}
