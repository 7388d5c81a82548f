/*
 * Carries the summary report's rows and date to the view, with a flag for Excel export. Valoare
 * totals the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Retete.ViewModels
{
	public class CentralizatorViewModel
	{
		public List<CentralizatorElementViewModel> Elemente { get; set; }
		public DateTime Data { get; set; }
		public bool ExportExcel { get; set; }
		/// <summary>
		/// With no list it returns 0. Rows worth 2.5 and 4 give 6.5.
		/// </summary>
		public decimal Valoare
		{
			get
			{
				if (Elemente == null)
					return 0;

				return Elemente.Sum(element => element.Valoare);
			}
		}

		public CentralizatorViewModel(List<CentralizatorElementViewModel> setElemente, List<String> setCategorii, DateTime setData)
		{
			Elemente = setElemente;
			Data = setData;
		}

		public CentralizatorViewModel()
		{
		}
	}

}
