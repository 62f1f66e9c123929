/*
 * Holds the energy-balance settings of one screen device. These are a currency symbol and its
 * position, production and consumption prices, maximum production and consumption, and two address
 * lists marking sensors as producers or consumers. An editor pulls a BindingList of
 * EnergySensorDescription rows from GetProducerConsumerList, lets the user flag each row, and
 * hands the list back to SetProducerConsumerList, which rebuilds both address lists. The property
 * setters raise PropertyChanged only when a value really changes. WriteToNbt emits a header
 * record, one option record and one line per producer and consumer address, and ProcesLineFromNbt
 * reads such lines back one at a time into the same fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using System.Runtime.CompilerServices;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.energy
{
    public class EnergyManagement : TTScreenDevice, INotifyPropertyChanged, INbtWritable
    {

        /// <summary>
        /// Property-name constants whose values match the strings the setters pass to
        /// NotifyPropertyChanged, so listeners can compare a changed name against them.
        /// </summary>
        public const string CURRENCY_PROPERTY = "Currency";

        public const string PRODUCTION_PRICE_PROPERTY = "ProductionPrice";

        public const string CONSUMPTION_PRICE_PROPERTY = "ConsumptionPrice";

        public const string VALUE_FIRST_PROPERTY = "ValueFirst";

        public const string CURRENCY_FIRST_PROPERTY = "CurrencyFirst";

        public const string MAX_PRODUCTION_PROPERTY = "MaxProduction";

        public const string MAX_CONSUMPTION_PROPERTY = "MaxConsumption";

        /// <summary>
        /// Addresses of sensors marked as producers. They are filled by SetProducerConsumerList or
        /// while reading NBT lines, and GetProducerConsumerList prunes any that no longer appear in
        /// the sensor table.
        /// </summary>
        private List<TTAdres> mProducers = new List<TTAdres>();

        /// <summary>
        /// Consumer counterpart of mProducers, kept up to date by the same methods.
        /// </summary>
        private List<TTAdres> mConsumers = new List<TTAdres>();

        private short mMaxProduction = 10;

        private short mMaxConsumption = 10;

        /// <summary>
        /// Single flag behind both ValueFirst and CurrencyFirst: true places the currency symbol
        /// before the amount, and ValueFirst is simply its negation.
        /// </summary>
        private bool mCurrencyBeforeValue;

        private string mCurrency = "€";

        private double mProductionPrice;

        private double mConsumptionPrice;
        /// <summary>
        /// Every instance is created with the same fixed name and address passed to the base
        /// device.
        /// </summary>
        public EnergyManagement()
            : base("Energy Balance", new TTAdres(0, 21, 1), 0, 0)
        {
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public short MaxProduction
        {
            get
            {
                return this.mMaxProduction;
            }
            set
            {
                if (this.mMaxProduction != value)
                {
                    this.mMaxProduction = value;
                    this.NotifyPropertyChanged("MaxProduction");
                }
            }
        }

        public short MaxConsumption
        {
            get
            {
                return this.mMaxConsumption;
            }
            set
            {
                if (this.mMaxConsumption != value)
                {
                    this.mMaxConsumption = value;
                    this.NotifyPropertyChanged("MaxConsumption");
                }
            }
        }
        public bool ValueFirst
        {
            get
            {
                return !this.mCurrencyBeforeValue;
            }
            set
            {
                // ValueFirst equals !mCurrencyBeforeValue, so it changes only when the new value
                // equals the stored flag. For example, with the flag false (ValueFirst true) and
                // value false, the flag becomes true. Both names are raised because the two
                // properties always flip together.
                if (this.mCurrencyBeforeValue == value)
                {
                    this.mCurrencyBeforeValue = !value;
                    this.NotifyPropertyChanged("ValueFirst");
                    this.NotifyPropertyChanged("CurrencyFirst");
                }
            }
        }
        public bool CurrencyFirst
        {
            get
            {
                return this.mCurrencyBeforeValue;
            }
            set
            {
                if (this.mCurrencyBeforeValue != value)
                {
                    this.mCurrencyBeforeValue = value;
                    // Raises both names, since ValueFirst reads this same flag inverted.
                    this.NotifyPropertyChanged("ValueFirst");
                    this.NotifyPropertyChanged("CurrencyFirst");
                }
            }
        }

        public double ProductionPrice
        {
            get
            {
                return this.mProductionPrice;
            }
            set
            {
                if (this.mProductionPrice != value)
                {
                    this.mProductionPrice = value;
                    this.NotifyPropertyChanged("ProductionPrice");
                }
            }
        }

        public double ConsumptionPrice
        {
            get
            {
                return this.mConsumptionPrice;
            }
            set
            {
                if (this.mConsumptionPrice != value)
                {
                    this.mConsumptionPrice = value;
                    this.NotifyPropertyChanged("ConsumptionPrice");
                }
            }
        }

        public string Currency
        {
            get
            {
                return this.mCurrency;
            }
            set
            {
                // Compares by string content, so assigning the same text again raises no event.
                if (!this.mCurrency.Equals(value))
                {
                    this.mCurrency = value;
                    this.NotifyPropertyChanged("Currency");
                }
            }
        }
        /// <summary>
        /// Builds one row per sensor of type 9, in the order of allSensors.Values, after first
        /// removing stale addresses from both lists. That pruning changes the stored lists even if
        /// the caller discards the returned list.
        /// </summary>
        public BindingList<EnergySensorDescription> GetProducerConsumerList(TTDeviceList<int, be.cyladex.nbtfile.doip.TTSensor> allSensors)
        {
            BindingList<EnergySensorDescription> bindingList = new BindingList<EnergySensorDescription>();
            this.RemoveInvalidSensors(allSensors, this.mProducers);
            this.RemoveInvalidSensors(allSensors, this.mConsumers);
            foreach (be.cyladex.nbtfile.doip.TTSensor ttsensor in allSensors.Values)
            {
                if (ttsensor.GetSensType() == 9)
                {
                    // Producer is tested first, so an address present in both lists appears only
                    // as a producer row. A sensor in neither list still gets an unflagged row so
                    // it can be assigned.
                    if (this.mProducers.Contains(ttsensor.Address))
                    {
                        bindingList.Add(new EnergySensorDescription(ttsensor, true, false));
                    }
                    else if (this.mConsumers.Contains(ttsensor.Address))
                    {
                        bindingList.Add(new EnergySensorDescription(ttsensor, false, true));
                    }
                    else
                    {
                        bindingList.Add(new EnergySensorDescription(ttsensor, false, false));
                    }
                }
            }
            return bindingList;
        }
        /// <summary>
        /// Replaces both lists from the rows: a row flagged as consumer goes to mConsumers, a
        /// producer row to mProducers, and rows with neither flag are dropped.
        /// EnergySensorDescription keeps the two flags exclusive, so each row lands in at most one
        /// list.
        /// </summary>
        public void SetProducerConsumerList(BindingList<EnergySensorDescription> sensors)
        {
            this.mProducers.Clear();
            this.mConsumers.Clear();
            foreach (EnergySensorDescription energySensorDescription in sensors)
            {
                if (energySensorDescription.IsConsumer)
                {
                    this.mConsumers.Add(energySensorDescription.SensAdres);
                }
                else if (energySensorDescription.IsProducer)
                {
                    this.mProducers.Add(energySensorDescription.SensAdres);
                }
            }
        }
        /// <summary>
        /// Deletes every address whose GetHashCode value is not a key of allSensors, which is keyed
        /// by int.
        /// </summary>
        private void RemoveInvalidSensors(TTSortedList<int, be.cyladex.nbtfile.doip.TTSensor> allSensors, List<TTAdres> addresses)
        {
            for (int i = 0; i < addresses.Count; i++)
            {
                if (!allSensors.ContainsKey(addresses[i].GetHashCode()))
                {
                    addresses.RemoveAt(i);
                    // Steps back so the element that shifted into slot i is checked next. For
                    // example, with [A, B] and A missing, A is removed, i goes to -1 and then back
                    // to 0, and B is tested.
                    i--;
                }
            }
        }
        /// <summary>
        /// Each TTAdres is cloned, so the copy's lists hold separate address objects. The scalar
        /// settings are copied afterwards, some through setters, which raise PropertyChanged only
        /// on the new instance.
        /// </summary>
        public override object Clone()
        {
            EnergyManagement energyManagement = new EnergyManagement();
            foreach (TTAdres ttadres in this.mProducers)
            {
                energyManagement.mProducers.Add((TTAdres)ttadres.Clone());
            }
            foreach (TTAdres ttadres2 in this.mConsumers)
            {
                energyManagement.mConsumers.Add((TTAdres)ttadres2.Clone());
            }
            energyManagement.Currency = this.Currency;
            energyManagement.mCurrencyBeforeValue = this.mCurrencyBeforeValue;
            energyManagement.ConsumptionPrice = this.ConsumptionPrice;
            energyManagement.ProductionPrice = this.ProductionPrice;
            energyManagement.MaxConsumption = this.MaxConsumption;
            energyManagement.mMaxProduction = this.MaxProduction;
            return energyManagement;
        }
        public bool HasProducers()
        {
            return this.mProducers.Count > 0;
        }
        public bool HasConsumers()
        {
            return this.mConsumers.Count > 0;
        }
        private void NotifyPropertyChanged(string propertyname)
        {
            // Copying the delegate to a local keeps a handler that is removed between the null
            // check and the call from causing a NullReferenceException.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
            {
                return;
            }
            propertyChanged(this, new PropertyChangedEventArgs(propertyname));
        }

        public void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            stwr.WriteData(new object[]
            {
                "F",
                this.Address.mFnc,
                this.Address.mNr,
                "Energy Management",
                this.Address.CentralUnit
            });
            // Prices are formatted with the invariant culture so the decimal separator is a point
            // whatever the machine's locale; for example, 0.25 stays "0.25". The 'o' branch of
            // ProcesOptionLineFromNbt parses them back the same way.
            string str = this.mProductionPrice.ToString(CultureInfo.InvariantCulture);
            string str2 = this.mConsumptionPrice.ToString(CultureInfo.InvariantCulture);
            // Option record: two 'o' markers, then currency, the symbol-before-value flag,
            // production price, consumption price, max production and max consumption. This is the
            // order ProcesOptionLineFromNbt reads at indices 2 through 7.
            stwr.WriteData(new object[]
            {
                "o",
                "o",
                this.Currency,
                this.mCurrencyBeforeValue,
                str,
                str2,
                this.MaxProduction,
                this.MaxConsumption
            });
            foreach (TTAdres ttadres in this.mProducers)
            {
                // One line per address, prefixed 'o;p;' for producers and 'o;c;' for consumers.
                // When such a line is read back, ProcesOptionLineFromNbt builds the TTAdres from
                // field index 2 onward.
                stwr.WriteLine("o;p;" + ttadres.GetNbtString());
            }
            foreach (TTAdres ttadres2 in this.mConsumers)
            {
                stwr.WriteLine("o;c;" + ttadres2.GetNbtString());
            }
        }
        public void InitFromNbt(string line, int version)
        {
        }
        /// <summary>
        /// Splits the line on ';' and dispatches on its first field: 'o' lines go to
        /// ProcesOptionLineFromNbt, '-' lines carry a producer or consumer address, and any other
        /// first field is ignored. Always returns null.
        /// </summary>
        public object ProcesLineFromNbt(DoipTable table, string line, int version, bool fixAudioZoneLoad = false)
        {
            string[] array = line.Split(new char[] { ';' });
            if (array[0] != null)
            {
                if (array[0] != "-")
                {
                    if (array[0] == "o")
                    {
                        this.ProcesOptionLineFromNbt(array, version);
                    }
                }
                else if (array[1].Equals("p"))
                {
                    // In a '-' line the address is built from fields 4, 2 and 3, in that order. A
                    // non-numeric or out-of-range field makes byte.Parse or short.Parse throw.
                    this.mProducers.Add(new TTAdres(byte.Parse(array[4]), byte.Parse(array[2]), short.Parse(array[3])));
                }
                else if (array[1].Equals("c"))
                {
                    this.mConsumers.Add(new TTAdres(byte.Parse(array[4]), byte.Parse(array[2]), short.Parse(array[3])));
                }
            }
            return null;
        }
        /// <summary>
        /// pars[1] selects the record type: 'p' or 'c' adds an address, while 'o' loads the
        /// settings with invariant-culture prices.
        /// </summary>
        private void ProcesOptionLineFromNbt(string[] pars, int version)
        {
            string text = pars[1];
            if (text != null)
            {
                if (text == "p")
                {
                    this.mProducers.Add(new TTAdres(pars, 2));
                    return;
                }
                if (text == "c")
                {
                    this.mConsumers.Add(new TTAdres(pars, 2));
                    return;
                }
                if (text == "o")
                {
                    // Only Currency goes through its setter, so listeners hear about the currency
                    // but not about the other values loaded here.
                    this.Currency = pars[2];
                    this.mCurrencyBeforeValue = bool.Parse(pars[3]);
                    this.mProductionPrice = double.Parse(pars[4], CultureInfo.InvariantCulture);
                    this.mConsumptionPrice = double.Parse(pars[5], CultureInfo.InvariantCulture);
                    this.mMaxProduction = short.Parse(pars[6]);
                    this.mMaxConsumption = short.Parse(pars[7]);
                    return;
                }
            }
            // Any other second field is read as settings that start one index earlier, with the
            // currency at index 1, and the prices are parsed with the current culture rather than
            // the invariant one.
            this.Currency = pars[1];
            this.mCurrencyBeforeValue = bool.Parse(pars[2]);
            this.mProductionPrice = double.Parse(pars[3]);
            this.mConsumptionPrice = double.Parse(pars[4]);
            this.mMaxProduction = short.Parse(pars[5]);
            this.mMaxConsumption = short.Parse(pars[6]);
        }

        /// <summary>
        /// Always returns four zero bytes.
        /// </summary>
        internal byte[] GetRoomItemBytes()
        {
            return new List<byte>
            {
                0,
                0,
                0,
                0
            }.ToArray();
        }
    }
}
