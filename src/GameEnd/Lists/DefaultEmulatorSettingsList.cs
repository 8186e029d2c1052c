/*
 * Builds the default emulator settings by creating one object of each of thirty emulator classes
 * and collecting its Info, in the order listed.
 */
using System.Collections.Generic;
using GameEnd.EmulatorInfo;

namespace GameEnd.Lists
{
    internal class DefaultEmulatorSettingsList
    {
        /// <summary>
        /// Filled anew for each DefaultEmulatorSettingsList created, so every instance holds its
        /// own Emulator objects; callers can change the list, since the field is public and not
        /// read-only.
        /// </summary>
        public List<Emulator> List = new List<Emulator>()
        {
            new Xenia().Info,
            new CXBXReloaded().Info,
            new XQEmu().Info,
            new Higan().Info,
            new Mednafen().Info,
            new RetroArch().Info,
            new Citra().Info,
            new Mupen64Plus().Info,
            new Project64V1_6().Info,
            new Project64V_2().Info,
            new Desmume().Info,
            new NosGBA().Info,
            new JNes().Info,
            new Nestopia().Info,
            new MGBA().Info,
            new VisualBoyAdvance().Info,
            new Gambatte().Info,
            new Dolphin().Info,
            new Cemu().Info,
            new Snes9x().Info,
            new Fusion().Info,
            new NullDC().Info,
            new Reicast().Info,
            new Yabause().Info,
            new PCSX2().Info,
            new Play().Info,
            new RPCS3().Info,
            new PPSSPP().Info,
            new EPSXE().Info,
            new PCSXReloaded().Info
        };
    }
}
