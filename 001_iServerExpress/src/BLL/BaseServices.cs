/*
 * Empty base class with only a parameterless constructor; iServerExpressServices derives from it.
 */
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using iServerExpress;


namespace iServerExpress.BLL
{
    class BaseServices
    {
        public BaseServices()
        { 
        }
    }
}
