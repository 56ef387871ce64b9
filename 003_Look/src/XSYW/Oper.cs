/*
 * Exposes the seven XSYW query builders through read-only properties; each is created once in the
 * constructor, so callers always get the same instance and cannot replace it, unlike in the SHFW
 * and SKT groups.
 */
namespace Look.XSYW
{
    public class Oper
    {
        private BDKC _BDKC;
        private CXSD _CXSD;
        private CXSSP _CXSSP;
        private NBCK _NBCK;
        private SPBJ _SPBJ;
        private XSBJ _XSBJ;
        private XSKD _XSKD;

        /// <summary>
        /// Every builder exists once construction ends, so no property returns null.
        /// </summary>
        public Oper()
        {
            _BDKC = new BDKC();
            _CXSD = new CXSD();
            _CXSSP = new CXSSP();
            _NBCK = new NBCK();
            _SPBJ = new SPBJ();
            _XSBJ = new XSBJ();
            _XSKD = new XSKD();
        }

        public BDKC BDKC
        {
            get { return _BDKC; }
        }

        public CXSD CXSD
        {
            get { return _CXSD; }
        }

        public CXSSP CXSSP
        {
            get { return _CXSSP; }
        }

        public NBCK NBCK
        {
            get { return _NBCK; }
        }

        public SPBJ SPBJ
        {
            get { return _SPBJ; }
        }

        public XSBJ XSBJ
        {
            get { return _XSBJ; }
        }

        public XSKD XSKD
        {
            get { return _XSKD; }
        }
    }
}
