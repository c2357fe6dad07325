using System;
using System.IO;

namespace ClassLibraryOutilsUtiles
{
    //!< Text output handed to the collector client: each line written goes to the log.
    public class ClassOutputString : StringWriter
    {
        private ClassFicLog _FicLog;
        private string _Source;

        //!< ClassOutputString Constructor
        public ClassOutputString(ClassFicLog ficLog, string source)
        {
            this._FicLog = ficLog;
            this._Source = source;
        }

        public override void WriteLine(string value)
        {
            base.WriteLine(value);
            _FicLog.writeFile(value, _Source);
        }
    }
}
