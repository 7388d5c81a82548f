/*
 * Exercises the menu pages over HTTP: listing and deleting a day's menus, creating and editing
 * menus with their recipe lines, cloning, and the weekly list. Most steps fetch a page and post
 * its own form back through Ajutor.Trimite, changing only some fields. The next step then works on
 * the page returned, so the recipe lines added so far travel with the form. Results are read back
 * from the database through a fresh ReteteEntities.
 */
using System;
using System.Linq;
using Retete.Models;
using Xunit;

namespace Retete.Tests
{
    // The menu pages (Meniuri) over HTTP; each form is posted back with the fields the page holds, as a browser does.
    public class MeniuriTests
    {
        /// <summary>
        /// Every menu built here has one recipe line with 2 portions. zi may be null, giving a menu
        /// with no Valabilitate.
        /// </summary>
        static Meniu MeniuValabil(ReteteEntities ctx, Reteta reteta, DateTime? zi)
        {
            var meniu = Ajutor.Meniu(ctx, reteta, 2);
            meniu.Valabilitate = zi;
            return meniu;
        }

        [Fact]
        public void MeniurileZilei_SeVadPeZiuaLor_SiSeSterg()
        {
            var ctx = new ReteteEntities();
            var reteta = Ajutor.Reteta(ctx, 1);
            var meniu = MeniuValabil(ctx, reteta, new DateTime(2031, 3, 10));
            var altaZi = MeniuValabil(ctx, reteta, new DateTime(2031, 3, 11));
            ctx.SaveChanges();

            // Only menus valid on the requested day are listed; the one for the 11th must not
            // appear.
            var pagina = Ajutor.Get("/Meniuri/Index?year=2031&month=3&day=10");
            Assert.Contains(meniu.Cod, pagina);
            Assert.DoesNotContain(altaZi.Cod, pagina);

            // After deleting, the page is shown again for the same date.
            pagina = Ajutor.Trimite("/Meniuri/Index", pagina, "IDMeniuSters", meniu.ID.ToString());
            Assert.Contains("Lista meniurilor din 10/03/2031", pagina);
            Assert.DoesNotContain(meniu.Cod, pagina);
            Assert.False(new ReteteEntities().Meniuri.Any(element => element.ID == meniu.ID));
        }

        [Fact]
        public void MeniulVandut_NuSePoateSterge()
        {
            var ctx = new ReteteEntities();
            var meniu = MeniuValabil(ctx, Ajutor.Reteta(ctx, 1), new DateTime(2031, 3, 10));
            Ajutor.Vanzare(ctx, new DateTime(2031, 3, 10), "Plata numerar", new ElementVanzare { Meniu = meniu, Portii = 1, Pret = 30 });
            ctx.SaveChanges();

            // No page is fetched. With html "", Campuri yields nothing, so only IDMeniuSters and
            // SelectedDate (in ISO form) are posted.
            var pagina = Ajutor.Trimite("/Meniuri/Index", "", "IDMeniuSters", meniu.ID.ToString(), "SelectedDate", "2031-03-10");
            Assert.Contains("Meniul nu poate fi sters", pagina);
            Assert.True(new ReteteEntities().Meniuri.Any(element => element.ID == meniu.ID));
        }

        [Fact]
        public void MeniuNou_CuReteteAdaugateSiUnaStearsa()
        {
            var ctx = new ReteteEntities();
            var supa = Ajutor.Reteta(ctx, 1);
            var friptura = Ajutor.Reteta(ctx, 1);
            var desert = Ajutor.Reteta(ctx, 1);
            ctx.SaveChanges();
            string cod = "M" + Ajutor.Unic();

            var pagina = Ajutor.Get("/Meniuri/Create?SelectedDate=2031-03-12");
            // Each post sends the page's current form with one new recipe line filled in, and
            // returns the page with that line added.
            pagina = Ajutor.Trimite("/Meniuri/Create", pagina, "MeniuNouCod", cod, "MeniuNouNume", "Meniul " + cod, "MeniuNouPret", "12.5",
                "RetetaNouaID", supa.ID.ToString(), "RetetaNouaNume", supa.Nume, "RetetaNouaPortii", "2");
            pagina = Ajutor.Trimite("/Meniuri/Create", pagina, "RetetaNouaID", friptura.ID.ToString(), "RetetaNouaNume", friptura.Nume, "RetetaNouaPortii", "1");
            pagina = Ajutor.Trimite("/Meniuri/Create", pagina, "RetetaNouaID", desert.ID.ToString(), "RetetaNouaNume", desert.Nume, "RetetaNouaPortii", "3");
            // the lines added on the page are told apart by their own IDs: the middle one goes
            pagina = Ajutor.Trimite("/Meniuri/Create", pagina, "IDRetetaStearsa", Ajutor.Camp(pagina, "Retete[1].ID"));
            Assert.DoesNotContain(friptura.Nume, pagina);
            Assert.Contains(desert.Nume, pagina);
            // A final post with no changes; afterwards the menu must be in the database.
            Ajutor.Trimite("/Meniuri/Create", pagina);

            var meniu = new ReteteEntities().Meniuri.Include("Retete").Single(element => element.Cod == cod);
            Assert.Equal("Meniul " + cod, meniu.Denumire);
            Assert.Equal(12.5m, meniu.Pret);
            Assert.Equal(new DateTime(2031, 3, 12), meniu.Valabilitate);
            // Lines are compared in ID order as "recipe ID:portions", e.g. "15:2", "17:3";
            // friptura's line must be gone.
            Assert.Equal(new[] { supa.ID + ":2", desert.ID + ":3" }, meniu.Retete.OrderBy(element => element.ID).Select(element => element.IDReteta + ":" + element.Portii.ToString("0")));
        }

