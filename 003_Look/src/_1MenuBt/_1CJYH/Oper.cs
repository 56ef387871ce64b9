/*
 * Creates one instance of each of four classes at construction and exposes them as public fields
 * that callers may read or overwrite.
 */
namespace Look._1MenuBt._1CJYH
{
    public class Oper
    {
        public _1Czysd _Czysd;
        public _2Zyjbqx _Zyjbqx;
        public _3Fdywqx _Fdywqx;
        public _6Xtjzjc _Xtjzjc;

        public Oper()
        {
            _Czysd = new _1Czysd();
            _Zyjbqx = new _2Zyjbqx();
            _Fdywqx = new _3Fdywqx();
            _Xtjzjc = new _6Xtjzjc();
        }
    }
}
