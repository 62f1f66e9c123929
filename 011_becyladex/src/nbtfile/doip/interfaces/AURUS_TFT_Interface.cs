/*
 * Extends the touch-panel interface with one TFT display, a screen table and a screen saver. The
 * option line adds the display timeout, the screen saver type and the screen saver option bytes,
 * and any error while reading them back is swallowed. The screen table and screen saver work only
 * for Kind ATS400: GetScreenSaver returns null otherwise, and checking, XML writing and XML
 * reading are skipped. Before binary or XML export the screen table is rebuilt through
 * ScreenBuilder. Binary export then serializes it and stores a Fletcher hash of those bytes on the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Xml;
using be.cyladex.aurustft.table;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip.interfaces
{
	public class AURUS_TFT_Interface: AURUSInterface
	{
		public IScreenTable mScreenTable;
        TTScreenSaver mScreenSaver;
		internal AURUS_TFT_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null) 
            : base(kind, ba, fillDefaults, offsets)
		{

		}

	    /// <summary>
	    /// Unlike the base, reads the display start and skips the sensor and motion starts. It then
	    /// creates buzzers and displays at once so they get addresses from these starts.
	    /// </summary>
	    protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
	    {
	        InpStart = offsets.InpStart;
	        LcdStart = offsets.DisplayStart;
	        BuzzerStart = offsets.BuzzerStart;
            CreateBuzzers();
            CreateDisplays();
        }

		internal override TTDisplay CreateDisplayForIndex(int i)
		{
			// Display type 30, numbered LcdStart + i.
			return new TTTftDisplay(BusAddress.CentralUnit, 30, (short)(LcdStart + i));
		}

		public int GetDisplayTimeOut()
		{
            // Reads the timeout from the first display, which must implement IDisplayTimeout;
            // First throws when there are no displays.
            return ((IDisplayTimeout)mDisplays.Select(x => x.Value).First()).DisplayTimeOut;
		}

		public void SetDisplayTimeOut(int timeout)
		{
            IDisplayTimeout temp = (IDisplayTimeout)mDisplays.Select(x => x.Value).First();
            // Accepted values are 0, 1, 5, 15, 60 and 360. Any other value leaves the current
            // timeout as it was, e.g. 30 is ignored.
            if (timeout == 0)
                temp.DisplayTimeOut = 0;
			switch(timeout)
			{
				case 1:
				case 5:
				case 15:
                case 60:
				case 360:
                    temp.DisplayTimeOut = timeout;
                    break;
			}
		}

        public override bool IsLCDTP()
        {
            return true;
        }

        protected override void InitializeCounts()
		{
			base.InitializeCounts();
			LcdCount = 1;
		}

        internal override bool ButtonHasFeedBack(int i)
        {
            return true;
        }

        protected override void ProcesOptionLineFromNbt(DoipTable table, string[] sets, int version, bool fixAudioZoneLoad = false)
        {
            // A second field of "c" skips processing of the whole option line.
            if (sets[1].Equals("c")) //complete minus screens
                return;
            base.ProcesOptionLineFromNbt(table,sets,version,fixAudioZoneLoad);
            
        }

        protected override void ProcessStandardOptions(string[] sets, bool fixAudioZoneLoad = false)
        {
            base.ProcessStandardOptions(sets, fixAudioZoneLoad);
            try
            {
                // Fields 6 and 7 hold the timeout and the saver type, and fields 8 onward hold
                // saver options numbered from 1. For example, 11 fields set options 1–3 from
                // fields 8–10. Any exception, such as a missing field or a null saver for kinds
                // other than ATS400, stops parsing and leaves later values unset.
                SetDisplayTimeOut(int.Parse(sets[6]));
                GetScreenSaver().ScreenSaverType = int.Parse(sets[7]);
                for (int j = 0; j < sets.Length; j++)
                { 
                    if (sets.Length > j + 8)
                    {
                        this.GetScreenSaver().SetOption(j + 1, byte.Parse(sets[j + 8]));
                    }
                }



            }
            catch (Exception ex)
            {
            }
        }

        protected override string GetOptionLine()
        {
            // Needs Kind ATS400, because GetScreenSaver returns null for any other kind.
            IEnumerable<byte> temp =GetScreenSaver().GetOptions();
            string tempA = "";
            foreach (var option in temp)
            {
                tempA += ";" + option.ToString();
            }
            return base.GetOptionLine()
            +";"+ GetDisplayTimeOut()
            +";"+ GetScreenSaver().ScreenSaverType
            + tempA;
        }

        internal override void WriteDisplayInfo(NbtStreamWriter stwr, DoipTable table)
		{
		    // Display information is written as the screen table's option string, creating an
		    // empty table first if none exists.
		    stwr.WriteLine(GetScreenTable().GetOptionString());
		}

		public override Image GetImage(ResourceManager RsmPic)
		{
			Image image = (Image) RsmPic.GetObject("TDS12064");
			return image;
		}

		protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
		{

			// Always prints exactly eight button rows, whatever mButtons.Count is.
			for(int i = 0;i < 8;i++)
			{
				PrintButton(element, i,true, true, true, true, false, false, tabel,page);
			}
		}

		private List<byte> GetScreenTableBytes(DoipTable tabel)
		{
            try { 
            ScreenFileCreator screenFileCreator = new ScreenFileCreator(tabel);
			List<byte> list = screenFileCreator.WriteScreenTableToBinaray((TftTable) this.mScreenTable, this);
			// The hash is computed over the bytes just produced, so it matches the returned list.
			this.mScreenTable.SetScreenFileHash(TTHash.CalcFletcher(list));
			return list;
            }
            catch (ScreenFileCreateException ex)
            {
                throw new Exception("Failed to create Screen binary", ex);
            }
		}

		public IScreenTable GetScreenTable()
		{
			// Creates an empty TftTable on first use; unlike the overload below, it runs no
			// ScreenBuilder check.
			if (this.mScreenTable == null)
			{
				this.mScreenTable = new TftTable();
			}
			return this.mScreenTable;
		}
		public IScreenTable GetScreenTable(IDoipTableManager tabel)
		{
			this.CheckScreenTable(tabel);
			return this.mScreenTable;
		}

		private void CheckScreenTable(IDoipTableManager manager)
		{
			if (this.Kind != Interfaces.ATS400)
			{
				return;
			}
			if (this.mScreenTable == null)
			{
				this.mScreenTable = new TftTable();
			}
			// ScreenBuilder returns the table to keep, which replaces the field.
			this.mScreenTable = new ScreenBuilder().CheckScreenTable(this.mScreenTable, this, manager.DoipTable);
		}

		internal bool WriteScreenTableXML(string folder)
		{
			if (this.Kind != Interfaces.ATS400)
			{
				return false;
			}
			try
			{
				// The file name is folder + "\screen" + the bus address hash + ".xml". A
				// ScreenFileCreateException gives false; other exceptions propagate, and the
				// writer is closed in either case.
				XmlTextWriter xmlTextWriter = new XmlTextWriter(string.Concat(new object[]
				{
					folder,
					"\\screen",
					this.BusAddress.GetHashCode(),
					".xml"
				}), null);
				try
				{
					this.mScreenTable.WriteToXml(xmlTextWriter);
				}
				finally
				{
					xmlTextWriter.Close();
				}
			}
			catch (ScreenFileCreateException)
			{
				return false;
			}
			return true;
		}

		
		protected override void ReadInterfaceData(XmlNode node)
		{
			if (this.Kind == Interfaces.ATS400)
			{
				// Any table already held is replaced by the one read from the node.
				this.mScreenTable = new TftTable();
				this.mScreenTable.ReadFromXml(node);
			}
		}

        public TTScreenSaver GetScreenSaver()
        {
            if (this.Kind != Interfaces.ATS400)
            {
                return null;
            }
            if (this.mScreenSaver == null)
            {
                this.mScreenSaver = new TTScreenSaver();
            }
            return this.mScreenSaver;
        }

		public override object Clone()
		{
			AURUS_TFT_Interface intf = (AURUS_TFT_Interface)base.Clone();
            // For ATS400, calling GetScreenSaver also creates a saver on this instance if none
            // existed, before the copy is cloned.
            if (GetScreenSaver() != null)
			{
                intf.mScreenSaver = (TTScreenSaver)GetScreenSaver().Clone();
			}
			if (this.mScreenTable != null)
			{
				intf.mScreenTable = (IScreenTable)this.mScreenTable.Clone();
			}
			return intf;
		}

	    protected override void PrepareInterfaceForBinaryOrXML(IDoipTableManager tabel)
	    {
	            try
	            {
	                // Any failure in the screen table check is rethrown wrapped in a general
	                // exception.
	                this.CheckScreenTable(tabel);
	            }
	            catch (Exception ex)
	            {
	                throw new Exception("Failed to prepare table", ex);
	            }
	    }

	    protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)
	    {
	        return this.GetScreenTableBytes(tabel);
	    }

	    protected override IXMLWritable GetInterfaceDataXML()
	    {
	        try
	        {
	            return this.mScreenTable;
	        }
	        catch (Exception ex)
	        {
	            throw new Exception("Failed to get table", ex);
	        }
	    }

        public override int GetTDS()
        {
            return 12064;
        }
	}
}
