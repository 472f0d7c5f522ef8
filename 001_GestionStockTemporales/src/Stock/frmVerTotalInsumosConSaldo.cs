using System.Collections.Generic;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporales.Stock
{
    /// <summary>
    /// Lists the input totals of a discharge, as frmVerDescarga hands them over.
    /// </summary>
    public class frmVerTotalInsumosConSaldo : frmVerListado
    {
        public frmVerTotalInsumosConSaldo(List<Insumo> list)
            : base(list, "Total insumos con saldo")
        {
        }
    }
}
