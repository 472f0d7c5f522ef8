/*
 * Carries one record of seven values: two strings, an integer Plazo and four nullable dates that
 * start unset. The properties only store and return their fields, and no date is computed from
 * another.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Prorroga
    {
        private string oficializacion = "";
        private DateTime? fecha_oficializacion = null;
        /// <summary>
        /// Plazo and the dates are independent: with Fecha_oficializacion set and Plazo at 90,
        /// Fecha_vencimiento_temporal still stays null until a caller sets it.
        /// </summary>
        private int plazo = 0;
        private DateTime? fecha_vencimiento_temporal = null;
        private string nroDeSigea = "";
        /// <summary>
        /// Fecha_carga_signea is set separately from NroDeSigea; filling one leaves the other at
        /// its default.
        /// </summary>
        private DateTime? fecha_carga_signea = null;
        private DateTime? fecha_vencimiento_prorroga = null;


        public DateTime? Fecha_vencimiento_prorroga
        {
            get { return fecha_vencimiento_prorroga; }
            set { fecha_vencimiento_prorroga = value; }
        }

        public DateTime? Fecha_carga_signea
        {
            get { return fecha_carga_signea; }
            set { fecha_carga_signea = value; }
        }

        public string NroDeSigea
        {
            get { return nroDeSigea; }
            set { nroDeSigea = value; }
        }

        public DateTime? Fecha_vencimiento_temporal
        {
            get { return fecha_vencimiento_temporal; }
            set { fecha_vencimiento_temporal = value; }
        }


        public int Plazo
        {
            get { return plazo; }
            set { plazo = value; }
        }


        public DateTime? Fecha_oficializacion
        {
            get { return fecha_oficializacion; }
            set { fecha_oficializacion = value; }
        }


        public string Oficializacion
        {
            get { return oficializacion; }
            set { oficializacion = value; }
        }

    }
}
