/*
 * Holds one decimal saldo with three strings, Despacho, Item and Subitem, all exposed through
 * plain properties that start empty or at zero.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class Saldo
    {
        private string despacho = "";
        private string item = "";
        private string subitem = "";
        private decimal saldo = 0;

        /// <summary>
        /// C# does not allow a member to share its enclosing type's name, so the saldo field is
        /// exposed as Saldo1.
        /// </summary>
        public decimal Saldo1
        {
            get { return saldo; }
            set { saldo = value; }
        }

        public string Subitem
        {
            get { return subitem; }
            set { subitem = value; }
        }

        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        public string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }
        
    }
}
