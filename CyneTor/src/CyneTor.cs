using System;
using System.Collections.Generic;
using System.Text;

namespace CyneTor
{
    // Classi specifiche per la rappresentazione di tool ad interfaccia a linea di comando

    // --argomento per tool a linea di comando
    public class Argument
    {
        public string Category { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    };

    // categoria di opzioni per interfaccia a linea di comando (gruppo di opzioni tra loro correlate)
    public class OptionsCategory
    {
        public string Name { get; set; } // nome della categoria
        public string Description { get; set; } // descrizione della categoria
        public string Parent { get; set; } // categoria padre
    };

    // opzione (dell'interfaccia o del file di configurazione di un daemon)
    public class Option
    {
        public Option() { }
        /// <summary>
        /// Only Name and Value are set; the other properties stay null and Multiple stays false.
        /// </summary>
        public Option(string name, string value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; set; } // short name
        public string LongName { get; set; } // long name (opzionale)
        public string Type { get; set; } // tipo dell'opzione
        public Boolean Multiple { get; set; } // flag che identifica le opzioni che possono apparire più volte
        public string Category { get; set; } // categoria dell'opzione
        public string Description { get; set; } // descrizione
        public string Value { get; set; } // valore se predefinito o per opzione che fa da flag (senza parametro); 
                                          // potrebbe non essere presente in la scope Form
        public string HelpText { get; set; } // stringa con help di questa opzione codificata base64
        public string Scope { get; set; } // valori possibili:
                                          // include: l'opzione è inclusa dal file di configurazione
                                          // Form: il valore dell'opzione è impostato con un form
                                          // multiple: l'opzione è inserita più volte in un array
                                          // flag: l'opzione è impostata a true dalla presenza; in Help va inserito base64 di --help o help

        // codifica in base64
        public static string Base64Encode(string plainText)
        {
            // Text is encoded as UTF-8 before Base64, so "ab" gives bytes 0x61 0x62 and then
            // "YWI=". A null argument throws ArgumentNullException.
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }
        // decodifica da base64
        public static string Base64Decode(string base64EncodedData)
        {
            byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            // Bytes that are not valid UTF-8 become U+FFFD instead of throwing.
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        // estrae il testo decodificato dell'opzione help per il programma in esecuzione
        public static string GetHelpText(IList<Option> options, string help)
        {
            foreach (Option o in options)
                if (o.Name.Equals(help)) return Option.Base64Decode(o.HelpText);
            // No option with that name yields null, not an empty string.
            return null;
        }
    };

    // tool a linea di comando con parametri
    public class CommandLineTool
    {
        public string Name { get; set; } // nome tool
        public IList<Argument> Arguments { get; set; } // argomenti senza nome
        // queste variabili sono da popolare solo se il tool non ha autoconfigurazione
        public IList<OptionsCategory> OptionsCategories { get; set; } // categorie di opzioni (se presenti)
        public string OptionSpecifier { get; set; } // lo specifier delle opzioni del tool: "/" o "-" o "--" o "."
        public IList<Option> Options { get; set; } // elenco opzioni con chiave=valore

    }
    // opzioni di configurazione nella struttura adatta per alimentare il generatore
    // di struttura interfaccia dal modulo patcher (che sovrintende gli esegubili a
    // interfaccia a linea di comando)
    public class ConfigurationOptions
    {
        public string Name { get; set; } // nome della configurazione
        public IList<OptionsCategory> OptionsCategories { get; set; } // categorie di opzioni (opzionali)
        public IList<Option> Options { get; set; } // elenco opzioni

        // cerca un'opzione col nome/LongName dato
        public Option FindOptionByName(string Name)
        {
            if (Options == null) return null;
            foreach(Option o in Options)
            {
                // Each option's short name is tested before its long name, and the list is scanned
                // in order, so the first option matching either name wins. The match is
                // case-sensitive, and an option with a null Name throws NullReferenceException.
                if (o.Name.Equals(Name)) return o;
                // Null or empty long names are skipped, so an option without a long name matches
                // on its short name only.
                if(!string.IsNullOrEmpty(o.LongName))
                    if (o.LongName.Equals(Name)) return o;
            }
            return null;
        }
    };

    // configurazione di un daemon nella struttura fornita dal parser del file di configurazione locale
    public class Configuration
    {
        public string Name { get; set; } // nome della configurazione
        public string File { get; set; } // file di fonte (opzionale)
        public IList<ConfigurationOptions> Options { get; set; } // elenco opzioni
    };


    // configurazione di un daemon
    public class DaemonTool
    {
        public string Name { get; set; } // nome del daemon
        public Configuration Configuration { get; set; } // configurazione nel formato del file di configurazione locale
    }


    /// <summary>
    /// These are const, so their values are compiled into every caller; changing one means
    /// rebuilding the assemblies that use it.
    /// </summary>
    public static class GlobalData
    {
        // tipi di opzioni per la linea di comando
        // (i tipi per il file di configurazione locale sono specificate da una stringa arbitraria)
        public const string OPTION_TYPE_SWITCH = "switch"; // opzione di tipo 'flag' (senza parametro)
        public const string OPTION_TYPE_MULTISWITCH = "multiswitch"; // opzione di tipo 'flag' (senza parametro) che può comparire più volte
        public const string OPTION_TYPE_INTEGER = "integer"; // accetta un valore intero
        public const string OPTION_TYPE_STRING = "string";  // accetta un valore stringa
        public const string OPTION_TYPE_INTSTR = "intstr";  // accetta un valore intero o stringa
        public const string OPTION_TYPE_DIRECTORY = "directory"; // accetta un valore stringa directory
        public const string OPTION_TYPE_FILE = "file"; // accetta un valore stringa file
    }
}
