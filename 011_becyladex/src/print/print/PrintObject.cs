/*
 * Records one queued print request: the printable, its key, the header key used for page grouping,
 * an extended flag and a sub-page number. The engine keeps these and turns each one into a
 * PrintElement at the start of every print run.
 */
namespace be.cyladex.print.print {
    public class PrintObject {
        public IPrintable printObject;
        public int mKey;
        public int mHeader;
        /// <summary>
        /// Stays false unless a constructor that takes the flag sets it.
        /// </summary>
        public bool Extended;

        /// <summary>
        /// Set to 1 by constructors that do not take a sub-page number.
        /// </summary>
        public int SubPageNumber { get; private set; }

        public PrintObject(IPrintable p, int key, int header) {
            mKey = key;
            printObject = p;
            mHeader = header;
            SubPageNumber = 1;
        }

        public PrintObject(IPrintable p, int key, int header, int subPageNumber) {
            mKey = key;
            printObject = p;
            mHeader = header;
            SubPageNumber = subPageNumber;
        }

        public PrintObject(IPrintable p, int key, int header, bool ex) {
            mKey = key;
            printObject = p;
            mHeader = header;
            Extended = ex;
            SubPageNumber = 1;
        }

        public PrintObject(IPrintable p, int key, int header, bool ex, int subPageNumber) {
            mKey = key;
            printObject = p;
            mHeader = header;
            Extended = ex;
            SubPageNumber = subPageNumber;
        }
    }
}
