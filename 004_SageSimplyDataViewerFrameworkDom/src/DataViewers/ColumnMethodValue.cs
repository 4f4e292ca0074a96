using Sage.Simply.DataViewerFramework.Data;
using System.Reflection;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class providing a value from the invocation of a method.
    public class ColumnMethodValue : ColumnReflectionValue
    {
        private string m_methodName;
        /// <summary>
        /// The same parameter array is passed to every invocation, so all rows call the method with
        /// the same arguments.
        /// </summary>
        private object[] m_methodParams;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnMethodValue
        //     class.
        //
        // Parameters:
        //   method:
        //     The name of the method to invoke.
        //
        //   parm:
        //     The parameter for the method.
        public ColumnMethodValue(string method, object parm)
            : this(method, new object[] { parm })
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnMethodValue
        //     class.
        //
        // Parameters:
        //   method:
        //     The name of the method to invoke.
        //
        //   parms:
        //     The array of parameters for the method.
        public ColumnMethodValue(string method, object[] parms)
        {
            m_methodName = method;
            m_methodParams = parms;
        }

        public override object DisplayValue(object data)
        {
            // The method is looked up by name on the runtime type at each call. A missing method,
            // or a null data object, throws.
            return data.GetType().InvokeMember(m_methodName, BindingFlags.InvokeMethod, null, data, m_methodParams);
        }
    }
}
