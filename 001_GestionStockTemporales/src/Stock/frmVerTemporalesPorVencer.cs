using System.Collections.Generic;

namespace GestionStockTemporales.Stock
{
    /// <summary>
    /// Lists the temporary imports whose deadline is near, one row per declaration.
    /// </summary>
    public class frmVerTemporalesPorVencer : frmVerListado
    {
        public frmVerTemporalesPorVencer(List<GestionStockTemporalesDA.Entidades.Vencimientos> list)
            : base(list, "Temporales proximas a vencer")
        {
        }
    }
}
