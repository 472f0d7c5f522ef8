/*
 * Holds one CTIT record: a product and its input quantities with their unit-of-measure ids, plus
 * merma, residuos, sobrantes and perdidas quantities, emission and registration dates, CIF value
 * and expediente. It is a pure data holder, and each property maps to one backing field.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Ctit
    {
        /// <summary>
        /// Fila and CTIT start null, as do the conjunto, insumo, producto and relation codes, while
        /// the NCM, description and expediente strings start empty.
        /// </summary>
        string fila = null;
        string CTIT = null;

        int item = 0;
        string codigo_conjunto = null;
        string codigo_insumo = null;
        string ncm = "";
        decimal cantidad_insumo_conjunto = 0;
        /// <summary>
        /// Every unit-of-measure id is a decimal that starts at 0, the same type as the quantity it
        /// pairs with.
        /// </summary>
        decimal id_unidad_de_medida_insumo_conjunto = 0;
        string codigo_producto = null;
        decimal cantidad_producto = 0;
        decimal id_unidad_de_medida_producto = 0;
        /// <summary>
        /// Merma and residuos each carry a quantity, unit id, NCM and description, while sobrantes
        /// and perdidas carry only a quantity and a unit id.
        /// </summary>
        decimal cantidad_merma = 0;
        decimal id_unidad_de_medida_merma = 0;
        string ncm_merma = "";
        string descripcion_merma = "";
        decimal cantidad_residuos = 0;
        decimal id_unidad_de_medida_residuos = 0;
        string ncm_residuos = "";
        string descripcion_residuos = "";
        decimal cantidad_de_sobrantes = 0;
        decimal id_unidad_de_medida_sobrantes = 0;
        /// <summary>
        /// fecha_de_emision and fecha_de_alta are not nullable, so an instance whose dates were
        /// never assigned reports DateTime.MinValue rather than null.
        /// </summary>
        DateTime fecha_de_emision;
        string codigo_de_relacion = null;
        decimal valor_cif = 0;
        DateTime fecha_de_alta;
        string expediente = "";
        bool perdida_tangible = false;
        decimal cantidad_perdidas = 0;
        decimal id_unidad_de_medida_perdidas = 0;

 

        /// <summary>
        /// Item is an int here, while Cancelaciones, Despacho, Insumo and Presentaciones keep item
        /// as a string, so copying between them needs a conversion.
        /// </summary>
        public int Item { get => item; set => item = value; }


        /// <summary>
        /// Named CTIT1 because the backing field already uses the name CTIT, and C# forbids two
        /// members with the same name in one type.
        /// </summary>
        public string CTIT1 { get => CTIT; set => CTIT = value; }
        public string Codigo_conjunto { get => codigo_conjunto; set => codigo_conjunto = value; }
        public string Codigo_insumo { get => codigo_insumo; set => codigo_insumo = value; }
        public string Ncm { get => ncm; set => ncm = value; }
        public decimal Cantidad_insumo_conjunto { get => cantidad_insumo_conjunto; set => cantidad_insumo_conjunto = value; }
        public decimal Id_unidad_de_medida_insumo_conjunto { get => id_unidad_de_medida_insumo_conjunto; set => id_unidad_de_medida_insumo_conjunto = value; }
        public string Codigo_producto { get => codigo_producto; set => codigo_producto = value; }
        public decimal Cantidad_producto { get => cantidad_producto; set => cantidad_producto = value; }
        public decimal Id_unidad_de_medida_producto { get => id_unidad_de_medida_producto; set => id_unidad_de_medida_producto = value; }
        public decimal Cantidad_merma { get => cantidad_merma; set => cantidad_merma = value; }
        public decimal Id_unidad_de_medida_merma { get => id_unidad_de_medida_merma; set => id_unidad_de_medida_merma = value; }
        public string Ncm_merma { get => ncm_merma; set => ncm_merma = value; }
        public string Descripcion_merma { get => descripcion_merma; set => descripcion_merma = value; }
        public decimal Cantidad_residuos { get => cantidad_residuos; set => cantidad_residuos = value; }
        public decimal Id_unidad_de_medida_residuos { get => id_unidad_de_medida_residuos; set => id_unidad_de_medida_residuos = value; }
        public string Ncm_residuos { get => ncm_residuos; set => ncm_residuos = value; }
        public string Descripcion_residuos { get => descripcion_residuos; set => descripcion_residuos = value; }
        public decimal Cantidad_de_sobrantes { get => cantidad_de_sobrantes; set => cantidad_de_sobrantes = value; }
        public decimal Id_unidad_de_medida_sobrantes { get => id_unidad_de_medida_sobrantes; set => id_unidad_de_medida_sobrantes = value; }
        public DateTime Fecha_de_emision { get => fecha_de_emision; set => fecha_de_emision = value; }
        public string Codigo_de_relacion { get => codigo_de_relacion; set => codigo_de_relacion = value; }
        public decimal Valor_cif { get => valor_cif; set => valor_cif = value; }
        public DateTime Fecha_de_alta { get => fecha_de_alta; set => fecha_de_alta = value; }
        public string Expediente { get => expediente; set => expediente = value; }
        public bool Perdida_tangible { get => perdida_tangible; set => perdida_tangible = value; }
        public decimal Cantidad_perdidas { get => cantidad_perdidas; set => cantidad_perdidas = value; }
        public decimal Id_unidad_de_medida_perdidas { get => id_unidad_de_medida_perdidas; set => id_unidad_de_medida_perdidas = value; }
        public string Fila { get => fila; set => fila = value; }
    }
}
