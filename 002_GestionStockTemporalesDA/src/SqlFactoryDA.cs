/*
 * Hands out one data-access object per DA class through static getters; each creates its instance
 * on the first call and returns the same one on every later call. Each getter follows the same
 * steps: it tests its private static field for null, constructs the object if the field is null,
 * stores it, and returns the field. The fields are static and nothing here clears them, so an
 * instance lives as long as the application domain. It is shared by every caller, so whatever
 * state a DA object keeps is seen by all of them. No getter depends on another, so they may be
 * called in any order.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GestionStockTemporalesDA
{
    public static class SqlFactoryDA
    {
        //Estructura Nueva
        private static GestionStockTemporalesDA.DA.PresentacionesDA _PresentacionesDA = null;
        /// <summary>
        /// Each field starts null and is set only by its own getter; there is no setter or reset,
        /// so once set it is never replaced here.
        /// </summary>
        private static GestionStockTemporalesDA.DA.DespachosDA _DespachosDA = null;
        private static GestionStockTemporalesDA.DA.CancelacionesDA _CancelacionesDA = null;
        private static GestionStockTemporalesDA.DA.ProductosDA _productosDA = null;
        private static GestionStockTemporalesDA.DA.PerfilesDA _PerfilesDA = null;
        private static GestionStockTemporalesDA.DA.InsumoDA _getInsumoDA = null;
        private static GestionStockTemporalesDA.DA.PaisDA _PaisDA = null;
        private static GestionStockTemporalesDA.DA.ExportacionesDA _ExportacionesDA = null;
        private static GestionStockTemporalesDA.DA.ArticulosDA _catarticulosDA = null;
        private static GestionStockTemporalesDA.DA.DescargaDA _DescargaDA = null;
        private static GestionStockTemporalesDA.DA.CtitDA _CtitDA = null;
        private static GestionStockTemporalesDA.DA.TemporalesDA _TemporalesDA = null;
        private static GestionStockTemporalesDA.DA.StockDA _StockDA = null;
        private static GestionStockTemporalesDA.DA.ProrrogasDA _ProrrogaDA = null;
        private static GestionStockTemporalesDA.DA.SintiaDA _SintiaDA = null;

        public static GestionStockTemporalesDA.DA.PresentacionesDA getPresentacionesDA()
        {
            if (_PresentacionesDA == null)
            {
                // If a constructor throws, the assignment does not happen and the field stays
                // null, so the next call tries to construct again instead of returning a
                // half-built object.
                _PresentacionesDA = new GestionStockTemporalesDA.DA.PresentacionesDA();
            }
            return _PresentacionesDA;
        }
        public static GestionStockTemporalesDA.DA.DespachosDA getDespachosDA()
        {
            if (_DespachosDA == null)
            {
                _DespachosDA = new GestionStockTemporalesDA.DA.DespachosDA();
            }
            return _DespachosDA;
        }

        public static GestionStockTemporalesDA.DA.CancelacionesDA getCancelacionesDA()
        {
            if (_CancelacionesDA == null)
            {
                _CancelacionesDA = new GestionStockTemporalesDA.DA.CancelacionesDA();
            }
            return _CancelacionesDA;
        }

        public static GestionStockTemporalesDA.DA.ProductosDA getProductosDA()
        {
            if (_productosDA == null)
            {
                _productosDA = new GestionStockTemporalesDA.DA.ProductosDA();
            }
            return _productosDA;
        }

        public static GestionStockTemporalesDA.DA.PerfilesDA getPerfilesDA()
        {
            if (_PerfilesDA == null)
            {
                _PerfilesDA = new GestionStockTemporalesDA.DA.PerfilesDA();
            }
            return _PerfilesDA;
        }

        /// <summary>
        /// getInsumo returns an InsumoDA stored in _getInsumoDA; it is the one getter whose name
        /// does not end in DA, so callers must use this exact name.
        /// </summary>
        public static GestionStockTemporalesDA.DA.InsumoDA getInsumo()
        {
            if (_getInsumoDA == null)
            {
                _getInsumoDA = new GestionStockTemporalesDA.DA.InsumoDA();
            }
            return _getInsumoDA;
        }

        public static GestionStockTemporalesDA.DA.PaisDA getPaisDA()
        {
            if (_PaisDA == null)
            {
                _PaisDA = new GestionStockTemporalesDA.DA.PaisDA();
            }
            return _PaisDA;
        }

        public static GestionStockTemporalesDA.DA.ExportacionesDA getExportacionesDA()
        {
            if (_ExportacionesDA == null)
            {
                _ExportacionesDA = new GestionStockTemporalesDA.DA.ExportacionesDA();
            }
            return _ExportacionesDA;
        }

        /// <summary>
        /// getCatarticulosDA returns an ArticulosDA kept in _catarticulosDA; the getter name and
        /// the class name differ.
        /// </summary>
        public static GestionStockTemporalesDA.DA.ArticulosDA getCatarticulosDA()
        {
            if (_catarticulosDA == null)
            {
                _catarticulosDA = new GestionStockTemporalesDA.DA.ArticulosDA();
            }
            return _catarticulosDA;
        }

        public static GestionStockTemporalesDA.DA.DescargaDA getDescargaDA()
        {
            if (_DescargaDA == null)
            {
                _DescargaDA = new GestionStockTemporalesDA.DA.DescargaDA();
            }
            return _DescargaDA;
        }

        public static GestionStockTemporalesDA.DA.CtitDA getCtitDA()
        {
            if (_CtitDA == null)
            {
                _CtitDA = new GestionStockTemporalesDA.DA.CtitDA();
            }
            return _CtitDA;
        }
        public static GestionStockTemporalesDA.DA.TemporalesDA getTemporalesDA()
        {
            if (_TemporalesDA == null)
            {
                _TemporalesDA = new GestionStockTemporalesDA.DA.TemporalesDA();
            }
            return _TemporalesDA;
        }

        /// <summary>
        /// As with the other getters, the returned StockDA is the same object on each call, so two
        /// callers holding it share one instance.
        /// </summary>
        public static GestionStockTemporalesDA.DA.StockDA getStockDA()
        {
            if (_StockDA == null)
            {
                _StockDA = new GestionStockTemporalesDA.DA.StockDA();
            }
            return _StockDA;
        }

        /// <summary>
        /// getProrrogaDA returns a ProrrogasDA; the class name carries an s that the getter name
        /// lacks.
        /// </summary>
        public static GestionStockTemporalesDA.DA.ProrrogasDA getProrrogaDA()
        {
            if (_ProrrogaDA == null)
            {
                _ProrrogaDA = new GestionStockTemporalesDA.DA.ProrrogasDA();
            }
            return _ProrrogaDA;
        }

        public static GestionStockTemporalesDA.DA.SintiaDA getSintiaDA()
        {
            if (_SintiaDA == null)
            {
                _SintiaDA = new GestionStockTemporalesDA.DA.SintiaDA();
            }
            return _SintiaDA;
        }
    }
}
