// Stand-in for the maker's DRAVENIA tracing library: debug and error traces, written to System.Diagnostics.Trace.
namespace DRAVENIA.Framework.Classes
{
    public class DRAVENIATrace
    {
        private static DRAVENIATrace mInstance = new DRAVENIATrace();

        public static DRAVENIATrace Instance
        {
            get { return mInstance; }
        }

        public void TraceDebug(string message)
        {
            System.Diagnostics.Trace.WriteLine(message, "Debug");
        }

        public void TraceError(string message)
        {
            System.Diagnostics.Trace.WriteLine(message, "Error");
        }
    }
}
