/*
 * Builds printable HTML documents (consumption slip, production reports, sales summary, receipt
 * with a price-change record, scrapped-products list, invoice, recipe sheet) and the stock and
 * sales lists that feed some of them. The report builders take prepared lists or view models and
 * append table rows to a StringBuilder or StringWriter, and each page carries a script that opens
 * the browser's print dialog as soon as it loads. The data methods open their own ReteteEntities
 * context and read inventories, reception lines and sale lines. Consum and ConsumReteta expand
 * each sold item into the raw products it uses, and RandStoc turns a product and a quantity into a
 * StocViewModel row. No state is kept between calls, and navigation properties are read while the
 * context that loaded them is still open.
 */
using System.Collections.Generic;
using System.Web;
using Retete.Models;
using System.Configuration;
using System;
using System.Linq;
using Retete.ViewModels;
using System.Globalization;
using System.Text;
using System.IO;

namespace Retete.Helpers
{
    /// <summary>
    /// Stateless helpers: every public method returns either a complete HTML string or a list of
    /// StocViewModel rows, and nothing persists between calls.
    /// </summary>
    public static class Rapoarte
    {
        /// <summary>
        /// Consumption slip for one date: one row per product with code, name, unit, quantity,
        /// purchase price and value, then a total of ValoareCumparare. A null or empty category
        /// prints "Toate". A null list leaves only the header row and no total row. An empty list
        /// gives a total row showing 0.00.
        /// </summary>
        public static string GenereazaRaportBonConsum(DateTime data, string categorie, List<StocViewModel> produse)
        {
            StringBuilder sb = new StringBuilder();
            // Inline border styles: the header style draws a full box, the cell style draws only
            // the left and right sides so body rows run together, and the line style draws only a
            // top border that closes the table under the last row.
            string culoareTextAntet = "border-left-width: 1px; border-color: #999999; font-weight: bold; border-style: solid; border-width: 1px; border-collapse: collapse; ";
            string culoareTextCaseta = "border-style: solid; border-color: #999999; border-left-width: 1px; border-right-width: 1px; border-top-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";
            string culoareTextLinie = "border-style: solid; border-color: #999999; border-top-width: 1px; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";

            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("      <title>Inventar</title>");
            // The page calls the print dialog while it loads, so the caller only has to show the
            // returned HTML.
            sb.AppendLine("      <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
            // In a .NET custom format string, "/" is replaced by the current culture's date
            // separator, so the heading can show dots or dashes instead of slashes.
            sb.AppendLine("  <h1 style='font-size: 16pt'>Bonul de consum nr. ........... din data de " + data.ToString("dd/MM/yyyy") + "</h1>");
            // Text from the caller is HTML-encoded before it is inserted into the page. Numeric
            // cells below use the invariant culture, so decimals always print with a dot.
            sb.AppendLine("  <b>Categorie: </b>" + (String.IsNullOrEmpty(categorie) ? "Toate" : HttpUtility.HtmlEncode(categorie)));
            sb.AppendLine("      <table cellpadding='2px' cellspacing='0px'>");
            sb.AppendLine("          <tr style='text-align: center'>");
            sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Cod</td>");
            sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
            sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>UM</td>");
            sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>Cant.</td>");
            sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Pret achizitie</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Valoare</td>");
            sb.AppendLine("          </tr>");

            // The whole data section, totals included, is emitted only when a list was supplied.
            if (produse != null)
            {
                foreach (StocViewModel element in produse)
                {
                    sb.AppendLine("          <tr>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Cod) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Nume) + "</td>");
                    sb.AppendLine("              <td style='text-align: center; " + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.UnitateMasura) + "</td>");
                    // The "0.00" format rounds to two decimals for display only. For example 2.345
                    // prints as 2.35 (decimal rounds half away from zero), while the total below
                    // is summed from the unrounded values.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Cantitate.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.PretCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.ValoareCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("          </tr>");
                }

                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>Total:</td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                // The total is computed from the list again rather than accumulated in the loop.
                // It covers every row shown, regardless of category, because filtering happened
                // before this method was called.
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + produse.Sum(element => element.ValoareCumparare).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                sb.AppendLine("        </tr>");
            }

            sb.AppendLine("      </table>");
            sb.AppendLine("      <br />");
            // Fixed signature block printed at the foot of the document.
            sb.AppendLine("      <b>Gestionar, </b><br />");
            sb.AppendLine("      <b>Popescu Maria, </b><br />");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Production report with two tables. The first lists the raw materials in vanzari with
        /// their quantity, unit price and value. The second lists the items obtained, from
        /// vanzariRetete, always with the unit "buc". Each table gets its own total of
        /// ValoareCumparare, and only when its list is not null. Unlike the other pages, the body
        /// cell borders here are black (#000000).
        /// </summary>
        public static string GenereazaRaportProductieNou(DateTime data, string categorie, List<StocViewModel> vanzari, List<StocViewModel> vanzariRetete)
        {
            StringBuilder sb = new StringBuilder();
            string culoareTextAntet = "border-left-width: 1px; border-color: #999999; font-weight: bold; border-style: solid; border-width: 1px; border-collapse: collapse; ";
            string culoareTextCaseta = "border-style: solid; border-color: #000000; border-left-width: 1px; border-right-width: 1px; border-top-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";
            string culoareTextLinie = "border-style: solid; border-color: #000000; border-top-width: 1px; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";

            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("      <title>Inventar</title>");
            sb.AppendLine("      <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
            sb.AppendLine("  <h1 style='font-size: 16pt'>Raportul de productie nr. ........... din data de " + data.ToString("dd/MM/yyyy") + "</h1>");
            sb.AppendLine("  <b>Categorie: </b>" + (String.IsNullOrEmpty(categorie) ? "Toate" : HttpUtility.HtmlEncode(categorie)));
            sb.AppendLine("      <table cellpadding='1px' cellspacing='0px'>");
            sb.AppendLine("          <tr style='text-align: center'>");
            sb.AppendLine("              <td style='width: 70px; " + culoareTextAntet + "'></td>");
            sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Materie prima</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>UM</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Cantitate</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Pret unitar</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Valoare</td>");
            sb.AppendLine("          </tr>");

            if (vanzari != null)
            {
                foreach (StocViewModel filtru in vanzari)
                {
                    sb.AppendLine("          <tr>");
                    // The row number is the element's position found by IndexOf, plus one, so the
                    // first material shows 1.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + (vanzari.IndexOf(filtru) + 1).ToString() + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(filtru.Nume) + "</td>");
                    // The cell style string already ends with "; ", so appending "; text-align"
                    // gives a doubled separator that browsers ignore.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "; text-align: center;'>" + HttpUtility.HtmlEncode(filtru.UnitateMasura) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + filtru.Cantitate.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + filtru.PretCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + filtru.ValoareCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("          </tr>");
                }

                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>Total:</td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + vanzari.Sum(filtru => filtru.ValoareCumparare).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                sb.AppendLine("        </tr>");
            }

            sb.AppendLine("      </table>");
            sb.AppendLine("      <br />");

            // The second table is always started, even when vanzariRetete is null. In that case it
            // holds only its header row.
            sb.AppendLine("  <h1 style='font-size: 12pt'>S-au obtinut urmatoarele:</h1>");
            sb.AppendLine("      <table cellpadding='2px' cellspacing='0px'>");
            sb.AppendLine("          <tr style='text-align: center'>");
            sb.AppendLine("              <td style='width: 70px; " + culoareTextAntet + "'></td>");
            sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>UM</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Cantitate</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Pret unitar</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Valoare</td>");
            sb.AppendLine("          </tr>");

            if (vanzariRetete != null)
            {
                // This loop is indexed, so the row number is simply i + 1.
                for (int i = 0; i < vanzariRetete.Count; i++)
                {
                    sb.AppendLine("          <tr>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + (i + 1).ToString() + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(vanzariRetete[i].Nume) + "</td>");
                    // The unit is fixed to "buc" instead of being read from the element, matching
                    // the UnitateMasura that GenereazaVanzariSimple assigns to sold recipes and
                    // menus.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "; text-align: center;'>buc</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + vanzariRetete[i].Cantitate.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    // When the list comes from GenereazaVanzariRetete, PretCumparare holds the
                    // ingredient cost of one portion, or of one whole menu, not the selling price.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + vanzariRetete[i].PretCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + vanzariRetete[i].ValoareCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("          </tr>");
                }

                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>Total:</td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + vanzariRetete.Sum(filtru => filtru.ValoareCumparare).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                sb.AppendLine("        </tr>");
            }

            sb.AppendLine("      </table>");
            sb.AppendLine("      <br />");
            sb.AppendLine("      <b>Gestionar, </b><br />");
            sb.AppendLine("      <b>Popescu Maria, </b><br />");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Older production report: per product it shows code, name, initial stock, bought, sold
        /// and final stock, exactly as carried by RaportProductieElementViewModel. No category line
        /// is printed and no values are summed.
        /// </summary>
        public static string GenereazaRaportProductie(DateTime data, List<RaportProductieElementViewModel> elemente)
        {
            StringBuilder sb = new StringBuilder();
            string culoareTextAntet = "border-left-width: 1px; border-color: #999999; font-weight: bold; border-style: solid; border-width: 1px; border-collapse: collapse; ";
            string culoareTextCaseta = "border-style: solid; border-color: #999999; border-left-width: 1px; border-right-width: 1px; border-top-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";
            string culoareTextLinie = "border-style: solid; border-color: #999999; border-top-width: 1px; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";

            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("      <title>Inventar</title>");
            sb.AppendLine("      <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
            sb.AppendLine("  <h1 style='font-size: 16pt'>Raportul de productie nr. ........... din data de " + data.ToString("dd/MM/yyyy") + "</h1>");
            sb.AppendLine("      <table cellpadding='2px' cellspacing='0px'>");
            sb.AppendLine("          <tr style='text-align: center'>");
            sb.AppendLine("              <td style='width: 70px; " + culoareTextAntet + "'>Cod</td>");
            sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Stoc initial</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Cant. cumparata</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Cant. vanduta</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Stoc final</td>");
            sb.AppendLine("          </tr>");

            if (elemente != null)
            {
                foreach (RaportProductieElementViewModel element in elemente)
                {
                    sb.AppendLine("          <tr>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Cod) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Produs) + "</td>");
                    // These four values are concatenated with their default ToString, which uses
                    // the current culture and no fixed number of decimals. This differs from the
                    // "0.00" invariant format used in the other reports.
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.StocInitial + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.CantitateCumparata + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.CantitateVanduta + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.StocFinal + "</td>");
                    sb.AppendLine("          </tr>");
                }

                // The closing row has only empty cells. Its purpose is to draw the top border line
                // that closes the table.
                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("        </tr>");
            }

            sb.AppendLine("      </table>");
            sb.AppendLine("      <br />");
            sb.AppendLine("      <b>Gestionar, </b><br />");
            sb.AppendLine("      <b>Popescu Maria, </b><br />");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Sales summary for one date: per item it shows code, name, portions, price and value,
        /// each formatted to two decimals with the invariant culture. As in the production report,
        /// the closing row only draws a border and no totals are computed.
        /// </summary>
        public static string GenereazaRaportCentralizator(DateTime data, List<CentralizatorElementViewModel> elemente)
        {
            StringBuilder sb = new StringBuilder();
            string culoareTextAntet = "border-left-width: 1px; border-color: #999999; font-weight: bold; border-style: solid; border-width: 1px; border-collapse: collapse; ";
            string culoareTextCaseta = "border-style: solid; border-color: #999999; border-left-width: 1px; border-right-width: 1px; border-top-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";
            string culoareTextLinie = "border-style: solid; border-color: #999999; border-top-width: 1px; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";

            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("      <title>Inventar</title>");
            sb.AppendLine("      <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
            sb.AppendLine("  <h1 style='font-size: 16pt'>Centralizatorul de vanzari nr. ........... din data de " + data.ToString("dd/MM/yyyy") + "</h1>");
            sb.AppendLine("      <table cellpadding='2px' cellspacing='0px'>");
            sb.AppendLine("          <tr style='text-align: center'>");
            sb.AppendLine("              <td style='width: 70px; " + culoareTextAntet + "'>Cod</td>");
            sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Portii</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Pret</td>");
            sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Valoare</td>");
            sb.AppendLine("          </tr>");

            if (elemente != null)
            {
                foreach (CentralizatorElementViewModel element in elemente)
                {
                    sb.AppendLine("          <tr>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Cod) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Produs) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Portii.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Pret.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Valoare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("          </tr>");
                }

                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("        </tr>");
            }

            sb.AppendLine("      </table>");
            sb.AppendLine("      <br />");
            sb.AppendLine("      <b>Gestionar, </b><br />");
            sb.AppendLine("      <b>Popescu Maria, </b><br />");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Reception document: a header with number, date, VAT, supplier and delivery document,
        /// then one table per product category with per-category sums of value, VAT and value with
        /// VAT. After that it shows VAT-group totals and, when any selling price differs from the
        /// previous reception of the same product, a "Proces verbal" table listing old and new
        /// prices. The method reads the database through its own context only to find those
        /// previous prices.
        /// </summary>
        public static string GenereazaRaportProfitModificat(ReceptieViewModel receptie)
        {
            // construieste grupe pe categorie
            ReteteEntities ctx = new ReteteEntities();
            StringBuilder sb = new StringBuilder();

            var elementeModificate = new List<PretModificatViewModel>();

            string culoareTextAntet = "border-left-width: 1px; border-color: #999999; font-weight: bold; border-style: solid; border-width: 1px; border-collapse: collapse; ";
            string culoareTextLinie = "border-style: solid; border-color: #999999; border-top-width: 1px; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";
            string culoareTextCaseta = "border-style: solid; border-color: #999999; border-left-width: 1px; border-right-width: 1px; border-top-width: 0px; border-bottom-width: 0px; border-collapse: collapse; ";

            sb.AppendLine("<html>");
            sb.AppendLine("  <head>");
            sb.AppendLine("      <title>Inventar</title>");
            sb.AppendLine("      <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("  </head>");
            sb.AppendLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
            // Receptie and its fields are dereferenced directly, so a null receptie or a null
            // receptie.Receptie throws before any HTML is built.
            sb.AppendLine("      <h1 style='font-size: 16pt'>Receptia " + receptie.Receptie.Numar.ToString() + " din data " + receptie.Receptie.Data.ToString("dd/MM/yyyy") + "</h1>");
            // The VAT rate is printed with format "0", as a whole number followed by %. For
            // example 24.00 prints as "24%".
            sb.AppendLine("      <b>TVA: </b>" + receptie.Receptie.Tva.ToString("0", CultureInfo.InvariantCulture) + "%<br />");
            sb.AppendLine("      <b>Furnizor: </b>" + HttpUtility.HtmlEncode(receptie.Receptie.FurnizorNume) + "<br />");
            sb.AppendLine("      Receptie pentru documentul tip " + HttpUtility.HtmlEncode(receptie.Receptie.TipDocumentLivrare) + ", numar " + HttpUtility.HtmlEncode(receptie.Receptie.NumarDocumentLivrare) + "<br /><br />");

            if (receptie.Produse != null)
            {
                // One table is built per distinct Produs.Categorie value among the received lines.
                // Each line's Produs navigation must be loaded, because it is read again for every
                // row.
                var grupe = receptie.Produse.Select(element => element.Produs.Categorie).Distinct().ToList();

                foreach (string categorie in grupe)
                {
                    // The category's lines are listed once here and reused both for the rows and
                    // for the three sums in the closing row.
                    var produseCategorie = receptie.Produse.Where(filtru => filtru.Produs.Categorie == categorie).ToList();

                    sb.AppendLine("      <b>Categorie: </b>" + HttpUtility.HtmlEncode(categorie) + "<br />");
                    sb.AppendLine("      <table cellpadding='2px' cellspacing='0px' style='width: 100%'>");
                    sb.AppendLine("          <tr style='text-align: center'>");
                    sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Cod</td>");
                    sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
                    sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>UM</td>");
                    sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>Gramaj</td>");
                    sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>Cant.</td>");
                    sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>Pret</td>");
                    sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Valoare</td>");
                    sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Val. TVA</td>");
                    sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Val. cu TVA</td>");
                    sb.AppendLine("              <td style='width: 100px; " + culoareTextAntet + "'>Pret vanzare</td>");
                    sb.AppendLine("              <td style='width: 70px; " + culoareTextAntet + "'>Adaos</td>");
                    sb.AppendLine("          </tr>");

                    foreach (ReceptieProdus element in produseCategorie)
                    {
                        // This lists every reception line of the same product, newest reception
                        // date first, and Skip(1) passes over the newest one. The comparison is
                        // therefore against the next-newest line. If the product has fewer than
                        // two saved lines the result is null and no price change is recorded. The
                        // query runs once per row.
                        ReceptieProdus ultimulElement = ctx.ReceptiiProduse.Where(filtru => filtru.Produs.ID == element.IDProdus).OrderByDescending(filtru => filtru.Receptie.Data).Skip(1).FirstOrDefault();
                        // Only a strict difference in PretVanzare counts. For example, a previous
                        // price of 10.00 and a current one of 12.50 adds an entry with PretVechi
                        // 10.00 and PretNou 12.50, while equal prices add nothing.
                        if (ultimulElement != null && ultimulElement.PretVanzare != element.PretVanzare)
                            elementeModificate.Add(new PretModificatViewModel { IDProdus = element.IDProdus, NumeProdus = element.Produs.Nume, UnitateMasura = element.Produs.UnitateMasura, PretVechi = ultimulElement.PretVanzare, PretNou = element.PretVanzare, CodProdus = element.Produs.Cod });

                        sb.AppendLine("          <tr>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Produs.Cod) + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Produs.Nume) + "</td>");
                        sb.AppendLine("              <td style='text-align: center; " + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.Produs.UnitateMasura) + "</td>");
                        // Gramaj and Cantitate use their default ToString, so they follow the
                        // current culture and show as many decimals as they hold.
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Gramaj + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Cantitate + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.PretCumparare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.Valoare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.ValoareTVA.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.ValoareCuTVA.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.PretVanzare.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                        // The markup percentage is rounded to a whole number for display. For
                        // example 33.6 shows as "34%".
                        sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.ProcentAdaosComercial.ToString("0", CultureInfo.InvariantCulture) + "%</td>");
                        sb.AppendLine("          </tr>");
                    }

                    sb.AppendLine("        <tr>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    // The closing row fills the value, VAT and value-with-VAT columns with
                    // category sums. The other columns get &nbsp; so that their border still
                    // shows.
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + produseCategorie.Sum(filtru => filtru.Valoare).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + produseCategorie.Sum(filtru => filtru.ValoareTVA).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>" + produseCategorie.Sum(filtru => filtru.ValoareCuTVA).ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("            <td style='" + culoareTextLinie + "'>&nbsp;</td>");
                    sb.AppendLine("        </tr>");
                    sb.AppendLine("      </table>");
                    sb.AppendLine("      <br />");
                }
            }

            // The context is closed only after every row has been processed, because the queries
            // above run inside the loop.
            ctx.Dispose();

            // A missing product list is replaced with an empty one so the VAT totals below can sum
            // it; each of them then shows 0.00. This assignment changes the caller's receptie
            // object.
            if (receptie.Produse == null) receptie.Produse = new List<ReceptieProdus>();
            // The totals are split by AdmiteTVA: the first row sums lines that carry VAT and is
            // labelled with the rate, the second unlabelled row sums lines that do not.
            sb.AppendLine("<b>Totaluri pe grupe de TVA</b><br />");
            sb.AppendLine("<table cellpadding='2px' cellspacing='0px'>");
            sb.AppendLine("    <tr>");
            sb.AppendLine("        <th style='" + culoareTextAntet + "'>TVA</th>");
            sb.AppendLine("        <th style='" + culoareTextAntet + "'>Valoare</th>");
            sb.AppendLine("        <th style='" + culoareTextAntet + "'>Valoare cu TVA</th>");
            sb.AppendLine("    </tr>");
            sb.AppendLine("    <tr>");
            // These cells call ToString("0.00") without a culture argument, so the decimal
            // separator follows the current culture, unlike the invariant-culture cells elsewhere
            // on the page.
            sb.AppendLine("        <td style='" + culoareTextCaseta + "'>" + receptie.Receptie.Tva.ToString("0.00") + "</th>");
            sb.AppendLine("        <td style='" + culoareTextCaseta + "'>" + receptie.Produse.Where(element => element.AdmiteTVA).Sum(element => element.Valoare).ToString("0.00") + "</th>");
            sb.AppendLine("        <td style='" + culoareTextCaseta + "'>" + receptie.Produse.Where(element => element.AdmiteTVA).Sum(element => element.ValoareCuTVA).ToString("0.00") + "</th>");
            sb.AppendLine("    </tr>");
            sb.AppendLine("    <tr>");
            sb.AppendLine("        <td style='" + culoareTextLinie + "'>&nbsp;</th>");
            sb.AppendLine("        <td style='" + culoareTextLinie + "'>" + receptie.Produse.Where(element => !element.AdmiteTVA).Sum(element => element.Valoare).ToString("0.00") + "</th>");
            sb.AppendLine("        <td style='" + culoareTextLinie + "'>" + receptie.Produse.Where(element => !element.AdmiteTVA).Sum(element => element.ValoareCuTVA).ToString("0.00") + "</th>");
            sb.AppendLine("    </tr>");
            sb.AppendLine("</table>");
            sb.AppendLine("      <br />");

            // The price-change section and its heading appear only when at least one product's
            // selling price differs from its previous reception.
            if (elementeModificate.Count > 0)
            {
                sb.AppendLine("      <h1 style='font-size: 16pt'>Proces verbal</h1>");
                sb.AppendLine("      <b>Urmatoarele produse au pretul de vanzare modificat fata de ultima receptie</b><br />");
                sb.AppendLine("      <table cellpadding='2px' cellspacing='0px' style='width: 100%'>");
                sb.AppendLine("          <tr style='text-align: center'>");
                sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Cod</td>");
                sb.AppendLine("              <td style='width: 400px; " + culoareTextAntet + "'>Produs</td>");
                sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>UM</td>");
                sb.AppendLine("              <td style='width: 60px; " + culoareTextAntet + "'>Pret anterior</td>");
                sb.AppendLine("              <td style='width: 80px; " + culoareTextAntet + "'>Pret curent</td>");
                sb.AppendLine("          </tr>");

                foreach (PretModificatViewModel element in elementeModificate)
                {
                    sb.AppendLine("          <tr>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.CodProdus) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.NumeProdus) + "</td>");
                    sb.AppendLine("              <td style='text-align: center; " + culoareTextCaseta + "'>" + HttpUtility.HtmlEncode(element.UnitateMasura) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.PretVechi.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("              <td style='" + culoareTextCaseta + "'>" + element.PretNou.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.AppendLine("          </tr>");
                }

                sb.AppendLine("        <tr>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("            <td style='" + culoareTextLinie + "'></td>");
                sb.AppendLine("        </tr>");
                sb.AppendLine("      </table>");
                sb.AppendLine("      <br />");
            }

            sb.AppendLine("      <b>Gestionar, </b><br />");
            sb.AppendLine("      <b>Popescu Maria, </b><br />");
            sb.AppendLine("  </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// List of scrapped products dated today (DateTime.Today, not a parameter), showing code,
        /// name and quantity. The text is written to a StringWriter that the using block disposes
        /// after the string is taken. A null list throws at the foreach, and no total row is added.
        /// </summary>
        public static string GenereazaRaportProduseCasate(List<ElementStoc> produseCasate)
        {
            using (StringWriter sb = new StringWriter())
            {
                sb.WriteLine("<html>");
                sb.WriteLine("  <head>");
                sb.WriteLine("      <title>Produse casate</title>");
                sb.WriteLine("      <script type='text/javascript'>window.print()</script>");
                sb.WriteLine("  </head>");
                sb.WriteLine("  <body style='font-family: Calibri; font-size: 11pt; color: #999999'>");
                sb.WriteLine("  <h1 style='font-size: 16pt'>Lista produselor casate la data " + DateTime.Today.ToString("dd/MM/yyyy") + "</h1>");
                sb.WriteLine("      <table>");
                sb.WriteLine("          <tr>");
                sb.WriteLine("              <td style='width: 100px; font-weight: bold;'>Cod</td>");
                sb.WriteLine("              <td style='width: 400px; font-weight: bold;'>Produs</td>");
                sb.WriteLine("              <td style='width: 100px; font-weight: bold;'>Cantitate</td>");
                sb.WriteLine("          </tr>");

                foreach (ElementStoc element in produseCasate)
                {
                    sb.WriteLine("          <tr>");
                    // Each element's Produs navigation must be reachable, because code and name
                    // are read from it.
                    sb.WriteLine("              <td>" + HttpUtility.HtmlEncode(element.Produs.Cod) + "</td>");
                    sb.WriteLine("              <td>" + HttpUtility.HtmlEncode(element.Produs.Nume) + "</td>");
                    sb.WriteLine("              <td>" + element.Cantitate.ToString("0.00", CultureInfo.InvariantCulture) + "</td>");
                    sb.WriteLine("          </tr>");
                }

                sb.WriteLine("      </table>");
                sb.WriteLine("      <br />");
                sb.WriteLine("      <b>Gestionar, </b><br />");
                sb.WriteLine("      <b>Popescu Maria, </b><br />");
                sb.WriteLine("  </body>");
                sb.WriteLine("</html>");
                // Flush has no effect on the result, because ToString returns the writer's buffer
                // as it stands.
                sb.Flush();

                return sb.ToString();
            }
        }

        /// <summary>
        /// Invoice page. Seller details come from AppSettings keys and are inserted without HTML
        /// encoding. Buyer details come from the model and are encoded. All amounts derive from
        /// elementeVanzare, whose Pret is treated as a price that already includes 24% VAT: the net
        /// price is Pret / 1.24 and the VAT is net × 0.24. For example, Pret 12.40 for 2 portions
        /// gives a net unit price of 10.00, a value of 20.00 and VAT of 4.80.
        /// </summary>
        public static string GenereazaFactura(VanzareViewModel model, List<ElementVanzareViewModel> elementeVanzare)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<html>");
            sb.AppendLine("    <head>");
            sb.AppendLine("        <title>Factura</title>");
            sb.AppendLine("        <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("        <style type='text/css'>");
            // The inline stylesheet defines table.factura, which the item table below uses, and
            // table.chitanta, which this page does not use.
            sb.AppendLine("            table.factura { border-width: 1px; border-spacing: ; border-style: outset; border-color: #999999; border-collapse: collapse; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("            table.factura th { border-width: 1px; padding: 1px; border-style: inset; border-color: #999999; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("    	    table.factura td { border-width: 1px; padding: 1px; border-style: inset; border-color: #999999; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("		    table.chitanta { border-width: 1px; border-spacing: ; border-style: outset; border-color: #999999; border-collapse: collapse; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("	    </style>");
            sb.AppendLine("    </head>");
            sb.AppendLine("    <body style='color: #999999'>");
            sb.AppendLine("        <table width='100%' cellpadding='0' cellspacing='0' style='font-family: Arial; font-size: 9px'>");
            sb.AppendLine("            <tr>");
            sb.AppendLine("                <td style='width: 33%; vertical-align: top; padding: 3px'>");
            sb.AppendLine("                    Furnizor: " + ConfigurationManager.AppSettings["UnitateDenumire"] + "<br />");
            sb.AppendLine("                    Registrul comertului: " + ConfigurationManager.AppSettings["UnitateCodRegistruComert"] + "<br />");
            sb.AppendLine("                    Cod fiscal: " + ConfigurationManager.AppSettings["UnitateCodFiscal"] + "<br />");
            sb.AppendLine("                    Sediul: " + ConfigurationManager.AppSettings["UnitateSediu"] + "<br />");
            sb.AppendLine("                    Punct lucru: " + ConfigurationManager.AppSettings["UnitatePunctLucru"] + "<br />");
            sb.AppendLine("                    Cont: " + ConfigurationManager.AppSettings["UnitateCont"] + "<br />");
            sb.AppendLine("                    <br />");
            // The printed rate is a literal and matches the 1.24 and 0.24 factors used below.
            // Changing one without the other would make the page inconsistent.
            sb.AppendLine("                    TVA: 24%<br />");
            sb.AppendLine("                </td>");
            sb.AppendLine("                <td style='width: 33%; text-align: center; padding: 3px'>");
            sb.AppendLine("                    <h2>FACTURA</h2><br />");
            // The number is zero-padded to six digits, so 42 prints as "000042". Longer numbers
            // are left as they are.
            sb.AppendLine("                    Nr facturii: " + HttpUtility.HtmlEncode(model.FacturaSerie) + " " + model.FacturaNumar.ToString().PadLeft(6, '0') + "<br />");
            // The invoice date is always the day the page is generated, not a date taken from the
            // model.
            sb.AppendLine("                    Data facturii: " + DateTime.Today.ToString("dd/MM/yyyy") + "<br />");
            sb.AppendLine("                </td>");
            sb.AppendLine("                <td style='width: 33%; vertical-align: top; padding: 3px'>");
            sb.AppendLine("                    Cumparator: " + HttpUtility.HtmlEncode(model.ClientNume) + "<br />");
            sb.AppendLine("                    Sediul: " + HttpUtility.HtmlEncode(model.ClientAdresa) + ", " + HttpUtility.HtmlEncode(model.ClientJudet) + "<br />");
            sb.AppendLine("                    Banca: " + HttpUtility.HtmlEncode(model.ClientBanca) + "<br />");
            sb.AppendLine("                    Cont: " + HttpUtility.HtmlEncode(model.ClientCont) + "<br />");
            sb.AppendLine("                    Nr. ord. reg. com/an: " + HttpUtility.HtmlEncode(model.ClientCodRegistruComert) + "<br />");
            sb.AppendLine("                    CIF: " + HttpUtility.HtmlEncode(model.ClientCodFiscal) + "<br />");
            sb.AppendLine("                </td>");
            sb.AppendLine("            </tr>");
            sb.AppendLine("        </table>");
            sb.AppendLine("        <br />");
            sb.AppendLine();
            sb.AppendLine("        <table width='100%' height='500px' cellpadding='0' cellspacing='0' class='factura'>");
            sb.AppendLine("            <tr style='text-align: center'>");
            sb.AppendLine("                <td style='padding: 3px'>Nr.<br />crt</td>");
            sb.AppendLine("                <td colspan='2' style='padding: 3px'>Denumirea produselor sau a serviciilor</td>");
            sb.AppendLine("                <td style='padding: 3px'>U.M.</td>");
            sb.AppendLine("                <td style='padding: 3px'>Cantitatea</td>");
            sb.AppendLine("                <td style='padding: 3px'>Pretul unitar<br />(fara TVA)<br />-lei-</td>");
            sb.AppendLine("                <td style='padding: 3px'>Valoarea<br />-lei-</td>");
            sb.AppendLine("                <td style='padding: 3px'>Valoarea<br />TVA<br />-lei-</td>");
            sb.AppendLine("            </tr>");
            // Column index row. Column 5 is the value (quantity × unit price) and column 6 the
            // VAT, as referenced by the grand total label further down.
            sb.AppendLine("            <tr style='text-align: center'>");
            sb.AppendLine("                <td style='padding: 3px'>0</td>");
            sb.AppendLine("                <td colspan='2' style='padding: 3px'>1</td>");
            sb.AppendLine("                <td style='padding: 3px'>2</td>");
            sb.AppendLine("                <td style='padding: 3px'>3</td>");
            sb.AppendLine("                <td style='padding: 3px'>4</td>");
            sb.AppendLine("                <td style='padding: 3px'>5 (3 * 4)</td>");
            sb.AppendLine("                <td style='padding: 3px'>6</td>");
            sb.AppendLine("            </tr>");

            // When TiparesteProdusele is set, each sale element gets its own line. Otherwise a
            // single line refers to a fiscal receipt, with quantity 1 and both price and value
            // equal to the net total of all elements.
            if (model.TiparesteProdusele)
            {
                for (int i = 0; i < elementeVanzare.Count; i++)
                {
                    sb.AppendLine("            <tr>");
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + (i + 1).ToString() + "</td>");
                    sb.AppendLine("                <td colspan='2' style='padding: 3px; border-width: 0px 1px 0px 1px'>" + HttpUtility.HtmlEncode(elementeVanzare[i].Nume) + "</td>");
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>portie</td>");
                    // Portii uses its default ToString. The prices in the next cells are rounded
                    // to two decimals with the current culture's separator.
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + elementeVanzare[i].Portii + "</td>");
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + (elementeVanzare[i].Pret / 1.24m).ToString("0.00") + "</td>");
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + (elementeVanzare[i].Pret / 1.24m * elementeVanzare[i].Portii).ToString("0.00") + "</td>");
                    // VAT per line is Pret / 1.24 × 0.24 × Portii. For example, 12.40 × 2 portions
                    // gives 4.80.
                    sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + (elementeVanzare[i].Pret / 1.24m * 0.24m * elementeVanzare[i].Portii).ToString("0.00") + "</td>");
                    sb.AppendLine("            </tr>");
                }
            }
            else
            {
                sb.AppendLine("            <tr>");
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>1</td>");
                sb.AppendLine("                <td colspan='2' style='padding: 3px; border-width: 0px 1px 0px 1px'>Produse conform bon fiscal numar ...........</td>");
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>-</td>");
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>1</td>");
                // In summary mode the unit price and the value are the same net sum, because the
                // quantity is printed as 1.
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + elementeVanzare.Sum(element => element.Pret / 1.24m * element.Portii).ToString("0.00") + "</td>");
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + elementeVanzare.Sum(element => element.Pret / 1.24m * element.Portii).ToString("0.00") + "</td>");
                sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'>" + elementeVanzare.Sum(element => element.Pret / 1.24m * 0.24m * element.Portii).ToString("0.00") + "</td>");
                sb.AppendLine("            </tr>");
            }

            // This filler row has height 100% and so stretches over the remaining space of the
            // 500px table. Its bottom-aligned cell carries the issuer's name and identity data
            // from AppSettings.
            sb.AppendLine("            <tr style='height: 100%'>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("                <td colspan='2' valign='bottom' style='padding: 3px; border-width: 0px 1px 0px 1px'>");
            sb.AppendLine("                    " + ConfigurationManager.AppSettings["EmitentFacturaNume"] + "<br />");
            sb.AppendLine("                    " + ConfigurationManager.AppSettings["EmitentFacturaBuletinSerie"] + " " + ConfigurationManager.AppSettings["EmitentFacturaBuletinNumar"] + " CNP " + ConfigurationManager.AppSettings["EmitentFacturaCNP"]);
            sb.AppendLine("                </td>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("                <td style='text-align: center; padding: 3px; border-width: 0px 1px 0px 1px'></td>");
            sb.AppendLine("            </tr>");
            sb.AppendLine("            <tr>");
            sb.AppendLine("                <td colspan='2' rowspan='2' valign='top' style='padding: 3px'>Semnatura si<br />stampila<br />furnizorului</td>");
            sb.AppendLine("                <td colspan='3' rowspan='2' style='padding: 3px'>");
            sb.AppendLine("                    Date privind expeditia<br />");
            sb.AppendLine("                    Numele delegatului: " + ConfigurationManager.AppSettings["DelegatNume"] + "<br />");
            sb.AppendLine("                    CI Seria: " + ConfigurationManager.AppSettings["DelegatBuletinSerie"] + ", nr: " + ConfigurationManager.AppSettings["DelegatBuletinNumar"] + ", eliberat(a): " + ConfigurationManager.AppSettings["DelegatBuletinPolitie"] + "<br />");
            sb.AppendLine("                    Mijlocul de transport: " + ConfigurationManager.AppSettings["DelegatTransport"] + "<br />");
            // The expedition date and time are both taken from the moment of generation, formatted
            // with the invariant culture so the slashes stay literal.
            sb.AppendLine("                    Expedierea s-a facut in prezenta noastra la data de: " + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + ", ora: " + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "<br />");
            sb.AppendLine("                    Semnaturile: .................................<br />");
            sb.AppendLine("                </td>");
            sb.AppendLine("                <td valign='top' style='padding: 3px'>Total</td>");
            // The net and VAT totals are summed over every element whatever the print mode, so
            // they match the summary line in the non-itemised case.
            sb.AppendLine("                <td valign='top' style='padding: 3px; text-align: center'>" + elementeVanzare.Sum(element => element.Pret / 1.24m * element.Portii).ToString("0.00") + "</td>");
            sb.AppendLine("                <td valign='top' style='padding: 3px; text-align: center'>" + elementeVanzare.Sum(element => element.Pret / 1.24m * 0.24m * element.Portii).ToString("0.00") + "</td>");
            sb.AppendLine("            </tr>");
            sb.AppendLine("            <tr>");
            sb.AppendLine("                <td style='padding: 3px'>Semnatura<br />de primire</td>");
            sb.AppendLine("                <td colspan='2' style='padding: 3px'>");
            sb.AppendLine("                    <b>");
            sb.AppendLine("                        Total de plata<br />(col. 5 + col. 6)<br />");
            // The amount to pay is the plain sum of Pret × Portii. Because Pret includes VAT, this
            // equals column 5 plus column 6 up to rounding. For example 12.40 × 2 = 24.80 = 20.00
            // + 4.80.
            sb.AppendLine("                        <div style='text-align: center'>" + elementeVanzare.Sum(element => element.Pret * element.Portii).ToString("0.00") + "</div>");
            sb.AppendLine("                    </b>");
            sb.AppendLine("                </td>");
            sb.AppendLine("            </tr>");
            sb.AppendLine("        </table>");
            sb.AppendLine("    </body>");
            sb.AppendLine("</html>");

            return sb.ToString();
        }

        /// <summary>
        /// Printable ingredient list for one recipe: its name, then each ingredient with its raw
        /// Cantitate, not divided by MultiplicatorCantitati. First throws InvalidOperationException
        /// when no recipe has the given ID.
        /// </summary>
        public static string GenereazaReteta(int idReteta)
        {
            StringBuilder sb = new StringBuilder();
            ReteteEntities ctx = new ReteteEntities();

            var reteta = ctx.Retete.First(element => element.ID == idReteta);

            sb.AppendLine("<html>");
            sb.AppendLine("    <head>");
            sb.AppendLine("        <title>Reteta</title>");
            sb.AppendLine("        <script type='text/javascript'>window.print()</script>");
            sb.AppendLine("        <style type='text/css'>");
            sb.AppendLine("            table.factura { border-width: 1px; border-spacing: ; border-style: outset; border-color: #999999; border-collapse: collapse; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("            table.factura th { border-width: 1px; padding: 1px; border-style: inset; border-color: #999999; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("    	    table.factura td { border-width: 1px; padding: 1px; border-style: inset; border-color: #999999; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("		    table.chitanta { border-width: 1px; border-spacing: ; border-style: outset; border-color: #999999; border-collapse: collapse; background-color: white; font-family: Arial; font-size: 9px }");
            sb.AppendLine("	    </style>");
            sb.AppendLine("    </head>");
            sb.AppendLine("    <body style='color: #999999'>");
            sb.AppendLine("        " + HttpUtility.HtmlEncode(reteta.Nume));
            sb.AppendLine("        <table cellpadding='0' cellspacing='0' style='font-family: Arial; font-size: 9px'>");
            sb.AppendLine("            <tr>");
            sb.AppendLine("                <td style='width: 300px'>Produs</td>");
            sb.AppendLine("                <td>Cantitate</td>");
            sb.AppendLine("            </tr>");

            // reteta.Produse and each produs.Produs are read inside the loop, so the context must
            // stay open until the table is complete. That is why Dispose comes only after the
            // loop.
            foreach (RetetaProdus produs in reteta.Produse)
            {
                sb.AppendLine("            <tr>");
                sb.AppendLine("                <td style='width: 300px'>" + HttpUtility.HtmlEncode(produs.Produs.Nume) + "</td>");
                sb.AppendLine("                <td>" + produs.Cantitate + "</td>");
                sb.AppendLine("            </tr>");
            }

            sb.AppendLine("        </table>");
            sb.AppendLine("    </body>");
            sb.AppendLine("</html>");
            ctx.Dispose();

            return sb.ToString();
        }

        /// <summary>
        /// Theoretical stock of every product at the end of the given day. For each product it
        /// takes the latest inventory count dated before the next midnight, adds reception
        /// quantities dated after that count, and subtracts consumption from sales dated after it.
        /// For example, an inventory of 10 on day 1, a reception of 5 on day 2 and sales consuming
        /// 3 on day 3 give 12 for day 3. Products without any inventory start from 0 and count
        /// every movement.
        /// </summary>
        public static List<StocViewModel> GenereazaStoc(DateTime data)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                // The limit is the following midnight, so everything dated during the given day,
                // at any time, is included.
                DateTime limita = data.Date.AddDays(1);

                // All three sources are loaded into memory once, and each product is then matched
                // against those lists instead of sending one query per product.
                var inventare = ctx.Stoc.Where(element => element.Data < limita).ToList();
                // A received quantity is Cantitate × Gramaj. For example, 4 packs of 0.25 give
                // 1.00.
                var receptii = ctx.ReceptiiProduse.Where(element => element.Receptie.Data < limita).Select(element => new { element.IDProdus, element.Receptie.Data, Cantitate = element.Cantitate * element.Gramaj }).ToList();
                // Consum is plain C# and cannot be translated to SQL, so the sale lines are
                // materialised with ToList before being expanded. Include loads Vanzare eagerly
                // for the Data value read in the projection.
                var vanzari = ctx.ElementeVanzari.Include("Vanzare").Where(element => element.Vanzare.Data < limita).ToList()
                    .SelectMany(element => Consum(element).Select(produs => new { IDProdus = produs.Key, Data = element.Vanzare.Data.Value, Cantitate = produs.Value })).ToList();

                var stoc = new List<StocViewModel>();
                foreach (Produs produs in ctx.Produse.OrderBy(element => element.Nume).ToList())
                {
                    // Only the newest inventory for the product counts. Earlier counts are
                    // replaced by it, not added to it.
                    ElementStoc inventar = inventare.Where(element => element.IDProdus == produs.ID).OrderByDescending(element => element.Data).FirstOrDefault();
                    // With no inventory, DateTime.MinValue makes the strict "> dataInventar"
                    // filters below accept every movement.
                    DateTime dataInventar = inventar == null ? DateTime.MinValue : inventar.Data;
                    // The comparisons are strict, so a reception or sale dated at exactly the same
                    // instant as the inventory is treated as already counted by it.
                    decimal cantitate = (inventar == null ? 0 : inventar.Cantitate)
                        + receptii.Where(element => element.IDProdus == produs.ID && element.Data > dataInventar).Sum(element => element.Cantitate)
                        - vanzari.Where(element => element.IDProdus == produs.ID && element.Data > dataInventar).Sum(element => element.Cantitate);

                    stoc.Add(RandStoc(produs, cantitate));
                }

                return stoc;
            }
        }

        /// <summary>
        /// Products consumed by the sales of one calendar day, from midnight up to the next
        /// midnight, optionally limited to one product category. The quantities are computed by
        /// GenereazaConsum.
        /// </summary>
        public static List<StocViewModel> GenereazaVanzari(DateTime data, string categorie)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                DateTime inceput = data.Date;
                DateTime limita = inceput.AddDays(1);

                return GenereazaConsum(ctx, ctx.ElementeVanzari.Where(element => element.Vanzare.Data >= inceput && element.Vanzare.Data < limita).ToList(), categorie);
            }
        }

        /// <summary>
        /// The same consumption list for a whole month. new DateTime throws
        /// ArgumentOutOfRangeException when luna is outside 1 to 12 or an is outside the supported
        /// years.
        /// </summary>
        public static List<StocViewModel> GenereazaVanzariLunare(int luna, int an, string categorie)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                DateTime inceput = new DateTime(an, luna, 1);
                // AddMonths(1) on the first of the month gives the exclusive upper bound,
                // including across a year end. For example, December 2023 ends before 1 January
                // 2024.
                DateTime limita = inceput.AddMonths(1);

                return GenereazaConsum(ctx, ctx.ElementeVanzari.Where(element => element.Vanzare.Data >= inceput && element.Vanzare.Data < limita).ToList(), categorie);
            }
        }

        /// <summary>
        /// Recipes and menus sold on the given date, with PretCumparare replaced by their
        /// ingredient cost. For a recipe this is the cost of one portion. For a menu it is the sum,
        /// over its recipes, of portions × portion cost. First throws when the referenced recipe or
        /// menu no longer exists.
        /// </summary>
        public static List<StocViewModel> GenereazaVanzariRetete(DateTime data)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                // Lines with ID 0 are sale elements that are neither a recipe nor a menu, which
                // GenereazaVanzariSimple collapses into one ID 0 group. They are dropped here. The
                // inner call opens and closes its own context.
                List<StocViewModel> vanzari = GenereazaVanzariSimple(data).Where(element => element.ID != 0).ToList();

                foreach (StocViewModel element in vanzari)
                {
                    // The category "Meniu" is the marker GenereazaVanzariSimple sets for menu
                    // groups. It is how this method tells menus apart from recipes.
                    if (element.Categorie == "Meniu")
                        element.PretCumparare = ctx.Meniuri.First(meniu => meniu.ID == element.ID).Retete.Sum(meniuReteta => meniuReteta.Portii * CostPortie(meniuReteta.Reteta));
                    else
                        element.PretCumparare = CostPortie(ctx.Retete.First(reteta => reteta.ID == element.ID));
                }

                return vanzari;
            }
        }

        // produsele consumate de elementele vandute, cu cantitatile lor
        private static List<StocViewModel> GenereazaConsum(ReteteEntities ctx, List<ElementVanzare> elemente, string categorie)
        {
            // Each sale element expands into (product ID, quantity) pairs. Equal IDs are then
            // summed. For example, two recipes that use 0.2 and 0.3 of the same product give 0.5.
            var consum = elemente.SelectMany(element => Consum(element)).GroupBy(element => element.Key).ToDictionary(grupa => grupa.Key, grupa => grupa.Sum(element => element.Value));

            // All products are loaded and then filtered in memory. Only products that actually
            // appear in the consumption are kept, and a null or empty category keeps all of them.
            // Rows are sorted by product name.
            return ctx.Produse.ToList()
                .Where(produs => consum.ContainsKey(produs.ID) && (String.IsNullOrEmpty(categorie) || produs.Categorie == categorie))
                .OrderBy(produs => produs.Nume)
                .Select(produs => RandStoc(produs, consum[produs.ID]))
                .ToList();
        }

        // o reteta consuma pe portie cantitatea fiecarui ingredient impartita la multiplicator; un meniu isi consuma retetele
        private static List<KeyValuePair<int, decimal>> Consum(ElementVanzare element)
        {
            // The checks run in order product, recipe, menu, and only the first ID that is set
            // counts. An element with none of the three yields an empty list.
            var consum = new List<KeyValuePair<int, decimal>>();

            // A product sold directly consumes itself, one unit per portion.
            if (element.IDProdus.HasValue)
                consum.Add(new KeyValuePair<int, decimal>(element.IDProdus.Value, element.Portii));
            else if (element.IDReteta.HasValue)
                ConsumReteta(consum, element.Reteta, element.Portii);
            else if (element.IDMeniu.HasValue)
                foreach (MeniuReteta meniuReteta in element.Meniu.Retete)
                    ConsumReteta(consum, meniuReteta.Reteta, element.Portii * meniuReteta.Portii);

            return consum;
        }

        /// <summary>
        /// The pairs are appended to the caller's list, not merged, so the same product can appear
        /// several times. GenereazaConsum groups them later, and GenereazaStoc sums them by
        /// filtering.
        /// </summary>
        private static void ConsumReteta(List<KeyValuePair<int, decimal>> consum, Reteta reteta, decimal portii)
        {
            foreach (RetetaProdus produs in reteta.Produse)
                consum.Add(new KeyValuePair<int, decimal>(produs.IDProdus, portii * produs.Cantitate / reteta.MultiplicatorCantitati));
        }

        /// <summary>
        /// Cost of one portion, the sum of each ingredient's CostCumpararePortie. A recipe without
        /// ingredients costs 0.
        /// </summary>
        private static decimal CostPortie(Reteta reteta)
        {
            return reteta.Produse.Sum(produs => produs.CostCumpararePortie);
        }

        /// <summary>
        /// Copies the product's identity, unit and prices into a stock row and sets both Cantitate
        /// and CantitateTeoretica to the given quantity.
        /// </summary>
        private static StocViewModel RandStoc(Produs produs, decimal cantitate)
        {
            return new StocViewModel { ID = produs.ID, Cod = produs.Cod, Nume = produs.Nume, Categorie = produs.Categorie, UnitateMasura = produs.UnitateMasura, PretCumparare = produs.PretCumparare, Pret = produs.Pret, Cantitate = cantitate, CantitateTeoretica = cantitate };
        }

        /// <summary>
        /// Total received quantity (Cantitate × Gramaj) per product for receptions dated exactly at
        /// the given DateTime, time part included. Only ID and Cantitate are set on the returned
        /// rows. Grouping and summing run in the database.
        /// </summary>
        public static List<StocViewModel> GenereazaReceptii(DateTime data)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                var stocReceptii = (
                    from receptie in ctx.ReceptiiProduse
                    where receptie.Receptie.Data == data
                    group receptie by receptie.IDProdus into grupe
                    select new StocViewModel { ID = grupe.Key, Cantitate = grupe.Sum(element => element.Cantitate * element.Gramaj) }
                );

                return stocReceptii.ToList();
            }
        }

        /// <summary>
        /// Sales for payment types "Plata numerar" and "Plata prin virament" whose date equals the
        /// argument exactly, grouped by the recipe or menu sold. Each row carries the summed
        /// portions and the average unit price. PretCumparare starts as that same average sale
        /// price until GenereazaVanzariRetete overwrites it with cost.
        /// </summary>
        public static List<StocViewModel> GenereazaVanzariSimple(DateTime data)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                // For every sale line, the ID, code, name and category come from the recipe when
                // one is set, else from the menu with the category "Meniu", else fall back to 0
                // and empty strings. Lines for plain products therefore end up in one group with
                // ID 0.
                var elemente = from elementeVanzari in ctx.ElementeVanzari
                               where elementeVanzari.Vanzare.Data == data && (elementeVanzari.Vanzare.Tip == "Plata numerar" || elementeVanzari.Vanzare.Tip == "Plata prin virament")
                               select new { elementeVanzari.IDVanzare, IDElementVanzare = elementeVanzari.IDReteta.HasValue ? elementeVanzari.Reteta.ID : (elementeVanzari.IDMeniu.HasValue ? elementeVanzari.Meniu.ID : 0), Cod = elementeVanzari.IDReteta.HasValue ? elementeVanzari.Reteta.Cod : (elementeVanzari.IDMeniu.HasValue ? elementeVanzari.Meniu.Cod : string.Empty), Nume = elementeVanzari.IDReteta.HasValue ? elementeVanzari.Reteta.Nume : (elementeVanzari.IDMeniu.HasValue ? elementeVanzari.Meniu.Denumire : string.Empty), UnitateMasura = "buc", Categorie = elementeVanzari.IDReteta.HasValue ? elementeVanzari.Reteta.Categorie : (elementeVanzari.IDMeniu.HasValue ? "Meniu" : string.Empty), Cantitate = elementeVanzari.Portii, Pret = elementeVanzari.Pret };

                // Grouping uses ID, name, code, unit and category together. The price is a plain
                // average over lines, not weighted by portions. For example, lines of 1 portion at
                // 10 and 3 portions at 14 average 12.
                var grupe = from vanzare in elemente
                            group vanzare by new { vanzare.IDElementVanzare, vanzare.Nume, vanzare.Cod, vanzare.UnitateMasura, vanzare.Categorie } into grupa
                            select new StocViewModel { ID = grupa.Key.IDElementVanzare, Nume = grupa.Key.Nume, Cod = grupa.Key.Cod, Categorie = grupa.Key.Categorie, UnitateMasura = grupa.Key.UnitateMasura, Cantitate = grupa.Sum(element => element.Cantitate), Pret = grupa.Average(element => element.Pret), PretCumparare = grupa.Average(element => element.Pret) };

                return grupe.ToList();
            }
        }

        /// <summary>
        /// Received quantity per product for a whole calendar month, matching the Month and Year
        /// parts of the reception date. Like GenereazaReceptii, it fills only ID and Cantitate
        /// (Cantitate × Gramaj summed).
        /// </summary>
        public static List<StocViewModel> GenereazaReceptiiLunare(int luna, int an)
        {
            using (ReteteEntities ctx = new ReteteEntities())
            {
                var stocReceptii = (
                    from receptie in ctx.ReceptiiProduse
                    where receptie.Receptie.Data.Month == luna && receptie.Receptie.Data.Year == an
                    group receptie by receptie.IDProdus into grupe
                    select new StocViewModel { ID = grupe.Key, Cantitate = grupe.Sum(element => element.Cantitate * element.Gramaj) }
                );

                return stocReceptii.ToList();
            }
        }
    }

}
