/*
 * Pairs a Dit string, which starts empty, with a nullable Fecha_liberado that stays null until
 * set; both are plain get and set properties.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class ReporteLiberado
    {
        private string dit = "";
        private DateTime? fecha_liberado = null;

        public DateTime? Fecha_liberado
        {
            get { return fecha_liberado; }
            set { fecha_liberado = value; }
        }

        public string Dit
        {
            get { return dit; }
            set { dit = value; }
        }
    }
}
