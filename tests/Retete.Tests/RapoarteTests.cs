/*
 * Checks the report builders in Rapoarte and the receipt arithmetic against data each test writes
 * itself. A test builds products, recipes, menus, receipts and sales in a new ReteteEntities
 * context and saves once. It then calls a Rapoarte method, a model property or an HTTP page and
 * compares exact decimals. Rows are dated around the fixed day Zi, with some placed just before or
 * just after the window under test, so each report's date limits are tested too. Categories made
 * with Ajutor.Unic keep per-category reports free of other tests' rows, and the shared "Alimente"
 * rows are picked out by ID or Cod.
 */
using System;
using System.Linq;
using Retete.Helpers;
using Retete.Models;
using Retete.ViewModels;
using Xunit;

namespace Retete.Tests
{
    public class RapoarteTests
    {
        /// <summary>
        /// Fixed report day; the stock and daily-consumption scenarios are written as offsets from
        /// it, so changing it moves each scenario as a whole.
        /// </summary>
        static readonly DateTime Zi = new DateTime(2030, 5, 15);

        [Fact]
        public void StoculPorneste_DeLaUltimulInventar_AdunaReceptiileSiScadeVanzarile()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var zahar = Ajutor.Produs(ctx, "Alimente", 3);
            var reteta = Ajutor.Reteta(ctx, 10, faina, 4);
            var meniu = Ajutor.Meniu(ctx, reteta, 2);
            // Stock count five days before Zi. The receipt on day -6 predates it, and the expected
            // 15.6 has no room for its amount, so only movements after the last count are expected
            // to add up.
            ctx.AddToStoc(new ElementStoc { Produs = faina, Data = Zi.AddDays(-5), Cantitate = 10 });
            Ajutor.Receptie(ctx, Zi.AddDays(-6), faina, 100, 1);
            Ajutor.Receptie(ctx, Zi.AddDays(-3), faina, 2, 5);
            Ajutor.Receptie(ctx, Zi.AddDays(-3), zahar, 3, 1);
            Ajutor.Vanzare(ctx, Zi.AddDays(-2), "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 5, Pret = 20 });
            // Menu sale under another payment type; 3 menus x 2 recipe portions = 6 portions, and
            // 6 x 4/10 = 2.4 comes off faina, so this payment type counts too.
            Ajutor.Vanzare(ctx, Zi.AddDays(-1), "Masa personal", new ElementVanzare { Meniu = meniu, Portii = 3, Pret = 30 });
            // Sale on Zi itself: zahar received 3 x 1 and sold 1, expected 2, so sales made on the
            // report day are included.
            Ajutor.Vanzare(ctx, Zi, "Plata numerar", new ElementVanzare { Produs = zahar, Portii = 1, Pret = 6 });
            // Sale the day after Zi; 50 portions x 4/10 would remove 20 more faina, so the 15.6
            // shows later sales are left out.
            Ajutor.Vanzare(ctx, Zi.AddDays(1), "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 50, Pret = 20 });
            ctx.SaveChanges();

            var stoc = Rapoarte.GenereazaStoc(Zi);
            var stocFaina = stoc.Single(element => element.ID == faina.ID);
            // 10 numarate + 2 x 5 primite - 5 portii x 4/10 - 3 meniuri x 2 portii x 4/10
            Assert.Equal(15.6m, stocFaina.Cantitate);
            Assert.Equal(15.6m, stocFaina.CantitateTeoretica);
            Assert.Equal(faina.Cod, stocFaina.Cod);
            // 2 is the value given to Ajutor.Produs for faina.
            Assert.Equal(2m, stocFaina.PretCumparare);
            Assert.Equal(2m, stoc.Single(element => element.ID == zahar.ID).Cantitate);
            // Four days before Zi falls after the count but before the day -3 receipt and every
            // sale, so only the counted 10 is expected.
            Assert.Equal(10m, Rapoarte.GenereazaStoc(Zi.AddDays(-4)).Single(element => element.ID == faina.ID).Cantitate);
        }

        [Fact]
        public void ConsumulZilei_PeCategorie_DinRetete_MeniuriSiProduse()
        {
            var ctx = new ReteteEntities();
            string categorie = "Cat " + Ajutor.Unic();
            var faina = Ajutor.Produs(ctx, categorie, 2);
            var ulei = Ajutor.Produs(ctx, "Alta " + Ajutor.Unic(), 8);
            var reteta = Ajutor.Reteta(ctx, 4, faina, 2, ulei, 1);
            var meniu = Ajutor.Meniu(ctx, reteta, 3);
            // One sale holds both a recipe line and a direct product line. 2 portions of a
            // 4-portion recipe using 2 faina give 1 faina, which is added to the 1.5 sold
            // directly.
            Ajutor.Vanzare(ctx, Zi, "Marfa degradata", new ElementVanzare { Reteta = reteta, Portii = 2, Pret = 20 }, new ElementVanzare { Produs = faina, Portii = 1.5m, Pret = 4 });
            Ajutor.Vanzare(ctx, Zi, "Plata numerar", new ElementVanzare { Meniu = meniu, Portii = 1, Pret = 30 });
            // Next-day sale of 7 faina; the expected 4 shows it is not counted for Zi.
            Ajutor.Vanzare(ctx, Zi.AddDays(1), "Plata numerar", new ElementVanzare { Produs = faina, Portii = 7, Pret = 4 });
            ctx.SaveChanges();

            // A null category means no filter, so ulei, in a different category, is reported too.
            var faraCategorie = Rapoarte.GenereazaVanzari(Zi, null);
            // (2 + 3) portii x 2/4 + 1.5 vandute direct
            Assert.Equal(4m, faraCategorie.Single(element => element.ID == faina.ID).Cantitate);
            // (2 + 3) portions x 1/4 = 1.25; ulei is never sold directly.
            Assert.Equal(1.25m, faraCategorie.Single(element => element.ID == ulei.ID).Cantitate);

            // Only faina is in this category, so the filtered list has exactly one row.
            var peCategorie = Rapoarte.GenereazaVanzari(Zi, categorie);
            Assert.Equal(faina.ID, peCategorie.Single().ID);
            // 4 consumed x the 2 passed to Ajutor.Produs = 8.
            Assert.Equal(8m, peCategorie.Single().ValoareCumparare);
        }

        [Fact]
        public void ConsumulLunii_CuprindeToateZileleLunii()
        {
            var ctx = new ReteteEntities();
            string categorie = "Cat " + Ajutor.Unic();
            var faina = Ajutor.Produs(ctx, categorie, 2);
            Ajutor.Vanzare(ctx, new DateTime(2030, 6, 1), "Plata numerar", new ElementVanzare { Produs = faina, Portii = 1, Pret = 4 });
            Ajutor.Vanzare(ctx, new DateTime(2030, 6, 30), "Plata prin virament", new ElementVanzare { Produs = faina, Portii = 2, Pret = 4 });
            Ajutor.Vanzare(ctx, new DateTime(2030, 7, 1), "Plata numerar", new ElementVanzare { Produs = faina, Portii = 4, Pret = 4 });
            ctx.SaveChanges();

            // Sales on June 1 and June 30 (1 + 2) count and July 1 (4) does not, giving 3; both
            // payment types are included.
            Assert.Equal(3m, Rapoarte.GenereazaVanzariLunare(6, 2030, categorie).Single().Cantitate);
        }

        [Fact]
        public void ReteteleVandute_AuCostulUneiPortii()
        {
            var ctx = new ReteteEntities();
            var faina = Ajutor.Produs(ctx, "Alimente", 2);
            var ulei = Ajutor.Produs(ctx, "Alimente", 8);
            var reteta = Ajutor.Reteta(ctx, 4, faina, 2, ulei, 1);
            var meniu = Ajutor.Meniu(ctx, reteta, 3);
            var data = new DateTime(2030, 8, 20);
            Ajutor.Vanzare(ctx, data, "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 2, Pret = 20 }, new ElementVanzare { Meniu = meniu, Portii = 1, Pret = 30 });
            Ajutor.Vanzare(ctx, data, "Plata numerar", new ElementVanzare { Reteta = reteta, Portii = 1, Pret = 20 });
            ctx.SaveChanges();

            var vandute = Rapoarte.GenereazaVanzariRetete(data);
            // The recipe sold in two separate sales (2 + 1 portions) comes back as one row with 3.
            var randReteta = vandute.Single(element => element.Cod == reteta.Cod);
            Assert.Equal(3m, randReteta.Cantitate);
            // 2 x 2/4 + 8 x 1/4
            Assert.Equal(3m, randReteta.PretCumparare);
            // A menu row is labelled with the category "Meniu"; its cost 9 is 3 recipe portions at
            // 3 each.
            var randMeniu = vandute.Single(element => element.Cod == meniu.Cod);
            Assert.Equal("Meniu", randMeniu.Categorie);
            Assert.Equal(9m, randMeniu.PretCumparare);
        }

        [Fact]
        public void LiniileReceptiei_ValoriTvaAdaosSiTotaluri()
        {
            // The VAT rate sits on the receipt header, and both lines reach it through their
            // Receptie reference.
            var receptie = new Receptie { Tva = 24 };
            var cuTva = new ReceptieProdus { Receptie = receptie, Cantitate = 2, Gramaj = 5, PretCumparare = 10, PretVanzare = 3.1m, AdmiteTVA = true };
            var faraTva = new ReceptieProdus { Receptie = receptie, Cantitate = 3, Gramaj = 1, PretCumparare = 1, PretVanzare = 0, AdmiteTVA = false };

            // Valoare = Cantitate 2 x PretCumparare 10; ValoareTVA is 24% of that.
            Assert.Equal(20m, cuTva.Valoare);
            Assert.Equal(4.8m, cuTva.ValoareTVA);
            Assert.Equal(24.8m, cuTva.ValoareCuTVA);
            // unitatea de stoc costa 24.8 / 10 = 2.48; vanduta cu 3.10
            Assert.Equal(25m, cuTva.ProcentAdaosComercial);
            // With AdmiteTVA false the line carries no VAT, even though the header rate is 24.
            Assert.Equal(0m, faraTva.ValoareTVA);
            // A line with no quantity or purchase price has zero cost, and its markup is expected
            // to be 0.
            Assert.Equal(0m, new ReceptieProdus { Receptie = receptie, Gramaj = 1, PretVanzare = 5 }.ProcentAdaosComercial);

            // The model is built from the header alone, yet its totals cover both lines: 23 = 20 +
            // 3 x 1, with VAT coming only from the first line.
            var model = new ReceptieViewModel(receptie);
            Assert.Equal(23m, model.TotalValoare);
            Assert.Equal(4.8m, model.TotalValoareTVA);
            Assert.Equal(27.8m, model.TotalValoareCuTVA);
        }

        [Fact]
        public void AutocompleteProduse_GasesteDupaCodSauNume()
        {
            var ctx = new ReteteEntities();
            var produs = Ajutor.Produs(ctx, "Alimente", 2);
            ctx.SaveChanges();

            // Substring(8) searches by a tail of the name, so partial matches are expected. The
            // second query finds the product by code, and a term that matches nothing returns an
            // empty JSON array.
            Assert.Contains(produs.Cod, Ajutor.Get("/Autocomplete/Produse?contains=" + produs.Nume.Substring(8) + "&maxRows=5"));
            Assert.Contains(produs.Nume, Ajutor.Get("/Autocomplete/Produse?contains=" + produs.Cod + "&maxRows=5"));
            Assert.Equal("[]", Ajutor.Get("/Autocomplete/Produse?contains=nimic" + Ajutor.Unic() + "&maxRows=5"));
        }
    }
}
