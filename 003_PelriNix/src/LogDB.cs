/*
 * Keeps a function name, note and log type, and hands them to a new DataAccess on each call: Start
 * passes the function and note to InsertLog, Finish passes all three to UpdateLog.
 */
namespace PelriNix
{
    public class LogDB
    {
        private string _function;
        private string _note;
        private string _typeLog;

        public string Function
        {
            get { return _function; }
            set { _function = value; }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }


        public string TypeLog
        {
            get { return _typeLog; }
            set { _typeLog = value; }
        }

        /// <summary>
        /// Only the function name defaults to an empty string; Note and TypeLog stay null until
        /// they are set.
        /// </summary>
        public LogDB()
        {
            _function = "";
        }

        public void Start()
        {
            DataAccess da = new DataAccess();
            da.InsertLog(_function, _note);
        }

        /// <summary>
        /// TypeLog is sent only here, not in Start.
        /// </summary>
        public void Finish()
        {
            DataAccess da = new DataAccess();
            da.UpdateLog(_function,_typeLog, _note);
        }
    }
}
