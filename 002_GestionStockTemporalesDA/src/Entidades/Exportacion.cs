/*
 * Carries one export: its expo number, destination, product code, nullable official date, and item
 * and subitem quantities. Strings start empty, quantities start at zero and the date starts null.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Exportacion
    {
        string expo="";
        string destinacion = "";
        string codigo_producto = "";
        DateTime? fecha_oficializacion = null;
        decimal cantidadItem = 0;
        decimal cantidadSubItem = 0;

        public decimal CantidadSubItem { get => cantidadSubItem; set => cantidadSubItem = value; }
        public decimal CantidadItem { get => cantidadItem; set => cantidadItem = value; }
        public string Destinacion { get => destinacion; set => destinacion = value; }
        public string Codigo_producto { get => codigo_producto; set => codigo_producto = value; }
        public DateTime? Fecha_oficializacion { get => fecha_oficializacion; set => fecha_oficializacion = value; }
        public string Expo { get => expo; set => expo = value; }
    }
}
