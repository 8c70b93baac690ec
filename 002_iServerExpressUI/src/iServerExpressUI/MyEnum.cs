/*
 * Declares an empty public class with no members; it is a class, not an enum.
 */
using System.Web;

namespace iServerExpressUI
{
    public class MyEnum
    {
    }
}
