/*
 * Holds one row of available and discharged quantities and dates, keyed by despacho, item and
 * subitem, together with an expo and its quantity. It has no logic: each property reads and writes
 * its own backing field.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Cancelaciones
    {
        /// <summary>
        /// Text fields start as empty strings and quantities as zero, so a fresh instance never
        /// yields null for them.
        /// </summary>
        string despacho = "";
        string item = "";
        string subitem = "";
        decimal disponible_item = 0;
        decimal disponible_subitem = 0;
        string expo = "";
        decimal cantidad_expo = 0;
        /// <summary>
        /// The four date fields are nullable and start null, so a missing date stays distinct from
        /// DateTime.MinValue.
        /// </summary>
        DateTime? ec_fecha_oficializacion = null;
        /// <summary>
        /// Discharged quantities are kept separately for the item and subitem levels, matching the
        /// two available quantities above.
        /// </summary>
        decimal cantidad_descargada_item = 0;
        decimal cantidad_descargada_subitem = 0;
        string insumo = "";
        DateTime? fecha_oficializacion = null;
        DateTime? fecha_vencimiento_prorroga = null;
        DateTime? fecha_vencimiento = null;


        public string Despacho { get => despacho; set => despacho = value; }


        public string Item { get => item; set => item = value; }


        public string Subitem { get => subitem; set => subitem = value; }


        public decimal Disponible_item { get => disponible_item; set => disponible_item = value; }


        public decimal Disponible_subitem { get => disponible_subitem; set => disponible_subitem = value; }


        public string Expo { get => expo; set => expo = value; }


        public decimal Cantidad_expo { get => cantidad_expo; set => cantidad_expo = value; }

        public DateTime? Ec_fecha_oficializacion { get => ec_fecha_oficializacion; set => ec_fecha_oficializacion = value; }


        public decimal Cantidad_descargada_item { get => cantidad_descargada_item; set => cantidad_descargada_item = value; }


        public decimal Cantidad_descargada_subitem { get => cantidad_descargada_subitem; set => cantidad_descargada_subitem = value; }


        public string Insumo { get => insumo; set => insumo = value; }

        public DateTime? Fecha_oficializacion { get => fecha_oficializacion; set => fecha_oficializacion = value; }

        public DateTime? Fecha_vencimiento_prorroga { get => fecha_vencimiento_prorroga; set => fecha_vencimiento_prorroga = value; }

        public DateTime? Fecha_vencimiento { get => fecha_vencimiento; set => fecha_vencimiento = value; }
    }
}
