/*
 * Defines plain holders that carry serialized configuration for each device family between the
 * serializers and the NBT zip reading and writing code. Most families come as a pair: an item
 * class with name, address, metadata, text and/or bytes, and a list wrapper that gathers the
 * items. Several items have a full constructor used when writing and a short name-and-text
 * constructor used when reading back, which leaves address, metadata and bytes at null or zero.
 * SerializedOledResult is the only type with logic. It turns icons that lack the mCyladex flag
 * into PNG file entries and caches that map until the icon list is replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using OpusTable;

namespace be.cyladex.NbtSerializers
{
    /// <summary>
    /// A Pentus serialization result containing Pentus bytes
    /// </summary>
    public sealed class SerializedPentusConfigResult
    {
        public BusAdres BusAddres { get; private set; }

        public string Name { get; private set; }
        public byte[] ConfigAsBytes { get; set; }

        public int TotalCheckSum { get; private set; }
        
        public string ConfigAsString { get; set; }

        public string Metadata { get; private set; }

        /// <summary>
        /// Rebuilds the bus address from its hash code through BusAdres(int). Metadata and
        /// TotalCheckSum stay null and 0 for good because their setters are private, while
        /// ConfigAsBytes stays null until it is assigned through its public setter.
        /// </summary>
        public SerializedPentusConfigResult(int addressHashcode,string serializedTableAsXml, string name)
        {
            BusAddres = new BusAdres(addressHashcode);
            Name = name;
            ConfigAsString = serializedTableAsXml;
        }
        
        public SerializedPentusConfigResult(BusAdres busAddress, string name, string metadata,byte[] configAsBytes,int totalCheckSum, string configAsString)
        {
            BusAddres = busAddress;
            Name = name;
            ConfigAsBytes = configAsBytes;
            Metadata = metadata;
            ConfigAsString = configAsString;
            TotalCheckSum = totalCheckSum;
        }

        //Constructor used when reading XML config from NBT 
        public SerializedPentusConfigResult(string name, string configAsString)
        {
            // Read-back constructor: BusAddres and Metadata stay null and TotalCheckSum stays 0,
            // so objects built this way carry no address.
            Name = name;
            ConfigAsString = configAsString;
        }
    }
    
    /// <summary>
    /// A Opus serialization result containing Opus bytes
    /// </summary>
    public sealed class SerializedOpusConfigResult
    {
        public BusAdres BusAddres { get; private set; }
        public string Name { get; private set; }
        public byte[] ConfigAsBytes { get; set; }
        public string ConfigAsString { get; set; }
        public string Metadata { get; private set; }
        
        /// <summary>
        /// No config content is taken here. ConfigAsBytes and ConfigAsString start null and are
        /// meant to be filled afterwards through their public setters.
        /// </summary>
        public SerializedOpusConfigResult(BusAdres busAddress, string name, string metadata)
        {
            BusAddres = busAddress;
            Name = name;
            Metadata = metadata;
        }

        //Constructor used when reading XML config from NBT 
        public SerializedOpusConfigResult(string name, string configAsString)
        {
            // Read-back constructor: BusAddres and Metadata stay null.
            Name = name;
            ConfigAsString = configAsString;
        }
    }
    
    /// <summary>
    /// A Hvac serialization result containing Coolmaster config as string
    /// </summary>
    public sealed class SerializedConfigResult
    {
        public string Config { get; private set; }

        public SerializedConfigResult(string config)
        {
            Config = config;
        }
    }
    
    /// <summary>
    /// Holds a dictionary of private keys and a dictionary of public keys
    /// </summary>
    public sealed class SerializedCentralUnitKeysResult
    {
        /// <summary>
        /// Both maps are stored by reference as passed, so later changes made by the caller show
        /// through.
        /// </summary>
        public IDictionary<string,byte[]> PrivateKeys { get; private set; }
        public IDictionary<string,byte[]> PublicKeys { get; private set; }

        public SerializedCentralUnitKeysResult(IDictionary<string,byte[]> privateKeys, IDictionary<string,byte[]> publicKeys)
        {
            PrivateKeys = privateKeys;
            PublicKeys = publicKeys;
        }
    }
    
    /// <summary>
    /// A dali serialization result containing dali tables as string
    /// </summary>
    public sealed class SerializedDaliResult
    {
        public IList<SerializedDaliTableResult> DaliTableResult { get; private set; }

        public SerializedDaliResult(IList<SerializedDaliTableResult> daliTableResult)
        {
            DaliTableResult = daliTableResult;
        }
    }
    
    /// <summary>
    /// A dali serialization result containing dali tables as string
    /// </summary>
    public sealed class SerializedDaliTableResult
    {
        public OutputInterface OutputInterface { get; private set; }
        
        public int HashedBussAddress { get; set; }
        public IList<byte> SerializedTable { get; private set; }

        public string SerializedTableAsXml { get; set; }

        /// <summary>
        /// Leaves every property at null or 0. Only HashedBussAddress and SerializedTableAsXml can
        /// be filled in afterwards, because the other setters are private.
        /// </summary>
        public SerializedDaliTableResult()
        {
            
        }
        public SerializedDaliTableResult(OutputInterface outputInterface, IList<byte> serializedTable, string serializedTableAsXml)
        {
            OutputInterface = outputInterface;
            // The address hash is derived once, at construction, from outputInterface.BusAddress,
            // so both must be non-null. The public setter can still overwrite the value later.
            HashedBussAddress = outputInterface.BusAddress.GetHashCode();
            SerializedTable = serializedTable;
            SerializedTableAsXml = serializedTableAsXml;
        }
    }

    public sealed class SerializedIrCookieBinaryResult
    {
        public string Name { get; }
        public InputInterface InputInterface { get; private set; }

        public int HashedBussAddress { get; set; }
        public IList<byte> SerializedTable { get; private set; }
        
        public int CheckSum { get; private set; }

        /// <summary>
        /// Leaves every member at its default; only HashedBussAddress can be assigned afterwards.
        /// </summary>
        public SerializedIrCookieBinaryResult()
        {
           
        }

        public SerializedIrCookieBinaryResult(InputInterface inputInterface,IList<byte> serializedTable, int checksum)
        {
            InputInterface = inputInterface;
            // Uses the same derivation as the DALI table result: the hash comes from
            // inputInterface.BusAddress, so the interface and its address must be non-null.
            HashedBussAddress = inputInterface.BusAddress.GetHashCode();
            SerializedTable = serializedTable;
            CheckSum = checksum;
        }
    }
    
    /// <summary>
    /// A Pentus serialization result containing binary pentus tables
    /// </summary>
    public sealed class SerializedPentusResult
    {
        public IList<SerializedPentusConfigResult> PentusConfigurationResult { get; private set; }

        public SerializedPentusResult(IList<SerializedPentusConfigResult> pentusConfigurationResult)
        {
            PentusConfigurationResult = pentusConfigurationResult;
        }
    }
    
    /// <summary>
    /// A Opus serialization result containing binary opus tables
    /// </summary>
    public sealed class SerializedOpusResult
    {
        public IList<SerializedOpusConfigResult> OpusConfigurationResult { get; private set; }

        public SerializedOpusResult(IList<SerializedOpusConfigResult> opusConfigurationResult)
        {
            OpusConfigurationResult = opusConfigurationResult;
        }
    }
    
    /// <summary>
    /// A Hvac serialization result containing a config as string
    /// </summary>
    public sealed class SerializedHvacResult
    {
        public IList<SerializedConfigResult> HvacConfigurationResult { get; private set; }

        public SerializedHvacResult(IList<SerializedConfigResult> hvacConfigurationResult)
        {
            HvacConfigurationResult = hvacConfigurationResult;
        }
    }

    /// <summary>
    /// A Gui serialization result containing Gui bytes
    /// </summary>
    public sealed class SerializedGuiConfigResult
    {
        public IAddressable Addres { get; private set; }
        public string Name { get; private set; }
        public string ConfigAsString { get; set; }

        public IDictionary<string, byte[]> Icons { get; set; }
        public byte[] ConfigAsBytes { get; set; }
        public string Metadata { get; private set; }
        /// <summary>
        /// Full constructor: the icons map is kept by reference and ConfigAsBytes stays null.
        /// </summary>
        public SerializedGuiConfigResult(IAddressable address, string name, string configAsString,string metadata, IDictionary<string, byte[]> icons)
        {
            Addres = address ;
            Name = name;
            Metadata = metadata;
            ConfigAsString = configAsString;
            Icons = icons;
        }

        /// <summary>
        /// Used to zip GUI string to NBT
        /// there is no address here, because the xml config file of the gui itself contains the central unit and tds nb
        /// </summary>
        /// <param name="name"></param>
        /// <param name="configAsString"></param>
        public SerializedGuiConfigResult(string name, string configAsString)
        {
            Name = name;
            ConfigAsString = configAsString;
        }

        /// <summary>
        /// Used to zip GUI json to NBT
        /// </summary>
        /// <param name="name"></param>
        /// <param name="configAsBytes"></param>
        public SerializedGuiConfigResult(string name, byte[] configAsBytes)
        {
            // Each of the two short constructors sets only one payload, so consumers can tell the
            // text form from the byte form by checking which of ConfigAsString and ConfigAsBytes
            // is non-null. Addres and Metadata stay null in both.
            Name = name;
            ConfigAsBytes = configAsBytes;
        }
        
    }
    
    /// <summary>
    /// A Gui serialization result containing GUI bytes
    /// </summary>
    public sealed class SerializedGuiResult
    {
        public IList<SerializedGuiConfigResult> GuiConfigurationResult { get; private set; }

        public SerializedGuiResult(IList<SerializedGuiConfigResult> guiConfigurationResult)
        {
            GuiConfigurationResult = guiConfigurationResult;
        }
    }
    
    /// <summary>
    /// A Oled serialization result containing OLED bytes
    /// </summary>
    public sealed class SerializedOledResult
    {
        /// <summary>
        /// Backing field for OLEDIcons, kept separate so that the setter can drop the cached file
        /// map.
        /// </summary>
        private IList<be.cyladex.oledtable.oledtable.OLEDIcon> oledIcons;
        /// <summary>
        /// Cache for GetCustomIconLibraryFiles; null means the map has not been built yet.
        /// </summary>
        private IDictionary<string, byte[]> customIconLibraryFiles;

        public string IconsConfigurationAsString { get; private set; }
        public byte[] TextAsImage { get; private set; }
        public IList<byte[]> IconsAsBmpBytes { get; private set; }

        public IList<be.cyladex.oledtable.oledtable.OLEDIcon> OLEDIcons
        {
            get => oledIcons;
            set
            {
                oledIcons = value;
                // Only assigning a new list resets the cache. Adding to or editing the existing
                // list object keeps the previously built map.
                customIconLibraryFiles = null;
            }
        }
        /// <summary>
        /// Not linked to OLEDIcons or to the cache; it is a separate map that callers set
        /// themselves.
        /// </summary>
        public IDictionary<string, byte[]> OLEDIconsSerialized { get; set; }
        public IList<SerializedOledTableResult> OledTablesResult { get; private set; }

        public SerializedOledResult(string iconsConfigurationAsString, byte[] textAsImage, IList<byte[]> iconsAsBmpBytes,IList<SerializedOledTableResult> oledTablesResult)
        {
            IconsConfigurationAsString = iconsConfigurationAsString;
            TextAsImage = textAsImage;
            IconsAsBmpBytes = iconsAsBmpBytes;
            OledTablesResult = oledTablesResult;
        }

        /// <summary>
        /// Minimal constructor used when reading from an NBT OLED file/zip
        /// </summary>
        /// <param name="oledTablesResult"></param>
        public SerializedOledResult( IList<SerializedOledTableResult> oledTablesResult)
        {
            // Every other member stays null, including OLEDIcons, so GetCustomIconLibraryFiles
            // returns an empty map until icons are assigned.
            OledTablesResult = oledTablesResult;
        }

        /// <summary>
        /// Non cyladex icons in NBT are instead stored as filename-on.png
        /// Not to be confused with custom icons in the doip classes that is completely unrelated
        /// </summary>
        /// <returns></returns>
        public IDictionary<string,byte[]> GetCustomIconLibraryFiles()
        {
            // Later calls return the same dictionary instance, so every caller shares it and can
            // change it.
            if (customIconLibraryFiles != null) return customIconLibraryFiles;

            var files = new Dictionary<string, byte[]>();
            
            // A null icon list yields a new empty map that is not cached, so a call made after
            // icons are assigned still builds the files.
            if (OLEDIcons == null) return files;
            
            foreach (var icon in OLEDIcons)
            {
                // Only non cyladex icons are written as files.
                if (icon.mCyladex) continue;

                // Example: an icon named lamp with both images gives the entries lamp-on.png and
                // lamp-off.png. A later icon with the same mName overwrites those entries, because
                // the indexer replaces existing keys. mOnImage is always encoded, so it must be
                // present, while mOffImage is optional.
                files[icon.mName + "-on.png"] = ToPngBytes(icon.mOnImage);
                if (icon.mOffImage != null)
                {
                    files[icon.mName + "-off.png"] = ToPngBytes(icon.mOffImage);
                }
            }

            customIconLibraryFiles = files;
            return files;
        }

        private static byte[] ToPngBytes(System.Drawing.Image image)
        {
            using (var stream = new MemoryStream())
            {
                // Always encodes as PNG, whatever the source image format was. The bytes are
                // copied out with ToArray before the stream is disposed.
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// An Oled serialization result containing oled bytes
    /// </summary>
    public sealed class SerializedOledTableResult
    {
        /// <summary>
        /// Holds the AggregateException passed to the full constructor; the short constructor
        /// leaves it null.
        /// </summary>
        public AggregateException Exception { get; private set; }
        
        public string FileName { get; set; }
        public int AddressHashCode { get; private set; }
        public Dictionary<int, byte[]> Pages { get; private set; }
        public int PageCount { get; private set; }
        public int[] PageCheckSums { get; private set; }
        public int[] ImagesIndex { get; private set; }
        /// <summary>
        /// Neither constructor sets this or TotalCheckSum, so both stay 0 until assigned.
        /// </summary>
        public int StringsAsImageCheckSum { get; set; } 
        public int TotalCheckSum { get; set; }
        public List<byte[]> ExtraStrings { get; private set; }
        public int[] ExtraStringsCheckSum { get; private set; }
        public string OledTableAsNbtString { get; private set; }
        
        
        public SerializedOledTableResult(int addressHashCode, Dictionary<int, byte[]> pages, int pageCount, int[] pageCheckSums, List<byte[]> extraStrings, int[] extraStringsCheckSum, int[] imagesIndex, string oledTableAsNbtString, AggregateException exceptions)
        {
            AddressHashCode = addressHashCode;
            Pages = pages;
            PageCount = pageCount;
            PageCheckSums = pageCheckSums;
            ExtraStrings = extraStrings;
            ExtraStringsCheckSum = extraStringsCheckSum;
            OledTableAsNbtString = oledTableAsNbtString;
            Exception = exceptions;
            ImagesIndex = imagesIndex;
        }

        /// <summary>
        /// Read-back constructor: only the address hash and the table text are set. Pages,
        /// checksums, image indexes and extra strings stay null, and PageCount stays 0.
        /// </summary>
        public SerializedOledTableResult(int addressHashCode, string oledTableAsNbtString)
        {
            AddressHashCode = addressHashCode;
            OledTableAsNbtString = oledTableAsNbtString;
        }
    }
    
    public sealed class SerializedPermissionTableConfigResult
    {
        public IAddressable Addres { get; private set; }

        public string Name { get; private set; }
        
        public string ConfigAsString { get; set; }

        public string Metadata { get; private set; }
        public SerializedPermissionTableConfigResult(IAddressable address, string name, string configAsString,string metadata)
        {
            Addres = address;
            Name = name;
            Metadata = metadata;
            ConfigAsString = configAsString;
        }

        //Constructor used when reading XML config from NBT 
        public SerializedPermissionTableConfigResult(string name, string configAsString)
        {
            // Read-back constructor: Addres and Metadata stay null.
            Name = name;
            ConfigAsString = configAsString;
        }
    }
}
