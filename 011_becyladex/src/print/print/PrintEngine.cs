/*
 * Prints the objects of a DoipTable as paged output through the Windows Forms printing pipeline.
 * Callers queue printables with AddPrintObject and then call Print or ShowPreview. OnBeginPrint
 * turns each queued object into a PrintElement and lets the object fill it, and OnPrintPage lays
 * the elements onto pages under a shared header. Elements are grouped by header key: a change of
 * key starts a new page, and the page title comes from that key. mPrintIndex, mPageNum, BigElement
 * and BigIndex carry layout state from one page event to the next.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.print.print {
    public class PrintEngine : PrintDocument {
        /// <summary>
        /// Built once in the constructor and drawn at the top of every page; its tokens are filled
        /// per page through ReplaceTokens.
        /// </summary>
        public PrintElement Header;
        /// <summary>
        /// Title of the current header group; it is set on each page and substituted for [mText].
        /// </summary>
        public string mText;
        public Font PrintFont = new("Arial", 10);
        internal Brush PrintBrush = Brushes.Black;

        private DoipTable mTable;
        /// <summary>
        /// Elements built in OnBeginPrint, in the order their objects were queued.
        /// </summary>
        private ArrayList mPrintElements;
        /// <summary>
        /// Index of the next element to place, kept across page events.
        /// </summary>
        private int mPrintIndex;
        private int mPageNum;
        /// <summary>
        /// Set when an element does not fit on an empty page. That element is then drawn primitive
        /// by primitive over several pages, with BigIndex marking the next primitive to draw.
        /// </summary>
        private bool BigElement;
        private PrintDialog DlgPrint;
        private int BigIndex;

        /// <summary>
        /// Objects queued by AddPrintObject; they are rebuilt into fresh elements on every print
        /// run.
        /// </summary>
        private ArrayList mPrintObjects = new();

        /// <summary>
        /// Builds the shared page header from the table's global principal and installer data, plus
        /// a system line and a boxed title.
        /// </summary>
        public PrintEngine(DoipTable tabel, string filename) {
            var rm = new ResourceManager("be.cyladex.nbtbase.forms.FormHardware", Assembly.GetEntryAssembly());
            Header = new PrintElement(null, 0, 0);
            Header.AddText("CYLADEX domotic systems", 2, 2);
            Header.AddBlankLine();
            Header.AddData("Principal/Site:", tabel.GlbVar.nameKl, "Installer:", tabel.GlbVar.nameIns, 1, 4);
            Header.AddData("Address:", tabel.GlbVar.adres1Kl + " " + tabel.GlbVar.adres2Kl, "Address:", tabel.GlbVar.adres1Ins + " " + tabel.GlbVar.adres2Ins, 1, 4);
            Header.AddData("Filename:", filename, "Pag.", "[pagenum]", 1, 3);
            // With exactly one central unit, the system line names its type from resources; types
            // 17 and 7 are looked up, and any other type leaves the name blank. With several
            // units, the line shows how many there are.
            if (tabel.Centrales.Count == 1) {
                string syst = "";
                if (tabel.Centrales.Values[0].Type == 17) {
                    syst = rm.GetString("rdbPicos.Text");
                }
                else if (tabel.Centrales.Values[0].Type == 7) {
                    syst = rm.GetString("rdbDoip.Text");
                }

                // DateTime.Now is read here, so every page shows the date on which the engine was
                // constructed.
                Header.AddData("System:", syst, "", DateTime.Now.ToLongDateString(), 1, 3);
            }
            else {
                Header.AddData("Number of central units:", tabel.Centrales.Count.ToString(), "", DateTime.Now.ToLongDateString(), 1, 3);
            }

            Header.AddBlankLine();
            // The boxed title is the [mText] token, replaced on each page by the current group
            // title.
            Header.AddHeader("[mText]");
            Header.AddBlankLine();
            var ps = DefaultPageSettings;
            // Halves each default margin with integer division; for example, 100 hundredths of an
            // inch become 50, and 101 also becomes 50.
            DefaultPageSettings.Margins = new Margins(ps.Margins.Left / 2, ps.Margins.Right / 2, ps.Margins.Top / 2, ps.Margins.Bottom / 2);
            mTable = tabel;
        }

        /// <summary>
        /// Preview raises the same BeginPrint and PrintPage events as printing, so the queued
        /// objects are rebuilt for it.
        /// </summary>
        public void ShowPreview() {
            PrintPreviewDialog PP;
            PP = new PrintPreviewDialog { ShowIcon = false, Document = this, PrintPreviewControl = { Zoom = 1 }, WindowState = FormWindowState.Maximized };
            PP.ShowDialog();
            PP.Dispose();
        }

        public void Print() {
            DlgPrint = new PrintDialog();
            DlgPrint.Document = this;
            DlgPrint.AllowCurrentPage = false;
            DlgPrint.AllowPrintToFile = true;
            DlgPrint.AllowSelection = false;
            DlgPrint.AllowSomePages = false;
            DlgPrint.UseEXDialog = true;
            DlgPrint.ShowNetwork = true;
            // Printing starts only when the user confirms the dialog; selection and page-range
            // choices are turned off.
            if (DlgPrint.ShowDialog() == DialogResult.OK) {
                var Range = DlgPrint.PrinterSettings.PrintRange;
                base.Print();
            }
        }

        /// <summary>
        /// Objects must be queued before printing starts. These overloads default to sub-page
        /// number 1 and not extended.
        /// </summary>
        public void AddPrintObject(IPrintable printObject, int key, int header) {
            var po = new PrintObject(printObject, key, header);
            mPrintObjects.Add(po);
        }

        public void AddPrintObject(IPrintable printObject, int key, int header, int subPageNumber) {
            var po = new PrintObject(printObject, key, header, subPageNumber);
            mPrintObjects.Add(po);
        }

        public void AddPrintObject(IPrintable printObject, int key, int header, bool extended) {
            var po = new PrintObject(printObject, key, header, extended);
            mPrintObjects.Add(po);
        }

        public void AddPrintObject(IPrintable printObject, int key, int header, bool extended, int subPageNumber) {
            var po = new PrintObject(printObject, key, header, extended, subPageNumber);
            mPrintObjects.Add(po);
        }

        /// <summary>
        /// Resets layout state so that every run, such as a print after a preview, starts at page 1
        /// with the first element.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e) {
            mPrintElements = new ArrayList();
            mPageNum = 0;
            mPrintIndex = 0;
            BigElement = false;
            BigIndex = 0;
            foreach (PrintObject po in mPrintObjects) {
                var printElement = new PrintElement(po.printObject, po.mHeader, po.mKey);
                mPrintElements.Add(printElement);
                // Each printable adds its primitives here, receiving the extended flag and
                // sub-page number.
                printElement.Print(mTable, po.Extended, po.SubPageNumber);
            }
        }

        /// <summary>
        /// Called once per page. It draws the header titled for the first pending element's group,
        /// then places elements until the group changes, a forced break applies or space runs out.
        /// At least one object must be queued, because element mPrintIndex is read before any
        /// check.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e) {
            mPageNum++;
            // Starts as the header height and grows by the extra header's height, giving the space
            // taken above the elements.
            var height = Header.CalculateHeight(this, e.Graphics);
            var headerKey = ((PrintElement)mPrintElements[mPrintIndex]).mHeader;
            // mText must be set before Header.Draw, because the header's [mText] token is read
            // while drawing.
            mText = GetHeaderText(headerKey, ((PrintElement)mPrintElements[mPrintIndex]).mKey, mTable);
            Header.Draw(this, e.MarginBounds.Top, e.Graphics, e.MarginBounds);
            // Only header keys 0x02, 0x01 and 0xD3 get column headings under the header.
            var extraHeader = GetExtraHeader(headerKey);
            if (extraHeader != null) {
                extraHeader.Draw(this, e.MarginBounds.Top + height, e.Graphics, e.MarginBounds);
                height += extraHeader.CalculateHeight(this, e.Graphics);
            }

            // For example, a margin top of 50 and a combined header height of 120 put the element
            // area's top at 170.
            var elementBounds = new Rectangle(e.MarginBounds.Left, (int)(e.MarginBounds.Top + height), e.MarginBounds.Width, (int)(e.MarginBounds.Height - height));
            float yPos = elementBounds.Top;
            var moreOnPage = false;
            var elementsOnPage = 0;
            while (mPrintIndex < mPrintElements.Count) {
                // A new header key or a forced break ends the page; moreOnPage makes the framework
                // call again for the rest.
                if (((PrintElement)mPrintElements[mPrintIndex]).mHeader != headerKey || RequiresNewPage(headerKey, elementsOnPage, (PrintElement)mPrintElements[mPrintIndex])) {
                    moreOnPage = true;
                    break;
                }

                PrintElement printElement = (PrintElement)mPrintElements[mPrintIndex];
                var elementHeight = printElement.CalculateHeight(this, e.Graphics);
                // An overflowing element ends the page unless it is the first on the page; an
                // element too tall even for an empty page is split instead.
                if (yPos + elementHeight > elementBounds.Bottom) {
                    if (elementsOnPage != 0) {
                        moreOnPage = true;
                        break;
                    }
                    else {
                        BigElement = true;
                    }
                }

                if (BigElement) {
                    if (elementsOnPage > 0) { //two big elements
                        moreOnPage = true;
                        break;
                    }

                    var numPrimitives = printElement.printPrimitives.Count;
                    // Every step reads BigIndex, so each page resumes the split element where the
                    // previous page stopped.
                    for (var i = BigIndex; i < numPrimitives; ++i) {
                        var primitiveDrawn = false;
                        // A trailing empty text primitive is drawn only if it fits and is skipped
                        // otherwise, so a final blank line never causes an extra page.
                        if (BigIndex + 1 == numPrimitives) {
                            if (printElement.printPrimitives[BigIndex].GetType() == typeof(PrintPrimitiveText) && ((PrintPrimitiveText)printElement.printPrimitives[BigIndex]).Text.Equals("")) {
                                var primitiveHeight = printElement.CalculatePrimitiveHeight(this, e.Graphics, BigIndex);
                                if (yPos + primitiveHeight <= elementBounds.Bottom) {
                                    printElement.DrawPrimitive(this, yPos, e.Graphics, elementBounds, BigIndex);
                                    yPos += primitiveHeight;
                                }

                                BigIndex++;
                                primitiveDrawn = true;
                            }
                        }
                        else if (printElement.printPrimitives[BigIndex].GetType() == typeof(PrintPageBreak)) {
                            BigIndex++;
                            moreOnPage = true;
                            break;
                        }

                        if (!primitiveDrawn) {
                            // A primitive that does not fit ends the page without advancing
                            // BigIndex, so it is retried at the top of the next page.
                            var primitiveHeight = printElement.CalculatePrimitiveHeight(this, e.Graphics, BigIndex);
                            if (yPos + primitiveHeight > elementBounds.Bottom) { //Page ended
                                moreOnPage = true;
                                break;
                            }

                            printElement.DrawPrimitive(this, yPos, e.Graphics, elementBounds, BigIndex);
                            yPos += primitiveHeight;
                            BigIndex++;
                        }
                    }

                    if (moreOnPage) {
                        break;
                    }

                    // Once the split element is finished, further pages follow only if elements
                    // remain.
                    if (mPrintIndex + 1 < mPrintElements.Count) {
                        moreOnPage = true;
                    }

                    // Clears the split state so that the next element is laid out normally.
                    mPrintIndex++;
                    elementsOnPage++;
                    BigElement = false;
                    BigIndex = 0;
                }
                else {
                    // An element that fits is drawn whole, and the cursor moves down by its
                    // height.
                    printElement.Draw(this, yPos, e.Graphics, elementBounds);
                    yPos += elementHeight;
                    mPrintIndex++;
                    elementsOnPage++;
                }
            }

            // When every element has been placed there are no more pages, whatever an earlier
            // break set.
            if (mPrintIndex == mPrintElements.Count) {
                moreOnPage = false;
            }

            e.HasMorePages = moreOnPage;
        }

        /// <summary>
        /// Forces a qualifying element onto a fresh page unless it is already first on the page.
        /// For header 0x45 the test is bit 1 of the key's second byte: key 0x0201 gives 0x02 &amp;
        /// 0x02 = 2 and breaks, while 0x0101 gives 0 and does not. Header 0x64 puts every element
        /// on its own page.
        /// </summary>
        private bool RequiresNewPage(int Header, int elementsOnPage, PrintElement element) {
            if (elementsOnPage == 0) {
                return false;
            }

            switch (Header) {
                case 0x45:
                    switch (element.mKey >> 8 & 0x02) {
                        case 0x02:
                            return true;

                        default:
                            return false;
                    }
                case 0x64:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps a header key to the title shown in the boxed header; unknown keys give an empty
        /// title. Key 0x64 appends the bus address of the input interface found by ObjectKey. Key
        /// 0x45 with several central units appends the unit name taken from the low byte of
        /// ObjectKey.
        /// </summary>
        private string GetHeaderText(int HeaderKey, int ObjectKey, DoipTable tabel) {
            switch (HeaderKey) {
                case 0xFA:
                    return "CENTRAL UNITS";

                case 0x65:
                    return "ROOMS";

                case 0xD5:
                    return "SENSOR ZONES";

                case 0x1F:
                    return "AUDIO ZONES";

                case 0x01:
                    return "RELAYS";

                case 0x02:
                    return "DIMMERS";

                case 0x67:
                    return "MOTORS";

                case 0xCF:
                    return "O - INTERFACES";

                case 0xD3:
                    return "I - INTERFACES";

                case 0x64:
                    // Several central units use the bus address's ToString(); a single unit uses
                    // ToString(false).
                    if (tabel.Centrales.Count > 1) {
                        return "I - INTERFACES " + tabel.InputInterfaces[ObjectKey].BusAddress.ToString();
                    }

                    return "I - INTERFACES " + tabel.InputInterfaces[ObjectKey].BusAddress.ToString(false);

                case 0x08:
                    return "LOCAL MOODS";

                case 0x09:
                    return "TIMED LOCAL MOODS";

                case 0x76:
                    return "STEP FUNCTIONS";

                case 0x05:
                    return "TIMER FUNCTIONS";

                case 0x06:
                    return "MOTOR FUNCTIONS";

                case 0x07:
                    return "FAN FUNCTIONS";

                case 0x0B:
                    return "TRANSPARENT FUNCTIONS";

                case 0x0A:
                    return "GENERAL MOODS";

                case 0x36:
                    return "MESSAGES & ALARMS";

                case 0x3C:
                    return "CONDITIONS";

                case 0x03:
                    return "PROCES FUNCTIONS";

                case 0x17:
                    return "CALCULATIONS";

                case 0x04:
                    return "IF-THEN-ELSE FUNCTIONS";

                case 0x0F:
                    return "FLAGS";

                case 0x43:
                    return "OPTIONS";

                case 0x45:
                    if (tabel.Centrales.Count == 1) {
                        return "CLOCK FUNCTIONS";
                    }

                    return "CLOCK FUNCTIONS (Central unit " + CentralUnit.GetCentralUnitName(ObjectKey & 0xFF) + ")";

                case 0xCA:
                    return "CARDS & TAGS";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds column headings for some groups: underlined 12-point labels placed by align
        /// codes, followed by a 4-point blank line. For 0x02, for example, "Minimum:" starts at
        /// three quarters of the width and "Power:" is right-aligned. Any other key returns null
        /// and gets no headings.
        /// </summary>
        private PrintElement GetExtraHeader(int Header) {
            var printElement = new PrintElement(null, 0, 0);
            string[] texts;
            int[] aligns;
            switch (Header) {
                case 0x02:
                    texts = new[] { "Name:", "Minimum:", "Power:" };
                    aligns = new[] { 1, 5, 3 };
                    printElement.AddText(texts, aligns, 4);
                    printElement.AddBlankLine(6);
                    return printElement;

                case 0x01:
                    texts = new[] { "Name:", "Power:" };
                    aligns = new[] { 1, 3 };
                    printElement.AddText(texts, aligns, 4);
                    printElement.AddBlankLine(6);
                    return printElement;

                case 0xD3:
                    texts = new[] { "Name:" };
                    aligns = new[] { 1 };
                    printElement.AddText(texts, aligns, 4);
                    printElement.AddBlankLine(6);
                    return printElement;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Called by text primitives while drawing; null text prints as empty. The page number and
        /// group title come from engine state, so a result depends on which page is being drawn.
        /// </summary>
        public string ReplaceTokens(string buf) {
            if (buf == null) {
                return "";
            }

            buf = buf.Replace("[pagenum]", mPageNum.ToString());
            buf = buf.Replace("[mText]", mText);
            return buf;
        }

        private void InitializeComponent() {
            DlgPrint = new PrintDialog();
            DlgPrint.AllowSelection = true;
            DlgPrint.AllowSomePages = true;
            DlgPrint.UseEXDialog = true;
        }
    }
}
