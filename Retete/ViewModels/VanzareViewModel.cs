/*
 * Holds the state of one sale screen as it passes between views and controllers: the items being
 * sold, the receipts already issued against it, client and invoice details for printing, and flags
 * that choose which actions run. The totals are not stored. Valoare, ValoareBonuri and RestPlata
 * are worked out on each read from the two lists, so they follow any change to the items or
 * receipts. The main constructor marks "nothing selected" with -1, while the parameterless
 * constructor leaves those markers at 0.
 */
using Retete.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Retete.ViewModels
{
    public class VanzareViewModel
    {
        // set-ul care contine toate elementele/produsele/retetele care trebuie vandute
        private List<ElementVanzareViewModel> elementeVanzare;
        /// <summary>
        /// Receipts already paid toward this sale; their sum is what RestPlata subtracts from the
        /// items' total.
        /// </summary>
        private List<VanzareBonViewModel> bonuri;
        /// <summary>
        /// Choices offered for TipVanzare; nothing in this class fills it, so it stays null until a
        /// caller assigns it.
        /// </summary>
        private List<string> tipuriVanzare;
        private String tipVanzare;

        /// <summary>
        /// Neither constructor sets Data, so it stays DateTime.MinValue until assigned.
        /// </summary>
        private DateTime data;
        private string denumireVanzare;
        private decimal portiiVandute;

        private String clientNume;
        private String clientCodFiscal;
        private String clientCodRegistruComert;
        private String clientAdresa;
        private String clientJudet;
        private String clientCont;
        private String clientBanca;

        private String facturaSerie;
        private Int32  facturaNumar;

        private bool tiparesteFactura;
        private bool tiparesteProdusele;
        private bool emiteBon;
        private bool inregistreazaVanzare;

        private Int32 idMeniuVandut; 
        private Int32 idRetetaVanduta;
        private Int32 idProdusVandut;

        private decimal valoareBonNou;
        private Int32 numarBonuriNoi;

        /// <summary>
        /// GenereazaBon, EmiteBon, TiparesteFactura, TiparesteProdusele and InregistreazaVanzare
        /// are separate flags with no check between them here, so any combination can be set.
        /// </summary>
        private bool genereazaBon;

        private Int32 idElementSters;

        /// <summary>
        /// A plain flag with no logic in this class; it starts false in both constructors.
        /// </summary>
        private Boolean refresh;

        // set-ul cu elementele/produsele/retetele care trebuie vandute
        public List<ElementVanzareViewModel> ElementeVanzare
        {
            get { return elementeVanzare; }
            set { elementeVanzare = value; }
        }

        public List<VanzareBonViewModel> Bonuri
        {
            get { return bonuri; }
            set { bonuri = value; }
        }

        public List<String> TipuriVanzare
        {
            get { return tipuriVanzare; }
            set { tipuriVanzare = value; }
        }

        /// <summary>
        /// Total of the items on sale, summed from each element's Valoare. A null list gives 0
        /// instead of throwing, and an empty list also sums to 0.
        /// </summary>
        public decimal Valoare
        {
            get {
                if (this.ElementeVanzare == null)
                    return 0;
                return ElementeVanzare.Sum(element => element.Valoare);
            }
        }

        /// <summary>
        /// Total already covered by issued receipts, with the same rule as Valoare: a null or empty
        /// list gives 0.
        /// </summary>
        public decimal ValoareBonuri
        {
            get {
                if (this.bonuri == null)
                    return 0;
                return this.bonuri.Sum(element => element.Valoare);
            }
        }

        /// <summary>
        /// Amount still to pay. For example, items worth 150 against receipts of 120 leave 30.
        /// Nothing limits the result, so receipts above the total give a negative value.
        /// </summary>
        public decimal RestPlata
        {
            get { return Valoare - ValoareBonuri; }
        }

        public string TipVanzare
        {
            get { return tipVanzare; }
            set { tipVanzare = value; }
        }

        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        // denumirea documentului de vanzare (in mod uzual denumirea de la Meniu sau Reteta)
        public string DenumireVanzare
        {
            get { return denumireVanzare; }
            set { denumireVanzare = value; }
        }

        public decimal PortiiVandute
        {
            get { return portiiVandute; }
            set { portiiVandute = value; }
        }

        public String ClientNume
        {
            get { return clientNume; }
            set { clientNume = value; }
        }

        public String ClientCodFiscal
        {
            get { return clientCodFiscal; }
            set { clientCodFiscal = value; }
        }
        public String ClientCodRegistruComert
        {
            get { return clientCodRegistruComert; }
            set { clientCodRegistruComert = value; }
        }
        public String ClientAdresa
        {
            get { return clientAdresa; }
            set { clientAdresa = value; }
        }

        public String ClientJudet
        {
            get { return clientJudet; }
            set { clientJudet = value; }
        }

        public String ClientCont
        {
            get { return clientCont; }
            set { clientCont = value; }
        }

        public String ClientBanca
        {
            get { return clientBanca; }
            set { clientBanca = value; }
        }

        // serie factura
        public String FacturaSerie
        {
            get { return facturaSerie; }
            set { facturaSerie = value; }
        }

        // numarul facturii
        public Int32 FacturaNumar
        {
            get { return facturaNumar; }
            set { facturaNumar = value; }
        }

        // determina daca trebuie sa se tiparesca factura sau nu
        public bool TiparesteFactura
        {
            get { return tiparesteFactura; }
            set { tiparesteFactura = value; }
        }

        // determina daca trebuie sa se tipareasca lista produselor de baza retetelor
        public bool TiparesteProdusele
        {
            get { return tiparesteProdusele; }
            set { tiparesteProdusele = value; }
        }

        // determina daca trebuie sa se emita un bon sau nu
        public bool EmiteBon
        {
            get { return emiteBon; }
            set { emiteBon = value; }
        }

        // determina daca trebuie sa se inregistreze vanzarea sau nu
        public bool InregistreazaVanzare
        {
            get { return inregistreazaVanzare; }
            set { inregistreazaVanzare = value; }
        }

        // ID-ul meniului / retetei / produsului vandut
        public Int32 IDMeniuVandut
        {
            get { return idMeniuVandut; }
            set { idMeniuVandut = value; }
        }

        public Int32 IDRetetaVanduta
        {
            get { return idRetetaVanduta; }
            set { idRetetaVanduta = value; }
        }

        public Int32 IDProdusVandut
        {
            get { return idProdusVandut; }
            set { idProdusVandut = value; }
        }

        // valoarea "cumulata" a bon-ului nou
        public decimal ValoareBonNou
        {
            get { return valoareBonNou; }
            set { valoareBonNou = value; }
        }

        // numarul bonului care urmeaza sa l emitem
        public Int32 NumarBonuriNoi
        {
            get { return numarBonuriNoi; }
            set { numarBonuriNoi = value; }
        }

        public bool GenereazaBon
        {
            get { return genereazaBon; }
            set { genereazaBon = value; }
        }

        public Int32 IDElementSters
        {
            get { return idElementSters; }
            set { idElementSters = value; }
        }

        public Boolean Refresh
        {
            get { return refresh; }
            set { refresh = value; }
        }

        //constructor principal
        public VanzareViewModel(List<VanzareBonViewModel> setBonuriExistente)
        {
            // initializare liste
            elementeVanzare = new List<ElementVanzareViewModel>();
            // The list is not copied: this object and the caller share one receipt list. A null
            // argument leaves Bonuri null, which the totals treat as 0.
            bonuri = setBonuriExistente;

            // setare variabile
            idElementSters = -1; // cand vine in controller cu -1 nu sterge nimic

            // The -1 markers exist only on this path; an object built without arguments has 0 in
            // all three IDs.
            IDMeniuVandut = -1; // cand vine in controller cu id=-1 inseamna ca nu a fost vanduta nici o retea din meniu
            IDRetetaVanduta = -1; // cand vine in controller cu id=-1 inseamna ca nu a fost vanduta nici o reteta
            IDProdusVandut = -1; // cand vine in controller cu id=-1 inseamna ca nu a fost vanduta nici un produs

            ValoareBonNou = 0; // nu sunt elemente in noul bon
            NumarBonuriNoi = 0;
        }

        /// <summary>
        /// The default MVC model binder builds posted models through this constructor. Every field
        /// therefore keeps its type default: both lists are null, all IDs and IDElementSters are 0
        /// rather than -1, and the flags are false.
        /// </summary>
        public VanzareViewModel() { }
    }
}
