/*
 * Carries the production report's rows and date to the view, with an Excel-export flag. The
 * parameterless constructor leaves the rows null.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Retete.ViewModels
{
	public class RaportProductieViewModel
	{
		public List<RaportProductieElementViewModel> Elemente { get; set; }
		public DateTime Data { get; set; }
		public bool ExportExcel { get; set; }

		public RaportProductieViewModel(List<RaportProductieElementViewModel> setElemente, DateTime setData)
		{
			Elemente = setElemente;
			Data = setData;
		}

		public RaportProductieViewModel()
		{
		}
	}

}
