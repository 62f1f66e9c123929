/*
 * Lists the source devices attached to one audio output and lets the user add an uncontrolled
 * source to it. The add button appends a device entry with fixed brand and type strings to
 * mOutput.mDevices, looks that pair up in SerialLibrary, and, if CheckCanAddDevice accepts it for
 * the interface selected in lsbAudInterfaces, hands it to DoipTableManager.AddAudioSources. It
 * then calls ReCalChilds and marks the project unsaved. ReCalChilds rebuilds tlpSources from
 * scratch with one ucSrcDevice row per device whose library type is a SerialTypeSource, and drops
 * device entries whose brand or type is not in the library.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.albenor.albenor
{
	public partial class ucUncontrolled : ucAudioOutput
	{
		public ucUncontrolled()
		{
		}

		/// <summary>
		/// Only this constructor wires the add button; the parameterless one leaves it without a
		/// handler.
		/// </summary>
		public ucUncontrolled(IPOutput r, FrmALBENOR parent) : base(r, parent)
		{
			btnAddDevice.Click += btnAddDevice_Click;
		}

		private void btnAddDevice_Click(object sender, EventArgs e)
		{
			TTSerialDevice ttSerialDevice = new TTSerialDevice();
			ttSerialDevice.mBrand = "CYLADEX";
			ttSerialDevice.mType = "Uncontrolled source";
			mOutput.mDevices.Add(ttSerialDevice);
			InputInterface inputInterface = formAV_Soft.DoipTableManager.DoipTable.InputInterfaces[((CmbObject)formAV_Soft.lsbAudInterfaces.SelectedItem).Index];
			// The last entry is the device appended just above.
			TTSerialDevice ttSerialDevice2 = mOutput.mDevices[mOutput.mDevices.Count - 1];
			SerialBrand serialBrand = SerialLibrary.mSerialBrands[ttSerialDevice2.mBrand];
			// The library entry for this brand and type must be a SerialTypeAV, since the cast
			// throws otherwise.
			SerialTypeAV serialTypeAV = (SerialTypeAV)serialBrand.mTypes[ttSerialDevice2.mType];
			if (CheckCanAddDevice(inputInterface, serialTypeAV))
			{
				formAV_Soft.DoipTableManager.AddAudioSources(inputInterface as AlbeNorInterface, serialBrand, serialTypeAV, mOutput, "IP");
				ReCalChilds();
				formAV_Soft.SetSaved(false);
			}
		}

		public override void ReCalChilds()
		{
			// Disposing a control also removes it from its parent's Controls, so the count drops
			// by one each pass and the loop ends once every row is gone.
			while (tlpSources.Controls.Count > 0)
			{
				tlpSources.Controls[0].Dispose();
			}
			tlpSources.Controls.Clear();
			tlpSources.RowCount = 0;
			tlpSources.RowStyles.Clear();
			for (int i = 0; i < mOutput.mDevices.Count; i++)
			{
				// Entries with an empty brand or type are kept in the list but get no row.
				if (mOutput.mDevices[i].mBrand.Equals("") || mOutput.mDevices[i].mType.Equals(""))
				{
					continue;
				}
				try
				{
					// Only source types get a row; other types stay in mDevices without one.
					if (SerialLibrary.mSerialBrands[mOutput.mDevices[i].mBrand].mTypes[mOutput.mDevices[i].mType] is SerialTypeSource)
					{
						ucSrcDevice umDevice = new ucSrcDevice(mOutput, formAV_Soft, i);
						tlpSources.RowStyles.Add(new RowStyle(SizeType.AutoSize, 1f));
						tlpSources.RowCount++;
						tlpSources.Controls.Add(umDevice);
						umDevice.Dock = DockStyle.Fill;
					}
				}
				catch (KeyNotFoundException)
				{
					// An unknown brand or type throws here; the entry is removed and i is stepped
					// back so the next device, now shifted into slot i, is not skipped. With
					// devices A, X, B and X unknown, i goes 1 → 0 → 1 and B is read.
					mOutput.mDevices.RemoveAt(i);
					i--;
				}
			}
			formAV_Soft.UpdateSources();
			Refresh();
		}
	}
}
