/*
 * Groups the seven SKT query builders behind one object: the constructor creates one of each, and
 * each property returns the held instance or replaces it through its setter.
 */
namespace Look.SKT
{
    public class Oper
    {
        private CSKD _CSKD;
        private DRSK _DRSK;
        private GRSK _GRSK;
        private SKRB _SKRB;
        private XSRB _XSRB;
        private XSSK _XSSK;
        private ZXYW _ZXYW;

        /// <summary>
        /// Every builder is created here, so no property returns null unless a caller assigns null
        /// through a setter; the builders have no fields, so reusing one instance for many calls
        /// carries nothing over between them.
        /// </summary>
        public Oper()
        {
            _CSKD = new CSKD();
            _DRSK = new DRSK();
            _GRSK = new GRSK();
            _SKRB = new SKRB();
            _XSRB = new XSRB();
            _XSSK = new XSSK();
            _ZXYW = new ZXYW();
        }

        public CSKD CSKD
        {
            get { return _CSKD; }
            set { _CSKD = value; }
        }

        public DRSK DRSK
        {
            get { return _DRSK; }
            set { _DRSK = value; }
        }

        public GRSK GRSK
        {
            get { return _GRSK; }
            set { _GRSK = value; }
        }

        public SKRB SKRB
        {
            get { return _SKRB; }
            set { _SKRB = value; }
        }

        public XSRB XSRB
        {
            get { return _XSRB; }
            set { _XSRB = value; }
        }

        public XSSK XSSK
        {
            get { return _XSSK; }
            set { _XSSK = value; }
        }

        public ZXYW ZXYW
        {
            get { return _ZXYW; }
            set { _ZXYW = value; }
        }
    }
}
