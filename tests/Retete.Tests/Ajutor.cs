/*
 * Builds linked test data (products, recipes, menus, sales, receptions) in a caller's
 * ReteteEntities context, and drives the running site through one shared HttpClient. The builders
 * only add objects to the context, so the caller must call SaveChanges before the site can see
 * them. Every code and name gets a random suffix from Unic, so tests sharing one database do not
 * collide. The page helpers read a form's fields out of the returned HTML with regular expressions
 * and post them back, so a test can step through a multi-post form the way a browser would.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Retete.Models;

namespace Retete.Tests
{
    // Data made through the program's own model, with unique codes and names, and the running site over HTTP.
    static class Ajutor
    {
        /// <summary>
        /// Paths given to Get, Post and Trimite are appended to this base as they are, so they must
        /// begin with "/".
        /// </summary>
        public static readonly string Url = Environment.GetEnvironmentVariable("RETETE_URL") ?? "http://127.0.0.1:8080";
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };

        public static string Unic()
        {
            // Format "N" gives 32 hex digits with no dashes, and the first 10 are kept, e.g.
            // "3f2a9c01be".
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static Produs Produs(ReteteEntities ctx, string categorie, decimal pretCumparare)
        {
            // The sale price is twice the purchase price, so a pretCumparare of 2 gives a Pret of
            // 4.
            var produs = new Produs { Cod = "T" + Unic(), Nume = "Produs " + Unic(), Categorie = categorie, UnitateMasura = "kg", PretCumparare = pretCumparare, Pret = pretCumparare * 2 };
            ctx.AddToProduse(produs);
            return produs;
        }

        public static Reteta Reteta(ReteteEntities ctx, int multiplicator, params object[] produseSiCantitati)
        {
            var reteta = new Reteta { Cod = "R" + Unic(), Nume = "Reteta " + Unic(), Categorie = "Feluri " + Unic(), Cantitate = "1 portie", MultiplicatorCantitati = multiplicator, Pret = 20 };
            // The arguments alternate product and quantity: Reteta(ctx, 1, a, 2, b, 1) adds a with
            // 2 and b with 1. An odd count fails at i + 1, and a non-Produs in an even slot fails
            // its cast.
            for (int i = 0; i < produseSiCantitati.Length; i += 2)
                reteta.Produse.Add(new RetetaProdus { Produs = (Produs)produseSiCantitati[i], Cantitate = Convert.ToDecimal(produseSiCantitati[i + 1]) });
            ctx.AddToRetete(reteta);
            return reteta;
        }

        public static Meniu Meniu(ReteteEntities ctx, Reteta reteta, decimal portii)
        {
            var meniu = new Meniu { Cod = "M" + Unic(), Denumire = "Meniu " + Unic(), Pret = 30 };
            meniu.Retete.Add(new MeniuReteta { Reteta = reteta, Portii = portii });
            ctx.AddToMeniuri(meniu);
            return meniu;
        }

        public static Vanzare Vanzare(ReteteEntities ctx, DateTime data, string tip, params ElementVanzare[] elemente)
        {
            var vanzare = new Vanzare { Data = data, Tip = tip };
            foreach (var element in elemente)
                vanzare.ElementeVanzare.Add(element);
            ctx.AddToVanzari(vanzare);
            return vanzare;
        }

        public static Receptie Receptie(ReteteEntities ctx, DateTime data, Produs produs, decimal cantitate, decimal gramaj)
        {
            // Every reception is number 1 with VAT 24 and one line priced 1 to buy and 2 to sell;
            // only the date, product, quantity and gramaj vary.
            var receptie = new Receptie { Numar = 1, Data = data, Tva = 24 };
            receptie.Produse.Add(new ReceptieProdus { Produs = produs, Cantitate = cantitate, Gramaj = gramaj, PretCumparare = 1, PretVanzare = 2, AdmiteTVA = true });
            ctx.AddToReceptii(receptie);
            return receptie;
        }

        public static string Get(string cale)
        {
            // Blocks on the task; GetStringAsync throws on a non-success status.
            return client.GetStringAsync(Url + cale).Result;
        }

        public static string Post(string cale, params string[] numeSiValori)
        {
            var campuri = new List<KeyValuePair<string, string>>();
            // Same pairing as Reteta: name, value, name, value; an odd count throws.
            for (int i = 0; i < numeSiValori.Length; i += 2)
                campuri.Add(new KeyValuePair<string, string>(numeSiValori[i], numeSiValori[i + 1]));
            var raspuns = client.PostAsync(Url + cale, new FormUrlEncodedContent(campuri)).Result;
            raspuns.EnsureSuccessStatusCode();
            return raspuns.Content.ReadAsStringAsync().Result;
        }

        // What a browser posts from the page's POST form: inputs with a name (checkboxes only when checked), the chosen
        // option of each select (else its first), the first value of each name.
        public static List<string[]> Campuri(string html)
        {
            var campuri = new List<string[]>();
            // Takes only the first form whose method is written exactly as "post" in double
            // quotes. With no match the group is "", so the result is an empty list; for example,
            // Trimite with html "" posts only the given changes.
            var formular = Regex.Match(html, "<form\\b[^>]*method=\"post\"[^>]*>(.*?)</form>", RegexOptions.Singleline).Groups[1].Value;
            // Group 1 catches an input; groups 2 and 3 catch a select tag and its contents. Other
            // controls are not collected.
            foreach (Match camp in Regex.Matches(formular, "(<input\\b[^>]*>)|(<select\\b[^>]*>)(.*?)</select>", RegexOptions.Singleline))
            {
                string tag = camp.Groups[1].Success ? camp.Groups[1].Value : camp.Groups[2].Value, valoare = Atribut(tag, "value") ?? "";
                // Needs the exact text type="checkbox".
                if (tag.Contains("type=\"checkbox\"") && !Regex.IsMatch(tag, "\\schecked\\b")) continue;
                if (camp.Groups[2].Success)
                {
                    var optiuni = Regex.Matches(camp.Groups[3].Value, "<option\\b([^>]*)>([^<]*)").Cast<Match>().ToList();
                    var optiune = optiuni.FirstOrDefault(o => Regex.IsMatch(o.Groups[1].Value, "\\sselected\\b")) ?? optiuni.FirstOrDefault();
                    // A select without options adds no field.
                    if (optiune == null) continue;
                    // An option without a value attribute posts its decoded text.
                    valoare = Atribut(optiune.Groups[1].Value, "value") ?? WebUtility.HtmlDecode(optiune.Groups[2].Value);
                }
                string nume = Atribut(tag, "name");
                // Inputs without a name are dropped. When a name repeats, the first in document
                // order wins.
                if (nume != null && !campuri.Any(c => c[0] == nume))
                    campuri.Add(new[] { nume, valoare });
            }
            return campuri;
        }

        // Posts to cale the page's form (Campuri) with the given name/value pairs set or added.
        public static string Trimite(string cale, string html, params string[] schimbari)
        {
            // The entries are arrays, so setting camp[1] below changes the list in place.
            var campuri = Campuri(html);
            for (int i = 0; i < schimbari.Length; i += 2)
            {
                var camp = campuri.FirstOrDefault(c => c[0] == schimbari[i]);
                // Names that are not on the page are appended at the end.
                if (camp == null) campuri.Add(new[] { schimbari[i], schimbari[i + 1] });
                else camp[1] = schimbari[i + 1];
            }
            return Post(cale, campuri.SelectMany(camp => camp).ToArray());
        }

        // The value of the page's input named nume ("" when it has none).
        public static string Camp(string html, string nume)
        {
            // Matches the first input whose name equals nume exactly, since the name is escaped.
            // When none matches, Value is "", Atribut finds nothing, and "" is returned.
            return Atribut(Regex.Match(html, "<input\\b[^>]*\\sname=\"" + Regex.Escape(nume) + "\"[^>]*>").Value, "value") ?? "";
        }

        // The HtmlDecoded value of a tag's attribute, null when the tag has none.
        static string Atribut(string tag, string nume)
        {
            // The leading \s keeps "value" from matching inside "data-value". Only double-quoted
            // attributes are found, and nume is not escaped.
            var gasit = Regex.Match(tag, "\\s" + nume + "=\"([^\"]*)\"");
            return gasit.Success ? WebUtility.HtmlDecode(gasit.Groups[1].Value) : null;
        }
    }
}
