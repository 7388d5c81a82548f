/*
 * Holds one receipt line: a per-receipt value and a count, with Valoare recomputed on each read as
 * their product, e.g. 12.5 × 4 = 50.
 */
using System;
using Retete.Models;

namespace Retete.ViewModels
{
	public class VanzareBonViewModel
	{
		private Decimal _ValoareBon;
		private int _Numar;

		public decimal ValoareBon
		{
			get { return _ValoareBon; }
			set { _ValoareBon = value; }
		}

		public int Numar
		{
			get { return _Numar; }
			set { _Numar = value; }
		}


		public decimal Valoare
		{
			get { return ValoareBon * Numar; }
		}
	}
}
