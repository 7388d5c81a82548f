/*
 * Drives the sales pages of the web application through HTTP and checks what they return, the rows
 * that were saved, and the files sent to the fiscal printer. Each test seeds rows through
 * ReteteEntities and the Ajutor helpers, then posts forms with Ajutor.Get and Ajutor.Trimite. Rand
 * and Suma pull cells and labelled totals out of the returned HTML. FisierBon finds the printer
 * input file through the web project's Web.config, and BonTiparit polls the log beside that file.
 * Tests keep their data apart with their own day and with unique names from Ajutor.Unic, and the
 * first test compares totals before and after seeding.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Retete.Models;
using Xunit;

namespace Retete.Tests
{
    public class VanzariTests
    {
        /// <summary>
        /// Creare is the create-sale route shared by two tests; S and T are fixed prefixes that
        /// printer-file lines are expected to start with, and the expected values are appended
        /// after them.
        /// </summary>
        const string Creare = "/Vanzari/Create", S = "S,1,______,_,__;", T = "T,1,______,_,__;";

        // the text of the cells of the table row that holds the given text
        static string[] Rand(string html, string text)
        {
            // Single throws when no row or more than one row contains the text, so callers pass
            // text unique to one row, such as a link ending in a quote so that ID 12 cannot also
            // match ID 123.
            var rand = Regex.Matches(html, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>().Single(r => r.Value.Contains(text)).Value;
            // Tags inside a cell are stripped before entities are decoded and the text is trimmed,
            // so a link cell yields its text, such as "Detalii", and an empty cell yields "".
            return Regex.Matches(rand, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray();
        }

        static decimal Suma(string html, string eticheta)
        {
            // The colon must follow the label directly, so "Valoare" does not match "Valoare casa:
            // …"; only the first match is read, and a missing label gives an empty group that
            // makes decimal.Parse throw.
            return decimal.Parse(Regex.Match(html, eticheta + ": ([-0-9.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        // the fiscal printer's input file (FPrintInput in the web root's Web.config)
        static string FisierBon()
        {
            // Walks up from the test binaries until a folder holds Retete/Web.config; if none
            // does, Parent eventually becomes null and the loop throws.
            var web = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(web.FullName, "Retete/Web.config")))
                web = web.Parent;
            string config = File.ReadAllText(Path.Combine(web.FullName, "Retete/Web.config"));
            // The FPrintInput value is resolved relative to the Retete folder.
            return Path.Combine(web.FullName, "Retete", Regex.Match(config, "\"FPrintInput\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        // the stand-in's log beside that file, from the given text on
        static string BonTiparit(string text)
        {
            string jurnal = Path.ChangeExtension(FisierBon(), ".log"), scris = "";
            // Reads the log up to 100 times, sleeping 100 ms after each read that lacks the text,
            // so the writer has about ten seconds.
            for (int i = 0; i < 100 && !scris.Contains(text); i++, Thread.Sleep(100))
                scris = File.Exists(jurnal) ? File.ReadAllText(jurnal) : "";
            Assert.Contains(text, scris);
            // Cutting at the last occurrence leaves out output from earlier runs that logged the
            // same text.
            return scris.Substring(scris.LastIndexOf(text));
        }

        [Fact]
        public void VanzarileZilei_CuTotaluri_SiStergere()
        {
            var zi = new DateTime(2031, 3, 10);
            string cale = "/Vanzari/Index?year=2031&month=3&day=10";
            // Read before seeding, so subtracting these totals cancels sales left on the same day
            // by other runs.
            string inainte = Ajutor.Get(cale);
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            var numerar = Ajutor.Vanzare(ctx, zi, "Plata numerar", new ElementVanzare { Produs = produs, Portii = 2, Pret = 5 });
            var personal = Ajutor.Vanzare(ctx, zi, "Masa personal", new ElementVanzare { Produs = produs, Portii = 1, Pret = 7 });
            // The cash sale is worth 2 × 5 = 10 and the staff meal 1 × 7 = 7, giving the expected
            // rise of 17 in Valoare; the test expects Valoare casa to rise by 10.
            numerar.Bonuri.Add(new VanzareBon { ValoareBon = 10, NumarBonuri = 1 });
            ctx.SaveChanges();

            string pagina = Ajutor.Get(cale);
            Assert.Equal(new[] { "10/03/2031", "Masa personal", "", "", "7.00", "Detalii", "Sterge" }, Rand(pagina, "/Vanzari/Details/" + personal.ID + "\""));
            Assert.Equal(17m, Suma(pagina, "Valoare") - Suma(inainte, "Valoare"));
            Assert.Equal(10m, Suma(pagina, "Valoare casa") - Suma(inainte, "Valoare casa"));

            // Posting the cash sale's ID as IDElementSters from the day page deletes that sale.
            Ajutor.Trimite("/Vanzari", pagina, "IDElementSters", numerar.ID.ToString());
            // A fresh context reads the database rather than entities cached in ctx.
            var citit = new ReteteEntities();
            Assert.Equal(new[] { personal.ID }, citit.Vanzari.Where(v => v.ID == numerar.ID || v.ID == personal.ID).Select(v => v.ID));
            // The sale's lines and receipt entries must be gone along with the sale.
            Assert.False(citit.ElementeVanzari.Any(e => e.IDVanzare == numerar.ID) || citit.VanzariBonuri.Any(b => b.IDVanzare == numerar.ID));
        }

        [Fact]
        public void VanzareNoua_GoalaRefuzata_ApoiCuMeniuProdusSiBonuri_InregistrataSiTrimisaLaCasaDeMarcat()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            var reteta = Ajutor.Reteta(ctx, 1, produs, 1);
            var meniu = Ajutor.Meniu(ctx, reteta, 1);
            ctx.SaveChanges();

            string client = "Client " + Ajutor.Unic();
            // Registering with no lines is refused, and the page shows the message instead of
            // saving.
            string pagina = Ajutor.Trimite(Creare, Ajutor.Get(Creare), "ClientNume", client, "InregistreazaVanzare", "true");
            Assert.Contains("Nu ati vandut nici un produs", pagina);
            pagina = Ajutor.Trimite(Creare, pagina, "IDMeniuVandut", meniu.ID.ToString(), "PortiiVandute", "2");
            pagina = Ajutor.Trimite(Creare, pagina, "IDRetetaVanduta", reteta.ID.ToString(), "PortiiVandute", "1.5");
            pagina = Ajutor.Trimite(Creare, pagina, "IDProdusVandut", produs.ID.ToString(), "PortiiVandute", "3");
            // Removes the line at index 1, the recipe added second, leaving 2 menu portions and 3
            // product portions.
            pagina = Ajutor.Trimite(Creare, pagina, "IDElementSters", Ajutor.Camp(pagina, "ElementeVanzare[1].ID"));
            pagina = Ajutor.Trimite(Creare, pagina, "ValoareBonNou", "10", "NumarBonuriNoi", "2");
            // 2 × 30.00 for the menu plus 3 × 4.00 for the product gives 72; two receipts of 10
            // cover 20, leaving 52 to pay.
            Assert.Equal(72m, Suma(pagina, "Valoare"));
            Assert.Equal(52m, Suma(pagina, "Rest de plata"));

            Ajutor.Trimite(Creare, pagina, "Data", "2031-03-11", "TipVanzare", "Plata numerar", "InregistreazaVanzare", "true");

            // one sale: the empty one was refused
            var vanzare = new ReteteEntities().Vanzari.Single(v => v.ClientNume == client);
            Assert.Equal(new DateTime(2031, 3, 11), vanzare.Data);
            Assert.Equal("Plata numerar", vanzare.Tip);
            Assert.Equal(new[] { 2m, 3m }, vanzare.ElementeVanzare.OrderBy(e => e.ID).Select(e => e.Portii));
            Assert.Equal(72m, vanzare.Valoare);
            Assert.Equal(20m, vanzare.Bonuri.Sum(b => b.ValoareBon * b.NumarBonuri));
            // The printer file holds one line per sold item with its price and portions, then the
            // two T lines the test expects.
            Assert.Equal(new[] { S + meniu.Denumire + ";30.00;2;1;1;1;0;0;", S + produs.Nume + ";4.00;3;1;1;1;0;0;", T + "3;20.00;;;;", T + "0;;;;;" }, File.ReadAllLines(FisierBon()));
            // The receipts appear as 20.00 and the rest, 52.00, as cash.
            Assert.Matches("Tichete de masa +20.00\nNumerar +52.00\n", BonTiparit(meniu.Denumire));
        }

        [Fact]
        public void VanzareCuFactura_TiparesteFactura_SiPlataPrinVirament()
        {
            var ctx = new ReteteEntities();
            var reteta = Ajutor.Reteta(ctx, 1, Ajutor.Produs(ctx, "Alimente", 2), 1);
            ctx.SaveChanges();
            string client = "Client " + Ajutor.Unic();

            string pagina = Ajutor.Trimite(Creare, Ajutor.Get(Creare), "IDRetetaVanduta", reteta.ID.ToString(), "PortiiVandute", "2");
            // The same form, with its recipe line, is posted as a transfer sale with an invoice.
            string factura = Ajutor.Trimite(Creare, pagina, "TipVanzare", "Plata prin virament", "ClientNume", client, "FacturaSerie", "AB", "FacturaNumar", "42", "TiparesteFactura", "true", "InregistreazaVanzare", "true");

            // The invoice number is shown padded to six digits, while the stored number stays 42.
            Assert.Contains("Nr facturii: AB 000042", factura);
            Assert.Contains("Cumparator: " + client, factura);
            // Two recipe portions give a total of 40.00.
            Assert.Matches("Total de plata.*\\s*<div[^>]*>40.00</div>", factura);
            var vanzare = new ReteteEntities().Vanzari.Single(v => v.ClientNume == client);
            Assert.Equal("AB 42", vanzare.FacturaSerie + " " + vanzare.FacturaNumar);
            Assert.Equal(T + "2;40.00;;;;", File.ReadAllLines(FisierBon()).Last());
            Assert.Matches("Virament +40.00\n", BonTiparit(reteta.Nume));

            // without the product lines, one line of quantity 1 whose unit price is its value
            factura = Ajutor.Trimite(Creare, pagina, "TipVanzare", "Plata prin virament", "ClientNume", client + "-2", "TiparesteProdusele", "false", "TiparesteFactura", "true", "InregistreazaVanzare", "true");
            // Index 1, the text cell, is skipped; the remaining cells show quantity 1 and 32.26
            // twice, plus 7.74, which adds up to the 40.00 total.
            Assert.Equal(new[] { "1", "-", "1", "32.26", "32.26", "7.74" }, Rand(factura, "Produse conform bon fiscal").Where((c, i) => i != 1));
        }

        [Fact]
        public void DetaliileVanzarii()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            var meniu = Ajutor.Meniu(ctx, Ajutor.Reteta(ctx, 1, produs, 1), 1);
            var vanzare = Ajutor.Vanzare(ctx, new DateTime(2031, 3, 12), "Plata numerar", new ElementVanzare { Meniu = meniu, Portii = 2, Pret = 30 }, new ElementVanzare { Produs = produs, Portii = 1.5m, Pret = 4 });
            vanzare.Bonuri.Add(new VanzareBon { ValoareBon = 10, NumarBonuri = 3 });
            ctx.SaveChanges();

            string pagina = Ajutor.Get("/Vanzari/Details/" + vanzare.ID);
            Assert.Equal(new[] { meniu.Cod, meniu.Denumire + " (Meniu)", "2", "30.00", "60.00" }, Rand(pagina, meniu.Cod));
            Assert.Equal(new[] { produs.Cod, produs.Nume + " (Produs)", "1.5", "4.00", "6.00" }, Rand(pagina, produs.Cod));
            // Rand matches raw HTML, so the tag-wrapped text finds the receipt row: 3 receipts of
            // 10.00 make 30.00.
            Assert.Equal(new[] { "10.00", "3", "30.00" }, Rand(pagina, "<td>10.00</td>"));
            // 2 × 30.00 + 1.5 × 4.00 = 66.00.
            Assert.Contains("Valoare: 66.00", pagina);
        }

        [Fact]
        public void BonDeConsum_PeCategorie_SiTiparit()
        {
            var zi = new DateTime(2031, 3, 13);
            var ctx = new ReteteEntities();
            string categorie = "Cat " + Ajutor.Unic();
            var faina = Ajutor.Produs(ctx, categorie, 2);
            var ulei = Ajutor.Produs(ctx, "Alta " + Ajutor.Unic(), 8);
            // The recipe yields 4 portions from 2 of faina and 1 of ulei.
            var reteta = Ajutor.Reteta(ctx, 4, faina, 2, ulei, 1);
            Ajutor.Vanzare(ctx, zi, "Masa personal", new ElementVanzare { Reteta = reteta, Portii = 2, Pret = 20 });
            // This sale falls on the next day and must not count in the report for the chosen day.
            Ajutor.Vanzare(ctx, zi.AddDays(1), "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 8, Pret = 20 });
            ctx.SaveChanges();

            string cale = "/Vanzari/BonConsum";
            string pagina = Ajutor.Trimite(cale, Ajutor.Get(cale), "Data", "2031-03-13", "Categorie", categorie);
            var rand = new[] { faina.Cod, faina.Nume, "kg", "1.00", "2.00", "2.00" }; // 2 portii x 2/4
            Assert.Equal(rand, Rand(pagina, faina.Cod));
            // ulei is in another category, so the category filter leaves it out.
            Assert.DoesNotContain(ulei.Cod, pagina);

            string tiparit = Ajutor.Trimite(cale, pagina, "ExportExcel", "true");
            // The printed form carries the chosen day in the header.
            Assert.Contains("Bonul de consum nr. ........... din data de 13/03/2031", tiparit);
            Assert.Equal(rand, Rand(tiparit, faina.Cod));
        }

        [Fact]
        public void RaportDeProductie_NumaiNumerarSiVirament_SiTiparit()
        {
            var zi = new DateTime(2031, 3, 14);
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Cat " + Ajutor.Unic(), 2);
            var reteta = Ajutor.Reteta(ctx, 4, faina, 2);
            Ajutor.Vanzare(ctx, zi, "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 2, Pret = 20 });
            Ajutor.Vanzare(ctx, zi, "Plata prin virament", new ElementVanzare { Reteta = reteta, Portii = 1, Pret = 26 });
            Ajutor.Vanzare(ctx, zi, "Masa personal", new ElementVanzare { Reteta = reteta, Portii = 5, Pret = 20 });
            ctx.SaveChanges();

            string cale = "/Vanzari/RaportProductie";
            string pagina = Ajutor.Trimite(cale, Ajutor.Get(cale), "Data", "2031-03-14", "Categorie", faina.Categorie);
            // Only the cash and transfer sales count as obtained: 2 + 1 = 3 portions, and 3 ×
            // 23.00 = 69.00.
            Assert.Equal(new[] { reteta.Cod, reteta.Nume, "buc", "3.00", "23.00", "69.00" }, Rand(pagina, reteta.Cod));

            string tiparit = Ajutor.Trimite(cale, pagina, "ExportExcel", "true");
            // materia prima: 8 portii x 2/4, din toate vanzarile zilei; s-au obtinut: numai cele platite
            Assert.Equal(new[] { "1", faina.Nume, "kg", "4.00", "2.00", "8.00" }, Rand(tiparit, faina.Nume));
            Assert.Equal(new[] { reteta.Nume, "buc", "3.00", "23.00", "69.00" }, Rand(tiparit, reteta.Nume).Skip(1));
        }

        [Fact]
        public void BalantaStocurilor_PeLunaSiPeZi_SiTiparita()
        {
            var zi = new DateTime(2031, 3, 15);
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            var nemiscat = Ajutor.Produs(ctx, "Alimente", 2);
            var primaZi = Ajutor.Produs(ctx, "Alimente", 2);
            // Received on the first day of the current month, so it shows on the default month
            // page with nothing before, 4 in, nothing out and 4 left.
            Ajutor.Receptie(ctx, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), primaZi, 4, 1);
            Ajutor.Receptie(ctx, zi.AddDays(-2), produs, 10, 1);
            Ajutor.Receptie(ctx, zi.AddDays(-2), nemiscat, 10, 1);
            Ajutor.Receptie(ctx, zi, produs, 5, 1);
            Ajutor.Vanzare(ctx, zi, "Masa personal", new ElementVanzare { Produs = produs, Portii = 2, Pret = 4 });
            ctx.SaveChanges();

            string cale = "/Vanzari/BalantaStocuri", luna = Ajutor.Get(cale);
            Assert.Equal(new[] { primaZi.Cod, primaZi.Nume, "Alimente", "0.00", "4.00", "0.00", "4.00" }, Rand(luna, primaZi.Cod));
            string pagina = Ajutor.Trimite(cale, luna, "Data", "2031-03-15");
            // The day page shows 10 received earlier as the opening stock, 5 received that day, 2
            // sold and 10 + 5 − 2 = 13 left.
            Assert.Equal(new[] { produs.Cod, produs.Nume, "Alimente", "10.00", "5.00", "2.00", "13.00" }, Rand(pagina, produs.Cod));
            // A product with stock but no movement on the day is not listed.
            Assert.DoesNotContain(nemiscat.Cod, pagina);

            string tiparit = Ajutor.Trimite(cale, pagina, "ExportExcel", "true");
            // The printed cells are compared as numbers, so only their values must match, not
            // their text.
            Assert.Equal(new[] { 10m, 5m, 2m, 13m }, Rand(tiparit, produs.Cod).Skip(2).Select(c => decimal.Parse(c, CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void GestiuneaBauturilor_NumaiBauturi_SiTiparita()
        {
            var zi = new DateTime(2031, 3, 16);
            var ctx = new ReteteEntities();
            var bautura = Ajutor.Produs(ctx, "Bauturi", 3);
            var aliment = Ajutor.Produs(ctx, "Alimente", 2);
            Ajutor.Receptie(ctx, zi, bautura, 6, 1);
            Ajutor.Receptie(ctx, zi, aliment, 6, 1);
            Ajutor.Vanzare(ctx, zi, "Plata numerar", new ElementVanzare { Produs = bautura, Portii = 4, Pret = 6 }, new ElementVanzare { Produs = aliment, Portii = 1, Pret = 4 });
            ctx.SaveChanges();

            string cale = "/Vanzari/RaportGestiuneBauturi";
            string pagina = Ajutor.Trimite(cale, Ajutor.Get(cale), "Data", "2031-03-16");
            // 6 received, 4 sold and 2 left; the food product in another category is left out.
            Assert.Equal(new[] { bautura.Cod, bautura.Nume, "Bauturi", "0.00", "6.00", "4.00", "2.00" }, Rand(pagina, bautura.Cod));
            Assert.DoesNotContain(aliment.Cod, pagina);

            string tiparit = Ajutor.Trimite(cale, pagina, "ExportExcel", "true");
            // The printed row shows 4 sold at the drink's price of 3.00, so 4 × 3.00 = 12.00.
            Assert.Equal(new[] { bautura.Nume, "kg", "4.00", "3.00", "12.00" }, Rand(tiparit, bautura.Nume).Skip(1));
        }
    }
}
