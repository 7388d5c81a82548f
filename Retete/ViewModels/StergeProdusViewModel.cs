/*
 * Holds the data for a product deletion screen: the product, the recipe ingredient rows that refer
 * to it, and the name and ID of a replacement product. Its members are plain get/set pairs over
 * private fields, with no logic.
 */
using System.Collections.Generic;
using Retete.Models;

namespace Retete.ViewModels
{
	public class StergeProdusViewModel
	{
		private Produs _Produs;
		private List<RetetaProdus> _Referinte;
		private string _NumeProdusInlocuitor;
		private int _IDProdusInlocuitor;

		public Produs Produs
		{
			get { return _Produs; }
			set { _Produs = value; }
		}

		public List<RetetaProdus> Referinte
		{
			get { return _Referinte; }
			set { _Referinte = value; }
		}

		public string NumeProdusInlocuitor
		{
			get { return _NumeProdusInlocuitor; }
			set { _NumeProdusInlocuitor = value; }
		}

		public int IDProdusInlocuitor
		{
			get { return _IDProdusInlocuitor; }
			set { _IDProdusInlocuitor = value; }
		}
	}
}
