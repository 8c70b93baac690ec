/*
 * Declares an empty internal class with no members.
 */
using System.Web;

namespace iServerExpressUI
{
    class MyClass
    {
    }
}
