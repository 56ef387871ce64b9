/*
 * Holds one FKSH and one FYSH, created at construction, which callers can read and replace through
 * the matching properties.
 */
namespace Look.YWSH
{
    public class Oper
    {
        private FKSH _FKSH;
        private FYSH _FYSH;

        public Oper()
        {
            _FKSH = new FKSH();
            _FYSH = new FYSH();
        }

        public FKSH FKSH
        {
            get { return _FKSH; }
            set { _FKSH = value; }
        }

        public FYSH FYSH
        {
            get { return _FYSH; }
            set { _FYSH = value; }
        }
    }
}
