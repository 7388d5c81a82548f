/*
 * Renders one month as an HTML calendar table for views. Calendar writes a Sunday-first header,
 * pads the cells before the first day, then links each day to the current controller's Index
 * action with year, month and day route values, marking the selected date with the "today" class.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Text;
using System.Web.WebPages;
using System.Web.Security;
using Retete.ViewModels;
public static class Helpers
{
    
    public static MvcHtmlString Calendar(this HtmlHelper html, int year, int month, DateTime selectedDate)
    {
        
        StringBuilder builder = new StringBuilder();
        TagBuilder tableBuilder = new TagBuilder("table");
        tableBuilder.AddCssClass("month-view");
        
        DateTime firstOfMonth = new DateTime(year, month, 1);
        DateTime previousMonth = firstOfMonth.AddDays(-1);
        int daysInPreviousMonth = DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month);
        int daysInMonth = DateTime.DaysInMonth(year, month);
        DateTime beginningOfNextMonth = firstOfMonth.AddDays(daysInMonth);
        
        DayOfWeek firstDayOfWeek = firstOfMonth.DayOfWeek;
        int firstDayOfWeekNumber = (int)firstDayOfWeek;
        int currentCell = 1;
        int currentDate = 1;
      builder.AppendLine("    <caption>" + firstOfMonth.ToString("MMMM") + ", " + firstOfMonth.ToString("yyyy") + "</caption>");
      builder.AppendLine("    <thead>");
      builder.AppendLine("        <tr>");
      builder.AppendLine("            <th scope=\"col\">Su</th>");
      builder.AppendLine("            <th scope=\"col\">Mo</th>");
      builder.AppendLine("            <th scope=\"col\">Tu</th>");
      builder.AppendLine("            <th scope=\"col\">We</th>");
      builder.AppendLine("            <th scope=\"col\">Th</th>");
      builder.AppendLine("            <th scope=\"col\">Fr</th>");
      builder.AppendLine("            <th scope=\"col\">Sa</th>");
      builder.AppendLine("        </tr>");
      builder.AppendLine("    </thead>");
      builder.AppendLine("    <tbody>");
      builder.AppendLine("        <tr>");
  // Writes one inactive cell for each weekday before the 1st. For example, a month starting on
  // Wednesday (DayOfWeek 3) gets three empty cells, leaving currentCell at 4.
  for (int i = firstDayOfWeekNumber - 1; i >= 0; i--, currentCell++) {
      builder.AppendLine("            <td class=\"inactive\" />");
  }
  while (currentDate <= daysInMonth) {
      string css = string.Empty;
      // Only highlights the day if the selected date falls in the displayed year and month.
      if (currentDate == selectedDate.Day && year == selectedDate.Year && month == selectedDate.Month) {
          css = "today";
      }
      builder.AppendLine("            <td class=\"" + css + "\">");
      // Each day links back to Index so the chosen date reaches the action as year, month and day.
      builder.AppendLine("                " + html.ActionLink(currentDate.ToString(), "Index", new { year = year, month = month, day = currentDate }));
      builder.AppendLine("            </td>");
      currentCell++;
      currentDate++;
      // currentCell starts at 1 and gets an extra bump at each row break, so every multiple of 8
      // ends a seven-day row. If a month starts on Sunday, the break comes at 8 and then 16. No
      // break follows the last day, so no empty row is left open.
      if (currentCell % 8 == 0 && currentDate - 1 != daysInMonth) {
    builder.AppendLine("        </tr><tr>");
    currentCell++;
}
  }
  builder.AppendLine("        </tr>");
  builder.AppendLine("    </tbody>");
		tableBuilder.InnerHtml = builder.ToString();

		return new MvcHtmlString(tableBuilder.ToString(TagRenderMode.Normal));
	}
}
