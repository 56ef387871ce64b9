/*
 * Gathers one instance of each FXYW query builder behind properties, so callers reach all eight
 * through a single object. The constructor creates them, and each setter can swap in a different
 * instance.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Look.FXYW
{
    public class Oper
    {
        /// <summary>
        /// Each field backs the property of the same name.
        /// </summary>
        private BXHC _BXHC;
        private BXQR _BXQR;
        private FXHH _FXHH;
        private HaoJGL _HaoJGL;
        private HJFX _HJFX;
        private HJGL _HJGL;
        private KHBX _KHBX;
        private XSXLH _XSXLH;

        /// <summary>
        /// Creates all eight builders at once, so a getter returns null only after its setter has
        /// been given null.
        /// </summary>
        public Oper()
        {
            _BXHC = new BXHC();
            _BXQR = new BXQR();
            _FXHH = new FXHH();
            _HaoJGL = new HaoJGL();
            _HJFX = new HJFX();
            _HJGL = new HJGL();
            _KHBX = new KHBX();
            _XSXLH = new XSXLH();
        }

        public BXHC BXHC
        {
            get { return _BXHC; }
            set { _BXHC = value; }
        }

        public BXQR BXQR
        {
            get { return _BXQR; }
            set { _BXQR = value; }
        }

        public FXHH FXHH
        {
            get { return _FXHH; }
            set { _FXHH = value; }
        }

        public HaoJGL HaoJGL
        {
            get { return _HaoJGL; }
            set { _HaoJGL = value; }
        }

        public HJFX HJFX
        {
            get { return _HJFX; }
            set { _HJFX = value; }
        }

        public HJGL HJGL
        {
            get { return _HJGL; }
            set { _HJGL = value; }
        }

        public KHBX KHBX
        {
            get { return _KHBX; }
            set { _KHBX = value; }
        }

        public XSXLH XSXLH
        {
            get { return _XSXLH; }
            set { _XSXLH = value; }
        }
    }
}
