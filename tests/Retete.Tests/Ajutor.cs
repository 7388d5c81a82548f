using System;
using System.Collections.Generic;
using System.Net.Http;
using Retete.Models;

namespace Retete.Tests
{
    // Data made through the program's own model, with unique codes and names, and the running site over HTTP.
    static class Ajutor
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("RETETE_URL") ?? "http://127.0.0.1:8080";
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };

        public static string Unic()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static Produs Produs(ReteteEntities ctx, string categorie, decimal pretCumparare)
        {
            var produs = new Produs { Cod = "T" + Unic(), Nume = "Produs " + Unic(), Categorie = categorie, UnitateMasura = "kg", PretCumparare = pretCumparare, Pret = pretCumparare * 2 };
            ctx.AddToProduse(produs);
            return produs;
        }

        public static Reteta Reteta(ReteteEntities ctx, int multiplicator, params object[] produseSiCantitati)
        {
            var reteta = new Reteta { Cod = "R" + Unic(), Nume = "Reteta " + Unic(), Categorie = "Feluri " + Unic(), Cantitate = "1 portie", MultiplicatorCantitati = multiplicator, Pret = 20 };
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
            var receptie = new Receptie { Numar = 1, Data = data, Tva = 24 };
            receptie.Produse.Add(new ReceptieProdus { Produs = produs, Cantitate = cantitate, Gramaj = gramaj, PretCumparare = 1, PretVanzare = 2, AdmiteTVA = true });
            ctx.AddToReceptii(receptie);
            return receptie;
        }

        public static string Get(string cale)
        {
            return client.GetStringAsync(Url + cale).Result;
        }

        public static string Post(string cale, params string[] numeSiValori)
        {
            var campuri = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < numeSiValori.Length; i += 2)
                campuri.Add(new KeyValuePair<string, string>(numeSiValori[i], numeSiValori[i + 1]));
            var raspuns = client.PostAsync(Url + cale, new FormUrlEncodedContent(campuri)).Result;
            raspuns.EnsureSuccessStatusCode();
            return raspuns.Content.ReadAsStringAsync().Result;
        }
    }
}
