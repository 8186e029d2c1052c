/*
 * Defines one small class per emulator. Each constructor builds a fresh Emulator record and
 * exposes it through a settable Info property. The record holds a display name, a default
 * command-line argument string and launch flags. The classes share no state and do nothing beyond
 * construction, so adding an emulator means adding another class of the same shape. Every
 * descriptor sets HideConsoleWindow to true. Only Project64V1_6 sets DoNotUseQuotesInFileName to
 * true, and only NullDC sets NoSpaceBetweenFileNameInArgs.
 */
namespace GameEnd.EmulatorInfo
{
    /// <summary>
    /// Baseline descriptor: empty default arguments, DoNotUseQuotesInFileName false and
    /// HideConsoleWindow true, the same values most of the other classes repeat.
    /// </summary>
    class Xenia
    {
        /// <summary>
        /// Filled by the constructor; the public setter lets a caller replace the whole record
        /// afterwards.
        /// </summary>
        public Emulator Info { get; set; }

        /// <summary>
        /// Each construction creates a new Emulator record.
        /// </summary>
        public Xenia()
        {
            // Properties not named in the initializer keep whatever defaults the Emulator type
            // gives them.
            Info = new Emulator()
            {
                Name = "Xenia",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Same launch settings as the baseline; the display name contains a space, so Name and the
    /// class name differ.
    /// </summary>
    class CXBXReloaded
    {
        public Emulator Info { get; set; }

        public CXBXReloaded()
        {
            Info = new Emulator()
            {
                Name = "CXBX Reloaded",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class XQEmu
    {
        public Emulator Info { get; set; }

        public XQEmu()
        {
            Info = new Emulator()
            {
                Name = "XQEmu",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class Higan
    {
        public Emulator Info { get; set; }

        public Higan()
        {
            Info = new Emulator()
            {
                Name = "Higan",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class Mednafen
    {
        public Emulator Info { get; set; }

        public Mednafen()
        {
            Info = new Emulator()
            {
                Name = "Mednafen",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single flag "-L", so this record's argument string is not empty.
    /// </summary>
    class RetroArch
    {
        public Emulator Info { get; set; }

        public RetroArch()
        {
            Info = new Emulator()
            {
                Name = "RetroArch",
                DefaultCmdArguments = "-L",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class Citra
    {
        public Emulator Info { get; set; }

        public Citra()
        {
            Info = new Emulator()
            {
                Name = "Citra",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments hold two double-dash options, "--fullscreen" and "--noosd", separated by
    /// one space.
    /// </summary>
    class Mupen64Plus
    {
        public Emulator Info { get; set; }

        public Mupen64Plus()
        {
            Info = new Emulator()
            {
                Name = "Mupen64 Plus",
                DefaultCmdArguments = "--fullscreen --noosd",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// The only descriptor with DoNotUseQuotesInFileName set to true; it otherwise matches
    /// Project64V_2, so the two differ only in this flag and in Name.
    /// </summary>
    class Project64V1_6
    {
        public Emulator Info { get; set; }

        public Project64V1_6()
        {
            Info = new Emulator()
            {
                Name = "Project 64 V1.6",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = true,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Keeps DoNotUseQuotesInFileName false, unlike Project64V1_6, and uses the display name
    /// "Project 64 V2.x".
    /// </summary>
    class Project64V_2
    {
        public Emulator Info { get; set; }

        public Project64V_2()
        {
            Info = new Emulator()
            {
                Name = "Project 64 V2.x",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Display name "DeSmuME" differs in casing from the class name; other settings match the
    /// baseline.
    /// </summary>
    class Desmume
    {
        public Emulator Info { get; set; }

        public Desmume()
        {
            Info = new Emulator()
            {
                Name = "DeSmuME",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Display name "NO$GBA" contains a dollar sign; other settings match the baseline.
    /// </summary>
    class NosGBA
    {
        public Emulator Info { get; set; }

        public NosGBA()
        {
            Info = new Emulator()
            {
                Name = "NO$GBA",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class JNes
    {
        public Emulator Info { get; set; }

        public JNes()
        {
            Info = new Emulator()
            {
                Name = "JNes",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Longest default argument string, holding several -video and -preferences options whose
    /// values include spaces and colons; it is stored as one string, so changing one option means
    /// editing it in place.
    /// </summary>
    class Nestopia
    {
        public Emulator Info { get; set; }

        public Nestopia()
        {
            Info = new Emulator()
            {
                Name = "Nestopia",
                DefaultCmdArguments = "-video fullscreen bpp : 16 -video fullscreen width : 1024 -video fullscreen height : 768 -preferences fullscreen on start : yes -view size fullscreen : stretched",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single flag "-f", the same string Gambatte uses.
    /// </summary>
    class MGBA
    {
        public Emulator Info { get; set; }

        public MGBA()
        {
            Info = new Emulator()
            {
                Name = "MGBA",
                DefaultCmdArguments = "-f",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name, which is spaced into three words.
    /// </summary>
    class VisualBoyAdvance
    {
        public Emulator Info { get; set; }

        public VisualBoyAdvance()
        {
            Info = new Emulator()
            {
                Name = "Visual Boy Advance",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single flag "-f", the same string MGBA uses.
    /// </summary>
    class Gambatte
    {
        public Emulator Info { get; set; }

        public Gambatte()
        {
            Info = new Emulator()
            {
                Name = "Gambatte",
                DefaultCmdArguments = "-f",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are two single-dash flags, "-b" and "-e".
    /// </summary>
    class Dolphin
    {
        public Emulator Info { get; set; }

        public Dolphin()
        {
            Info = new Emulator()
            {
                Name = "Dolphin",
                DefaultCmdArguments = "-b -e",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are two single-dash flags, "-f" and "-g".
    /// </summary>
    class Cemu
    {
        public Emulator Info { get; set; }

        public Cemu()
        {
            Info = new Emulator()
            {
                Name = "Cemu",
                DefaultCmdArguments = "-f -g",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single option "-fullscreen" with one dash, unlike PPSSPP's
    /// "--fullscreen".
    /// </summary>
    class Snes9x
    {
        public Emulator Info { get; set; }

        public Snes9x()
        {
            Info = new Emulator()
            {
                Name = "Snes9x",
                DefaultCmdArguments = "-fullscreen",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments combine "-auto" and "-fullscreen".
    /// </summary>
    class Fusion
    {
        public Emulator Info { get; set; }

        public Fusion()
        {
            Info = new Emulator()
            {
                Name = "Fusion",
                DefaultCmdArguments = "-auto -fullscreen",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments end with "DefaultImage=" and no value after it. This is also the only
    /// descriptor that sets NoSpaceBetweenFileNameInArgs, so its initializer has five properties
    /// instead of four.
    /// </summary>
    class NullDC
    {
        public Emulator Info { get; set; }

        public NullDC()
        {
            Info = new Emulator()
            {
                Name = "NullDC",
                DefaultCmdArguments = "-config nullDC:Emulator.Autostart=1 -config ImageReader:LoadDefaultImage=1 -config ImageReader:DefaultImage=",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true,
                NoSpaceBetweenFileNameInArgs = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class Reicast
    {
        public Emulator Info { get; set; }

        public Reicast()
        {
            Info = new Emulator()
            {
                Name = "Reicast",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single flag "-i".
    /// </summary>
    class Yabause
    {
        public Emulator Info { get; set; }

        public Yabause()
        {
            Info = new Emulator()
            {
                Name = "Yabause",
                DefaultCmdArguments = "-i",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments hold three double-dash options: "--nogui", "--fullscreen" and
    /// "--fullboot".
    /// </summary>
    class PCSX2
    {
        public Emulator Info { get; set; }

        public PCSX2()
        {
            Info = new Emulator()
            {
                Name = "PCSX2",
                DefaultCmdArguments = "--nogui --fullscreen --fullboot",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Display name is "Play!" with an exclamation mark, which the class name cannot contain.
    /// </summary>
    class Play
    {
        public Emulator Info { get; set; }

        public Play()
        {
            Info = new Emulator()
            {
                Name = "Play!",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Matches the baseline in every setting except Name.
    /// </summary>
    class RPCS3
    {
        public Emulator Info { get; set; }

        public RPCS3()
        {
            Info = new Emulator()
            {
                Name = "RPCS3",
                DefaultCmdArguments = "",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments are the single double-dash option "--fullscreen".
    /// </summary>
    class PPSSPP
    {
        public Emulator Info { get; set; }

        public PPSSPP()
        {
            Info = new Emulator()
            {
                Name = "PPSSPP",
                DefaultCmdArguments = "--fullscreen",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments hold four single-dash flags: "-nogui", "-slowboot", "-loadbin" and
    /// "-analog".
    /// </summary>
    class EPSXE
    {
        public Emulator Info { get; set; }

        public EPSXE()
        {
            Info = new Emulator()
            {
                Name = "ePSXe",
                DefaultCmdArguments = "-nogui -slowboot -loadbin -analog",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }

    /// <summary>
    /// Default arguments end with "-cdfile" as their last token.
    /// </summary>
    class PCSXReloaded
    {
        public Emulator Info { get; set; }

        public PCSXReloaded()
        {
            Info = new Emulator()
            {
                Name = "PCSX Reloaded",
                DefaultCmdArguments = "-nogui -cdfile",
                DoNotUseQuotesInFileName = false,
                HideConsoleWindow = true
            };
        }
    }
}
