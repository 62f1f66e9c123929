/*
 * Collects the primitives that make up one printable block. When Print is called, the block's
 * printable fills it through the Add methods. The engine then measures the block as the sum of its
 * primitive heights and draws the primitives stacked downward. Single primitives can also be
 * measured and drawn by index, which lets a block taller than a page be split across pages.
 * mHeader and mKey are copied from the queued print object and drive page titles and page breaks.
 */
using System.Collections;
using System.Drawing;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.print.print {
    public class PrintElement {
        /// <summary>
        /// Holds IPrintPrimitive instances; insertion order is drawing order.
        /// </summary>
        public ArrayList printPrimitives = new();
        public IPrintable printObject;
        public int mHeader;
        public int mKey;

        public PrintElement(IPrintable pObject, int header, int key) {
            printObject = pObject;
            mHeader = header;
            mKey = key;
        }

        /// <summary>
        /// Hands this element to its printable together with the stored key, so that the printable
        /// can add primitives to it.
        /// </summary>
        public void Print(DoipTable tabel, bool ext, int page) => printObject.Print(this, tabel, mKey, ext, page);

        public void AddText(string buf, int opt, int align) => AddPrimitive(new PrintPrimitiveText(buf, opt, align));

        public void AddText(string buf1, string buf2, int opt, int algin) => AddPrimitive(new PrintDoubleText(buf1, buf2, opt, algin));

        public void AddText(string[] text, int[] align, int opt) => AddPrimitive(new PrintMultipleText(text, align, opt));

        public void AddText(string[] text, int[] align, int[] opt) => AddPrimitive(new PrintMultipleText(text, align, opt));

        public void AddPageBreak() => AddPrimitive(new PrintPageBreak());

        public void AddPrimitive(IPrintPrimitive primitive) => printPrimitives.Add(primitive);

        /// <summary>
        /// Joins name and value with one space; for example, "Pag." and "[pagenum]" become "Pag.
        /// [pagenum]".
        /// </summary>
        public void AddData(string dataName, string dataValue, int opt, int align) => AddText(dataName + " " + dataValue, opt, align);

        public void AddData(string dataName1, string dataValue1, string dataName2, string dataValue2, int opt, int align) => AddText((dataName1 + " " + dataValue1), (dataName2 + " " + dataValue2), opt, align);

        /// <summary>
        /// Empty text with option 5 (Arial 8) gives a small vertical gap.
        /// </summary>
        public void AddBlankLine() => AddText("", 5, 1);

        public void AddBlankLine(int opt) => AddText("", opt, 1);

        public void AddHeader(string buf) => AddPrimitive(new PrintRecText(buf));

        public void AddImage(Image img) => AddPrimitive(new PrintImage(img));

        public void AddImage(Image img, int width, int height) => AddPrimitive(new PrintImage(img, width, height));

        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            float height = 0;
            foreach (IPrintPrimitive primitive in printPrimitives) {
                height += primitive.CalculateHeight(engine, graphics);
            }

            return height;
        }

        /// <summary>
        /// Casts because the list is untyped; an index outside the list throws.
        /// </summary>
        public float CalculatePrimitiveHeight(PrintEngine engine, Graphics graphics, int index) => ((IPrintPrimitive)printPrimitives[index]).CalculateHeight(engine, graphics);

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle pageBounds) {
            var height = CalculateHeight(engine, graphics);
            // The bounds span the page width and this element's total height, starting at yPos.
            var elementBounds = new Rectangle(pageBounds.Left, (int)yPos, pageBounds.Right - pageBounds.Left, (int)height);
            foreach (IPrintPrimitive primitive in printPrimitives) {
                primitive.Draw(engine, yPos, graphics, elementBounds);
                // Each primitive starts where the previous one's height ends.
                yPos += primitive.CalculateHeight(engine, graphics);
            }
        }

        public void DrawPrimitive(PrintEngine engine, float yPos, Graphics graphics, Rectangle pageBounds, int index) => ((IPrintPrimitive)printPrimitives[index]).Draw(engine, yPos, graphics, pageBounds);
    }
}
