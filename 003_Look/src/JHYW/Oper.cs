/*
 * Creates one instance of each of six JHYW builders in the constructor and exposes them through
 * properties. Only NBRK has a setter, so the other five always stay the instances created here.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Look.JHYW
{
    public class Oper:Base
    {
        private CCSP _CCSP;
        private DHYW _DHYW;
        private NBRK _NBRK;
        private KCSP _KCSP;
        private FKSQ _FKSQ;
        private DiaoHYW _DiaoHYW;
        
        /// <summary>
        /// Fills all six fields, so every getter returns a ready builder.
        /// </summary>
        public Oper()
        {
            _CCSP = new CCSP();
            _KCSP = new KCSP();
            _FKSQ = new FKSQ();
            _NBRK = new NBRK();
            _FKSQ = new FKSQ();
            _DiaoHYW = new DiaoHYW();
            _DHYW = new DHYW();
        }

        public NBRK NBRK
        {
            get { return _NBRK; }
            set { _NBRK = value; }
        }

        public CCSP CCSP
        {
            get { return _CCSP; }
        }

        public DHYW DHYW
        {
            get { return _DHYW;}
        }

        public DiaoHYW DiaoHYW
        {
            get { return _DiaoHYW; }
        }

        public KCSP KCSP
        {
            get { return _KCSP; }
        }

        public FKSQ FKSQ
        {
            get { return _FKSQ; }
        }
    }
}
