using be.cyladex.nbtfile.doip;

namespace be.cyladex.print.print {
    /// <summary>
    /// An object of the table that can be printed: it fills a print element with its primitives,
    /// one sub page at a time.
    /// </summary>
    public interface IPrintable {
        int RequiredPages { get; }

        void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page);
    }
}
