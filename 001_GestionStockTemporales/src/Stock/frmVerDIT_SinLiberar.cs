using System.Collections.Generic;
using GestionStockTemporalesDA.Entidades;

namespace GestionStockTemporales.Stock
{
    /// <summary>
    /// Lists the declarations that hold needed inputs but are not released yet.
    /// </summary>
    public class frmVerDIT_SinLiberar : frmVerListado
    {
        public frmVerDIT_SinLiberar(List<ReporteLiberado> list)
            : base(list, "DITS con insumos necesarios sin liberar")
        {
        }
    }
}
