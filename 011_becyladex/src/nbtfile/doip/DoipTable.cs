/*
 * Holds a building-control project's configuration as many keyed collections of central units,
 * input and output interfaces, and function objects. The text-only constructor creates every
 * collection empty, plus the resource managers and lookup arrays, and registers three standard
 * system services. The system-number constructor chains to it and then adds central unit 1. A
 * CollectionView joins a fixed set of the function lists so their changes reach one handler, and
 * several setters raise preview or changed notifications. GetNextOLatch collects the relay, dimmer
 * and motor numbers already taken on one central and finds the first gap big enough for a new
 * output interface of a given kind.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtbase.Mitsubishi;
using be.cyladex.nbtbase.energy;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;
using System.Collections.Concurrent;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtfile.devices;


namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTable : INotifyPropertyChanged, INotifyPreviewPropertyChanged
    {
        public const Int16 GROUP_FUNCTIONS_START_RANGE = 1001;
        #region CONSTANTS

        public const byte TECHNICAL = 3;
        public const Int16 TECHNICAL_CARDSOFT = 10001;
        private const String nanoAlias = "NANOS";
        private const String nanoG3Alias = "PALAS";
        private const String picosG3Alias = "DOMUS";
        private const String picosAlias = "PICOS";
        public const Int32 maxDomusDimmer = 13;
        public const Int32 maxDomusDimmerWithExt = 25;

        #endregion


        #region Properties

        private List<TTServiceSubScription> _requiredServiceSubScriptions;
        private ShortNames _shortNames;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;
        /// <summary>
        /// Keyed by central number. The system-number constructor always puts the first central
        /// under key 1.
        /// </summary>
        private TTSortedList<int, CentralUnit> _centrales;
        private TTGlobalVar _glbVar;
        public TTSortedList<int, CentralUnit> Centrales
        {
            get { return _centrales; }
            // The check is by reference, so assigning the same list again raises no events.
            // Preview listeners get the old and new list before the field changes, and the changed
            // event follows after the field holds the new value.
            set
            {
                if (_centrales == value) return;
                FirePreviewPropertyChanged("Centrales", _centrales, value);
                _centrales = value;
                FirePropertyChanged(this, "Centrales");
            }
        }
        
        /// <summary>
        /// The Temp lists are created empty in the constructor and kept apart from InputInterfaces
        /// and OutputInterfaces. GetNextOLatch reads only the non-temp lists.
        /// </summary>
        public TTSortedList<int, InputInterface> InputInterfaces { get; set; }
        public TTSortedList<int, InputInterface> TempInputInterfaces { get; set; }

        public TTDeviceList<int, TTTransFnc> TransparentFncs { get; set; }
        public TTDeviceList<int, TTTimedFnc> TimedFncs { get; set; }
        public TTDeviceList<int, TTMotionDetector> MotionDetectors { get; set; }
        public TTDeviceList<int, TTIfElseFnc> IfElseFncs { get; set; }
        public TTDeviceList<int, TTFanFnc> FanFncs { get; set; }
        public TTDeviceList<int, TTFan> VentFncs { get; set; }
        public TTDeviceList<int, TTSensor> Sensors { get; set; }
        public TTDeviceList<int, TTFanCoil> FanCoilFncs { get; set; }
        public TTDeviceList<int, TTChart> Charts { get; set; }
        public TTDeviceList<int, TTMotorFnc> MotorFncs { get; set; }
        public TTDeviceList<int, TTMotorGroup> MotorGroups { get; set; }
        public TTDeviceList<int, TTRgbDimmerGroup> RgbGroups { get; set; }
        public TTDeviceList<int, TTTCDimmerGroup> TunableWhiteGroups { get; set; }
        /// <summary>
        /// The constructor fills this list with three services before any caller can touch it.
        /// </summary>
        public TTDeviceList<int, TTSystemService> SystemServices { get; set; }
        public TTDeviceList<int, TTCalculation> Calculations { get; set; }
        public TTDeviceList<int, TTRGBDimmerBase> Rgbs { get; set; }

        public TTDeviceList<int, TTCDimmerBase> TunableWhites { get; set; }

        public TTDeviceList<int, TTCLCFunction> ConstantLightControls { get; set; }
        public TTDeviceList<int, TTVentilationEngine> VentilationEngines { get; set; }
        
        public TTDeviceList<int, TTLocalMood> TimedLocalMoods { get; set; }

        

        public TTDeviceList<int, TTDimGroup> DimmerGroups { get; set; }
        public TTDeviceList<int, TTGeneralMood> Generalmoods { get; set; }

        public TTDeviceList<int, TTLocalMood> Stepfuncties { get; set; }
        public TTDeviceList<int, TTCondition> Conditions { get; set; }
        public TTDeviceList<int, TTAlarm> Alarms { get; set; }
        public TTDeviceList<int, TTMessage> Messages { get; set; }
        public TTDeviceList<int, TTEmail> Emails { get; set; }

        public TTDeviceList<int, TTRegime> Regimes { get; set; }
        public TTDeviceList<int, TTRegimeGroup> RegimeGroups { get; set; }

        public TTDeviceList<int, TTSharedOutput> SharedOutputs { get; set; }

        public TTSortedList<int, OutputInterface> OutputInterfaces { get; set; }
        public TTSortedList<int, OutputInterface> TempOutputInterfaces { get; set; }
        public TTSortedList<int,TTDevice> TempFunctions { get; set; }


        public TTDeviceList<int, TTProcesFnc> Procesfncs { get; set; }
        public TTDeviceList<int, TTFlag> Flags { get; set; }
        public TTDeviceList<int, TTAstroClock> AstroClocks { get; set; }
        public TTDeviceList<int, TTRoom> Rooms { get; set; }
        public TTDeviceList<int, TTRoomGroup> RoomGroups { get; set; }
        public TTDeviceList<int, TTVideoDoorPhone> VideoDoorPhones { get; set; }
        public TTDeviceList<int, TTClockLine> ClockLines { get; set; }
        public TTDeviceList<int, TTClockTable> ClockTables { get; set; }

        

        public SortedList<int, DoipGuiTable> Guis { get; set; }
        public List<GuiLicense> GuiLicenties { get; set; }
        public List<TTLicense> Licenties { get; set; }
        public TTSortedList<int, TTAccessControl.AccessItem> GlobalAccessItems { get; set; }

        public TTDeviceList<int, TTDaylightSinusCurveFunction> DaylightCurves { get; set; }

        public TTGlobalVar GlbVar
        {
            get { return _glbVar; }
            // Unlike Centrales, this setter and the next three raise only the changed event, with
            // no preview.
            set
            {
                if (_glbVar == value) return;
                _glbVar = value;
                FirePropertyChanged(this, "GlbVar");
            }
        }
        public EnergyManagement EnergyManagement { get; set; }
        public MitsubishiSpeedTable MitsubishiSpeeds { get; set; }
        private UserTable _userTable;
        public UserTable UserTable
        {
            get { return _userTable; }
            set
            {
                if (_userTable == value) return;
                _userTable = value;
                FirePropertyChanged(this, "UserTable");
            }
        }
        private PermissionsTable _permmissionsTable;
        public PermissionsTable PermmissionsTable { 
          get { return _permmissionsTable; }
          set
          {
              if (_permmissionsTable == value) return;
              _permmissionsTable = value;
              FirePropertyChanged(this, "PermmissionsTable");
          }
        }
        /// <summary>
        /// Plain get and set, with no change check or notification.
        /// </summary>
        public ShortNames ShortNames
        {
            get { return _shortNames; }
            set { _shortNames = value; }
        }
        public NbtMetaData NbtMetaData { get; set; }

        #endregion

        public List<TTServiceSubScription> RequiredServiceSubScriptions
        {
            get { return _requiredServiceSubScriptions; }
            set
            {
                if (_requiredServiceSubScriptions == value) return;
                _requiredServiceSubScriptions = value;
                FirePropertyChanged(this, "RequiredServiceSubScriptions");
            }
        }

        /// <summary>
        /// Built from a fixed array of function lists in the constructor. Lists left out of that
        /// array, such as Sensors, Rooms, SystemServices and VentilationEngines, do not feed its
        /// CollectionChanged handler.
        /// </summary>
        private CollectionView FunctionCollectionView { get; set; }

        public DoipTable(string projecName)
        {
            _requiredServiceSubScriptions = new List<TTServiceSubScription>();
            _shortNames = new be.cyladex.nbtbase.classes.ShortNames();
            _userTable = new UserTable();
            _permmissionsTable = new PermissionsTable(); 
            // Created before the other resource managers because it is a private field that
            // nothing else in the constructor sets.
            rsmClock = new ResourceManager("be.cyladex.resources.Resources.ClockForm", typeof(ProsoftNames).Assembly);
           
            // -1 marks that no previous central has been recorded yet.
            OldCentral = -1;
            // Assigned through the property, so the change check runs. GlbVar_PropertyChanged is
            // attached only near the end of the constructor, so the name set on the next line
            // happens before that handler is attached.
            GlbVar = new TTGlobalVar();
            GlbVar.nameKl = projecName;
            NbtMetaData = new NbtMetaData();

            Alarms = new TTDeviceList<int, TTAlarm>();
            Emails = new TTDeviceList<int, TTEmail>();

            Centrales = new TTSortedList<int, CentralUnit>();
            InputInterfaces = new TTSortedList<int, InputInterface>();

            TransparentFncs = new TTDeviceList<int, TTTransFnc>();
            TimedFncs = new TTDeviceList<int, TTTimedFnc>();
            MotionDetectors = new TTDeviceList<int, TTMotionDetector>();
            IfElseFncs = new TTDeviceList<int, TTIfElseFnc>();
            FanFncs = new TTDeviceList<int, TTFanFnc>();
            VentFncs = new TTDeviceList<int, TTFan>();
            FanCoilFncs = new TTDeviceList<int, TTFanCoil>();
            Charts = new TTDeviceList<int, TTChart>();
            MotorFncs = new TTDeviceList<int, TTMotorFnc>();
            RgbGroups = new TTDeviceList<int, TTRgbDimmerGroup>();
            MotorGroups = new TTDeviceList<int, TTMotorGroup>();
            TunableWhiteGroups = new TTDeviceList<int, TTTCDimmerGroup>();
            Calculations = new TTDeviceList<int, TTCalculation>();
            // Localmoods is a public field rather than a property, but it is still built here and
            // joined to the CollectionView.
            Localmoods = new TTDeviceList<int, TTLocalMood>();
            ConstantLightControls = new TTDeviceList<int, TTCLCFunction>();
            DimmerGroups = new TTDeviceList<int, TTDimGroup>();
            Rgbs = new TTDeviceList<int, TTRGBDimmerBase>();
            TunableWhites = new TTDeviceList<int, TTCDimmerBase>();
            TimedLocalMoods = new TTDeviceList<int, TTLocalMood>();
            VideoDoorPhones = new TTDeviceList<int, TTVideoDoorPhone>();
            GlobalAccessItems = new TTSortedList<int, TTAccessControl.AccessItem>();
            
            Generalmoods = new TTDeviceList<int, TTGeneralMood>();
            SharedOutputs = new TTDeviceList<int, TTSharedOutput>();

            OutputInterfaces = new TTSortedList<int, OutputInterface>();
            
            Conditions = new TTDeviceList<int, TTCondition>();
            Messages = new TTDeviceList<int, TTMessage>();
            Sensors = new TTDeviceList<int, TTSensor>();
            Procesfncs = new TTDeviceList<int, TTProcesFnc>();
            Flags = new TTDeviceList<int, TTFlag>();
            AstroClocks = new TTDeviceList<int, TTAstroClock>();
            Stepfuncties = new TTDeviceList<int, TTLocalMood>();
            ClockTables = new TTDeviceList<int, TTClockTable>();
            Rooms = new TTDeviceList<int, TTRoom>();
            RoomGroups = new TTDeviceList<int, TTRoomGroup>();
            ClockLines = new TTDeviceList<int, TTClockLine>();
            SystemServices = new TTDeviceList<int, TTSystemService>(); 
            VentilationEngines = new TTDeviceList<int, TTVentilationEngine>(); 
            
            Guis = new SortedList<int, DoipGuiTable>();
            Licenties = new List<TTLicense>();
            GuiLicenties = new List<GuiLicense>();
            DaylightCurves = new TTDeviceList<int, TTDaylightSinusCurveFunction>();

            MitsubishiSpeeds = new MitsubishiSpeedTable();
            EnergyManagement = new EnergyManagement(); 

            Regimes = new TTDeviceList<int, TTRegime>(); 
            RegimeGroups = new TTDeviceList<int, TTRegimeGroup>();

            TempInputInterfaces = new TTSortedList<int, InputInterface>();
            TempOutputInterfaces = new TTSortedList<int, OutputInterface>();
            TempFunctions = new TTSortedList<int, TTDevice>(); 
            // Every list handed over here must already exist, so this step has to follow all the
            // list creations above. RegimeGroups appears in the array twice as it stands.
            FunctionCollectionView = new CollectionView(new INotifyCollectionChanged[]
            {Alarms, Emails, RegimeGroups, TransparentFncs, TimedFncs, MotionDetectors, IfElseFncs, FanFncs, VentFncs, FanCoilFncs, Charts, MotorFncs, RgbGroups, MotorGroups, TunableWhiteGroups, Calculations, Localmoods, ConstantLightControls, DimmerGroups, Rgbs, TunableWhites, TimedLocalMoods, VideoDoorPhones, Generalmoods, SharedOutputs, Conditions, Messages, Procesfncs, Flags, AstroClocks, Stepfuncties, DaylightCurves, Regimes,RegimeGroups});
            FunctionCollectionView.CollectionChanged += FunctionCollectionView_CollectionChanged;

            //Andere Instanties 
            Menus = new[] {"MENU", "UP","DOWN"};
            // 101 ascending entries, indexed 0 through 100, running from 0 to 255. For example,
            // index 50 holds 127 and index 100 holds 255.
            PrcTo256 = new[]
                       {
                           0, 2, 5, 7, 10, 12, 15, 17, 20, 22, 25, 28, 30, 33, 35, 38, 40,
                           43, 45, 48, 51, 53, 56, 58, 61, 63, 66, 68, 71, 73, 76, 79, 81,
                           84, 86, 89, 91, 94, 96, 99, 102, 104, 107, 109, 112, 114, 117,
                           119, 122, 124, 127, 130, 132, 135, 137, 140, 142, 145, 147, 150,
                           153, 155, 158, 160, 163, 165, 168, 170, 173, 175, 178, 181, 183,
                           186, 188, 191, 193, 196, 198, 201, 204, 206, 209, 211, 214, 216,
                           219, 221, 224, 226, 229, 232, 234, 237, 239, 242, 244, 247, 249,
                           252, 255
                       };
            TBS = new[] {1,2,4,5,8,14,20,29,59,117,234,586,1172,1759,3516,7031,10};
            RmPSTxt = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            RmTableTxt = new ResourceManager("be.cyladex.resources.Resources.NBTTable", typeof(ProsoftNames).Assembly);
            Rsm = new ResourceManager("be.cyladex.resources.Resources.ListForm", typeof(ProsoftNames).Assembly);
            RsmPro = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(ProsoftNames).Assembly);
            RsmText = new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);
            RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            RsmGui = new ResourceManager("be.cyladex.resources.Resources.GuiRes", typeof(ProsoftNames).Assembly);
            // Must run after RsmPro is created on the line above, because every icon label is read
            // from that resource manager.
            LinkIconsWithTranslations();
            // Handlers are attached only after NbtMetaData and GlbVar are fully set up, so the
            // setup steps above raise nothing through them.
            NbtMetaData.PropertyChanged += MMetaDataPriv_PropertyChanged;
            GlbVar.PropertyChanged += GlbVar_PropertyChanged;
            //Standard system services
            var noActionService = new TTNoActionService("No Action Timer", TTAdresses.ActionTimerService);
            // Each service is stored under its own hash code, so its key depends on that type's
            // GetHashCode and not on a counter.
            SystemServices[noActionService.GetHashCode()] = noActionService;

            var startUpService = new TTStartUpService("Start up service", TTAdresses.StartUpService);
            SystemServices[startUpService.GetHashCode()] = startUpService;

            var portaEmailService = new TTPortaEmailService("Log porta service", TTAdresses.PortaEmailService);
            SystemServices[portaEmailService.GetHashCode()] = portaEmailService;

           // The user and permissions tables get fixed addresses. The system-number constructor
           // sets the same values again after chaining here.
           _userTable.Address = new TTAdres(0, 53, 100);
           _permmissionsTable.Address = new TTAdres(0, 53, 101);
        }


        /// <summary>
        /// Runs the project-name constructor first, so all collections already exist when central 1
        /// is added.
        /// </summary>
        public DoipTable(Int32 System, string projecName) : this(projecName)
        {
            mSystem = System;

            // System 5, 7, 17 and 6 each pick their own alias. Any other number, including unknown
            // ones, falls back to nanoG3Alias. In every case the central is added under key 1 with
            // the given system number.
            if (System == 5)
                Centrales.Add(1, new CentralUnit(1, System, nanoAlias));
            else if (System == 7)
                Centrales.Add(1, new CentralUnit(1, System, nanoG3Alias));
            else if (System == 17)
                Centrales.Add(1, new CentralUnit(1, System, picosG3Alias));
            else if (System == 6)
                Centrales.Add(1, new CentralUnit(1, System, picosAlias));
            else
                Centrales.Add(1, new CentralUnit(1, System, nanoG3Alias));
            _userTable.Address = new TTAdres(0, 53, 100);
            _permmissionsTable.Address = new TTAdres(0, 53, 101);
        }

        

        /// <summary>
        /// Builds the lookup from each Icons value to its text in the current UI culture. Calling
        /// it again replaces the whole dictionary.
        /// </summary>
        private void LinkIconsWithTranslations()
        {
            IconNames = new Dictionary<Icons, string>()
            {
                { Icons.None, RsmPro.GetString("ICON_None") },
                { Icons.DEVICE, RsmPro.GetString("ICON_Device") },
                { Icons.LIGHT, RsmPro.GetString("ICON_Light") },
                { Icons.SENSOR, RsmPro.GetString("ICON_SENSOR") },
                { Icons.Shutter, RsmPro.GetString("ICON_MotorP") },
                { Icons.MotorD, RsmPro.GetString("ICON_MotorD") },
                { Icons.MOTOR, RsmPro.GetString("ICON_Motor") },
                { Icons.MOOD, RsmPro.GetString("ICON_Mood") },
                { Icons.CONTROL, RsmPro.GetString("ICON_Control") },
                { Icons.AUDIO, RsmPro.GetString("ICON_AUDIO") },
                { Icons.Miscellaneous, RsmPro.GetString("ICON_Miscellaneous") },
                { Icons.Heat, RsmPro.GetString("ICON_Heat") },
                { Icons.CAMERA, RsmPro.GetString("ICON_CAMERA") },
                { Icons.CLOCK, RsmPro.GetString("ICON_CLOCK") },
                { Icons.VENTILATION, RsmPro.GetString("ICON_VENTILATION") }
            };
        }

        


        #region functies misc

        /// <summary>
        /// Set to -1 by the constructor.
        /// </summary>
        public Int32 OldCentral;
        public Int32 OldCentralBus;
        private Boolean TextForNone;
        public ResourceManager RsmInt;
        public ResourceManager RmPSTxt;
        public ResourceManager RmTableTxt;
        public ResourceManager Rsm;
        public ResourceManager RsmPro;
        public ResourceManager RsmText;
        public ResourceManager RsmGui;
        private ResourceManager rsmClock;
        public TTDeviceList<int, TTLocalMood> Localmoods;
        public Int32 baudrate;
        public Int32 taal;
        public Int32 res1;
        public Int32 res2;
        public Int32 res3;
        public Int32 active;
        public Int32 type;
        /// <summary>
        /// Filled by the constructor and never resized here.
        /// </summary>
        public Int32[] PrcTo256;
        public Int32[] TBS;
        public Int32 mSystem;
        public Dictionary<Icons, string> IconNames;
        internal String[] Menus;

        

        //---- outputinterface provider
        public Int32[] GetNextOLatch(Int32 kind, Int32 cen)
        {
            // Output and input interfaces are merged into one list because both kinds take relay,
            // dimmer and motor numbers from the same ranges. Union also drops entries that compare
            // equal under the Interface type's equality.
            List<Interface> lijst =
                OutputInterfaces.Select(x => (Interface)x.Value).Union(InputInterfaces.Select(x => x.Value)).ToList();
            var latchesUsed = new List<Int32>();
            var dimsUsed = new List<Int32>();
            var motorsUsed = new List<Int32>();
            foreach (Interface i in lijst)
            {
                // Only interfaces on the requested central count as used, so each central's
                // numbers are allocated on their own.
                if (i.BusAddress.CentralUnit != cen) continue;
                // An interface with RelStart 5 and RelCount 3 marks relays 5, 6 and 7 as used. The
                // dimmer and motor ranges work the same way.
                for (int j = 0; j < i.RelCount; j++) latchesUsed.Add(i.RelStart + j);
                for (int j = 0; j < i.DimCount; j++) dimsUsed.Add(i.DimStart + j);
                for (int j = 0; j < i.MotCount; j++) motorsUsed.Add(i.MotStart + j);
            }

            //add motorfunctions to the used list
            foreach (var i in this.MotorFncs.Keys)
            {
                // Motor function keys are added from every central, not just cen, and only the low
                // 16 bits of each key are taken as the motor number.
                motorsUsed.Add(i & 0xffff);
            }

            //reorder
            latchesUsed.Sort();
            // The private overload walks neighbouring entries to find gaps, so it needs these
            // lists in ascending order.
            dimsUsed.Sort();
            motorsUsed.Sort();
            //start from the first latch that is not in the list
            int relLatch = 0, dimLatch = 0, motLatch = 0, ioLatch = 0;

            // Indices 0, 1 and 2 give the relay, dimmer and motor counts for this kind. Indices 4
            // and 5 are only tested for being above zero.
            var counts = OutputInterface.GetTotalCounts(kind);

            // Special relay interfaces take relay numbers from 500 upward instead of from the low
            // range. Kinds 203 and 205 also get an extra io number from the function-address
            // allocators.
            if (OutputInterface.IsSpecialRelayInterface(kind))
            {
                relLatch = GetNextOLatch(counts[0], latchesUsed, 500);
                if(kind == 203)
                    ioLatch = GetNextFunctionAdresses(19, (byte)cen, 2)[0];
                else if(kind == 205)
                    ioLatch = GetNextFunctionAdress(22, (byte)cen);
            }
            else relLatch = GetNextOLatch(counts[0], latchesUsed);
            // Dimmer and motor searches always start from 0, so used numbers above 500 are ignored
            // for them.
            dimLatch = GetNextOLatch(counts[1], dimsUsed);
            motLatch = GetNextOLatch(counts[2], motorsUsed);
            // Both stay -1 unless the kind has outputs or inputs at indices 4 or 5. When set, both
            // reuse the dimmer start, not a number of their own.
            int outp = -1, inp = -1;
            if (counts[4] > 0) outp = dimLatch;
            if (counts[5] > 0) inp = dimLatch;

            // The order is relay, dimmer, motor, io, output, input. ioLatch stays 0 except for
            // kinds 203 and 205.
            return new[] { relLatch, dimLatch, motLatch, ioLatch, outp,inp};
        }

        /// <summary>
        /// Returns the first number after a run of used numbers that leaves at least count free
        /// ones. The caller must pass the list sorted ascending. Duplicates are harmless because
        /// their difference is 0.
        /// </summary>
        private Int32 GetNextOLatch(Int32 count, List<Int32> lijst, Int32 indexToStartFrom = 0)
        {
            // A kind with none of this resource gets the start value itself: 0, or 500 for special
            // relays.
            if (count < 1) return indexToStartFrom;
            var usedItemsList = new List<Int32>();
            foreach (var latch in lijst)
            {
                // With a start of 500, only numbers at or above 500 are considered. Otherwise only
                // numbers at or below 500 are, which keeps the two ranges apart.
                if (indexToStartFrom != 0 && indexToStartFrom == 500)
                {
                    if (latch >= indexToStartFrom) usedItemsList.Add(latch);
                }
                else if (latch <= 500) usedItemsList.Add(latch);
            }
            // Nothing is used in the chosen range, so allocation begins right after the start, for
            // example at 1.
            if (usedItemsList.Count == 0) return indexToStartFrom + 1;

            //check if rel1 is free
            if (usedItemsList[0] > count + indexToStartFrom) return indexToStartFrom + 1;

            for (var i = 1; i < usedItemsList.Count; i++)
            {
                var latch = usedItemsList[i];
                var prevLatch = usedItemsList[i - 1];
                // A gap fits when it leaves at least count free numbers. With count 4 and used [1,
                // 2, 3, 8, 9], 8 - 3 = 5 > 4, so 4 is returned and 4 to 7 are free.
                if ((latch - prevLatch) > count) return prevLatch + 1;
            }

            // No inner gap is large enough, so the block starts right after the highest used
            // number. With used [1, 2, 3] it starts at 4.
            return usedItemsList[usedItemsList.Count - 1] + 1;

        }
        #endregion
    }
}
