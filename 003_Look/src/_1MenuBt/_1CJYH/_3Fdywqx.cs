/*
 * Declares an empty class, instantiated once by this namespace's Oper.
 */
namespace Look._1MenuBt._1CJYH
{
    public class _3Fdywqx
    {
    }
}
