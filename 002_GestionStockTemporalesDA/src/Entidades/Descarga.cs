/*
 * Pairs an Excel identification code with a download date; the date is not nullable, so it reads
 * DateTime.MinValue until it is set.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Descarga
    {
        string codigoExcel;
        DateTime fechaDescarga;

        public DateTime FechaDescarga { get => fechaDescarga; set => fechaDescarga = value; }

        public string CodigoExcel { get => codigoExcel; set => codigoExcel = value; }
    }
}
