namespace be.cyladex.prosoft.albenor.resources {
    /// <summary>
    ///   Een sterk getypeerde resourceklasse voor het opzoeken van gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is door de klasse StronglyTypedResourceBuilder automatisch gegenereerd
    // met behulp van een hulpprogramma, zoals ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, bewerkt u het .ResX-bestand en voert u ResGen
    // opnieuw uit met de optie /str, of u bouwt uw VS-project opnieuw.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReceiveCodes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReceiveCodes() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager-instantie die deze klasse gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("be.cyladex.prosoft.albenor.resources.ReceiveCodes", typeof(ReceiveCodes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de momenteel ingelogde gebruiker.
        ///   Deze eigenschap wordt gebruikt door de klasse met sterke typen voor het opzoeken
        ///   van resources.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die ASCII-code lijkt op te zoeken.
        /// </summary>
        internal static string AsciiCode {
            get {
                return ResourceManager.GetString("AsciiCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Ingesteld voor bron of variabele lijkt op te zoeken.
        /// </summary>
        internal static string AutoCreatedVariables {
            get {
                return ResourceManager.GetString("AutoCreatedVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Voer een code in of Voor een macro die meerdere bronnen behandelt, laat dit leeg lijkt op te zoeken.
        /// </summary>
        internal static string EnterCodeName {
            get {
                return ResourceManager.GetString("EnterCodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Ongeldig startteken lijkt op te zoeken.
        /// </summary>
        internal static string Invalid_StartChar {
            get {
                return ResourceManager.GetString("Invalid_StartChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Ongeldig stopteken lijkt op te zoeken.
        /// </summary>
        internal static string Invalid_StopChar {
            get {
                return ResourceManager.GetString("Invalid_StopChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Generiek zoeken en vervangen lijkt op te zoeken.
        /// </summary>
        internal static string MsbText4 {
            get {
                return ResourceManager.GetString("MsbText4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die UIT lijkt op te zoeken.
        /// </summary>
        internal static string OFF {
            get {
                return ResourceManager.GetString("OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die AAN lijkt op te zoeken.
        /// </summary>
        internal static string ON {
            get {
                return ResourceManager.GetString("ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die om het eerste STARTTEKEN gedaan is lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_DELIM {
            get {
                return ResourceManager.GetString("PROTOCOL_DELIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die weergeeft vanaf positie 5 tot en met 8 lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_DISPLAY_CHARS_EXACTLY {
            get {
                return ResourceManager.GetString("PROTOCOL_DISPLAY_CHARS_EXACTLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die weergeeft vanaf positie 5 voor 8 tekens lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_DISPLAY_CHARS_FROM_POS {
            get {
                return ResourceManager.GetString("PROTOCOL_DISPLAY_CHARS_FROM_POS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Geen rekening lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_NOT_DEFINED {
            get {
                return ResourceManager.GetString("PROTOCOL_NOT_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die weergeeft vanaf positie 5 tot en met 20 lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_POS_REL {
            get {
                return ResourceManager.GetString("PROTOCOL_POS_REL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die om het eerste STARTTEKEN tot om het laatste STOPTEKEN gedaan is lijkt op te zoeken.
        /// </summary>
        internal static string PROTOCOL_SINGLE {
            get {
                return ResourceManager.GetString("PROTOCOL_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die bewerking mislukt lijkt op te zoeken.
        /// </summary>
        internal static string WRITE_Failed {
            get {
                return ResourceManager.GetString("WRITE_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Zone-nummer lijkt op te zoeken.
        /// </summary>
        internal static string ZoneNr {
            get {
                return ResourceManager.GetString("ZoneNr", resourceCulture);
            }
        }
    }
}