        [Fact]
        public void MeniuNou_CuCodulAltuiMeniu_EsteRefuzat()
        {
            var ctx = new ReteteEntities();
            var existent = Ajutor.Meniu(ctx, Ajutor.Reteta(ctx, 1), 1);
            ctx.SaveChanges();

            // The code clash must be refused, leaving only the existing menu with that code.
            var pagina = Ajutor.Trimite("/Meniuri/Create", Ajutor.Get("/Meniuri/Create"), "MeniuNouCod", existent.Cod, "MeniuNouNume", "Alt meniu");
            Assert.Contains("Mai exista un meniu cu acelasi cod", pagina);
            Assert.Equal(1, new ReteteEntities().Meniuri.Count(element => element.Cod == existent.Cod));
        }

        [Fact]
        public void MeniulSchimbat_SeSalveaza()
        {
            var ctx = new ReteteEntities();
            var supa = Ajutor.Reteta(ctx, 1);
            var desert = Ajutor.Reteta(ctx, 1);
            var meniu = MeniuValabil(ctx, supa, null);
            ctx.SaveChanges();

            string cod = "M" + Ajutor.Unic();

            var pagina = Ajutor.Get("/Meniuri/Edit/" + meniu.ID);
            // Changes every header field, raises the existing line's portions from 2 to 5, and
            // fills in a new line for desert.
            pagina = Ajutor.Trimite("/Meniuri/Edit/" + meniu.ID, pagina, "Meniu.Cod", cod, "Meniu.Denumire", "Schimbat " + meniu.Cod, "Meniu.Pret", "44.5",
                "Meniu.Valabilitate", "2031-03-13", "Retete[0].Portii", "5", "RetetaNouaID", desert.ID.ToString(), "RetetaNouaNume", desert.Nume, "RetetaNouaPortii", "1");
            // Posts the resulting page unchanged; the checks below expect all the edits saved.
            Ajutor.Trimite("/Meniuri/Edit/" + meniu.ID, pagina);

            var salvat = new ReteteEntities().Meniuri.Include("Retete").Single(element => element.ID == meniu.ID);
            Assert.Equal(cod, salvat.Cod);
            Assert.Equal("Schimbat " + meniu.Cod, salvat.Denumire);
            Assert.Equal(44.5m, salvat.Pret);
            Assert.Equal(new DateTime(2031, 3, 13), salvat.Valabilitate);
            Assert.Equal(new[] { supa.ID + ":5", desert.ID + ":1" }, salvat.Retete.OrderBy(element => element.ID).Select(element => element.IDReteta + ":" + element.Portii.ToString("0")));
        }

        [Fact]
        public void MeniulClonat_IaCodul_IarOriginalulPrimesteCodNou()
        {
            var ctx = new ReteteEntities();
            var supa = Ajutor.Reteta(ctx, 1);
            var meniu = MeniuValabil(ctx, supa, new DateTime(2031, 3, 14));
            ctx.SaveChanges();

            Ajutor.Trimite("/Meniuri/Edit/" + meniu.ID, Ajutor.Get("/Meniuri/Edit/" + meniu.ID), "ClonareMeniu", "True");

            var citire = new ReteteEntities();
            // The original keeps its ID but its code gains " (ID!)": code "Mab12" with ID 7
            // becomes "Mab12 (7!)".
            Assert.Equal(meniu.Cod + " (" + meniu.ID + "!)", citire.Meniuri.Single(element => element.ID == meniu.ID).Cod);
            // The clone takes the old code and copies the name, date and the single 2-portion
            // recipe line.
            var clona = citire.Meniuri.Include("Retete").Single(element => element.Cod == meniu.Cod);
            Assert.Equal(meniu.Denumire, clona.Denumire);
            Assert.Equal(new DateTime(2031, 3, 14), clona.Valabilitate);
            Assert.Equal(supa.ID + ":2", clona.Retete.Select(element => element.IDReteta + ":" + element.Portii.ToString("0")).Single());
        }

        [Fact]
        public void MeniurileSaptamanii_DeLuniPanaDuminica()
        {
            var ctx = new ReteteEntities();
            var reteta = Ajutor.Reteta(ctx, 1);
            // DayOfWeek counts Sunday as 0, so (d + 6) % 7 is the number of days since Monday:
            // Wednesday 3 gives 2, and Sunday 0 gives 6.
            var luni = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // Sunday, luni + 6, is inside the week; luni + 7 is next Monday and must be left out,
            // as must a menu with no date.
            var duminica = MeniuValabil(ctx, reteta, luni.AddDays(6));
            var saptamanaViitoare = MeniuValabil(ctx, reteta, luni.AddDays(7));
            var oricand = MeniuValabil(ctx, reteta, null);
            ctx.SaveChanges();

            var pagina = Ajutor.Get("/Meniuri/SendMailMeniuri");
            Assert.Contains(duminica.Cod, pagina);
            Assert.Contains(reteta.Nume, pagina);
            Assert.DoesNotContain(saptamanaViitoare.Cod, pagina);
            Assert.DoesNotContain(oricand.Cod, pagina);
            // Posting the page's form back must return a page titled with today's menus.
            Assert.Contains("Lista meniurilor de azi", Ajutor.Trimite("/Meniuri/SendMailMeniuri", pagina));
        }
    }
}
