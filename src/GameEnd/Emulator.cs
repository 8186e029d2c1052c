/*
 * Describes one configured emulator: its executable, default arguments, optional core and quoting
 * options. Game converts JSON entries into this type with ToObject and builds the emulator's
 * command line from it.
 */
using System.Windows;

namespace GameEnd
{
    internal class Emulator
    {
        public Emulator(string name = null)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string FilePath { get; set; }
        public string DefaultCmdArguments { get; set; }
        public string AdditionalCmdArguments { get; set; }
        public string Core { get; set; }
        public bool DoNotUseQuotesInFileName { get; set; }
        public string AutoHotkeyScript { get; set; }
        public bool HideConsoleWindow { get; set; }
        public bool DefaultEmulator { get; set; }
        public bool NoSpaceBetweenFileNameInArgs { get; set; }
    }
}
