/*
 * Empty base class that iServerExpressUIServices derives from; adds no members.
 */
namespace iServerExpressUI.BLL
{
    internal class BaseServices
    {
    }
}
