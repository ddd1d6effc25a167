using System.Reflection;

namespace PelsaRix.ClearTrace
{
    public static class TraceVersionHelper
    {
        /// <summary>
        /// Returns true only when the ConnectionInfoExtended assembly loads and contains the
        /// TraceFile type. Any failure along the way gives false rather than an exception.
        /// </summary>
        public static bool IsSmoInstalled()
        {
            try
            {
                // LoadWithPartialName returns null when no match is found, so the GetType call
                // below then throws and the catch returns false.
                Assembly connectionInfoAssembly = System.Reflection.Assembly.LoadWithPartialName("Microsoft.SqlServer.ConnectionInfoExtended");

                //If clause checks if a class exists that indicates 2014 or higher version is installed.
                if (connectionInfoAssembly.GetType("Microsoft.SqlServer.Management.Trace.TraceFile") != null) //This means 2014 or higher
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch  //Throwing on 2008 or 2005
            {
                return false;
            }
        }
    }
}
