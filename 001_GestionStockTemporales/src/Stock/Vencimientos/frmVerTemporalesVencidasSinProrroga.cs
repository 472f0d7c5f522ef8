using System.Collections.Generic;

namespace GestionStockTemporales.Stock.Vencimientos
{
    /// <summary>
    /// Lists the expired temporary imports that have no extension loaded, one row per declaration.
    /// </summary>
    public class frmVerTemporalesVencidasSinProrroga : frmVerListado
    {
        public frmVerTemporalesVencidasSinProrroga(List<GestionStockTemporalesDA.Entidades.Stock> list)
            : base(list, "Temporales vencidas sin prorroga cargada")
        {
        }
    }
}
