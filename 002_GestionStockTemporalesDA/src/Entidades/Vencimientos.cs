/*
 * Groups five nullable dates with the Despacho and NroSigea strings in plain get and set
 * properties. The dates start null, and nothing here orders or derives them, so a
 * Fecha_vencimiento_prorroga earlier than Fecha_vencimiento is stored as given.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Vencimientos
    {
        /// <summary>
        /// These five fields carry no access modifier, which in C# makes them private; they are
        /// reached only through the properties below.
        /// </summary>
        DateTime? fecha_oficializacion = null; 
        DateTime? fecha_vencimiento = null; 
        DateTime? fecha_carga_prorroga = null; 
        DateTime? fecha_vencimiento_prorroga = null; 
        DateTime? fecha_vencimiento_merma = null;
        /// <summary>
        /// The two strings start empty, not null, so reading them on a fresh instance never yields
        /// null.
        /// </summary>
        private string despacho = "";
        private string nroSigea = "";

        public string NroSigea
        {
            get { return nroSigea; }
            set { nroSigea = value; }
        }


        public string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }

        public DateTime? Fecha_vencimiento_merma
        {
            get { return fecha_vencimiento_merma; }
            set { fecha_vencimiento_merma = value; }
        }

        public DateTime? Fecha_vencimiento_prorroga
        {
            get { return fecha_vencimiento_prorroga; }
            set { fecha_vencimiento_prorroga = value; }
        }

        public DateTime? Fecha_carga_prorroga
        {
            get { return fecha_carga_prorroga; }
            set { fecha_carga_prorroga = value; }
        }

        public DateTime? Fecha_vencimiento
        {
            get { return fecha_vencimiento; }
            set { fecha_vencimiento = value; }
        }

        public DateTime? Fecha_oficializacion
        {
            get { return fecha_oficializacion; }
            set { fecha_oficializacion = value; }
        }

    }
}
