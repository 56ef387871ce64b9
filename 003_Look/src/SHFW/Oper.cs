/*
 * Holds one instance of each SHFW query builder, created in the constructor, so callers reach all
 * of them through one object; each setter lets a caller put another instance in its place.
 */
namespace Look.SHFW
{
    public class Oper
    {
        private FWKD _FWKD;
        private XSCX _XSCX;
        private XSXLH _XSXLH;

        public Oper()
        {
            _FWKD = new FWKD();
            _XSCX = new XSCX();
            _XSXLH = new XSXLH();
        }

        public FWKD FWKD
        {
            get { return _FWKD; }
            set { _FWKD = value; }
        }

        public XSCX XSCX
        {
            get { return _XSCX; }
            set { _XSCX = value; }
        }

        public XSXLH XSXLH
        {
            get { return _XSXLH; }
            set { _XSXLH = value; }
        }
    }
}
