/*
 * Wraps one game controller reached through the WinMM joystick API. CreateJoyStick reads the
 * device capabilities once, Refresh polls the current state into a stored snapshot, and the
 * GetInput methods interpret that snapshot. Refresh must therefore run before each read; until it
 * does, the snapshot is all zero. Axis readings are reduced to -1, 0 or +1 around the centre of
 * each axis range reported in the capabilities, and buttons are reduced to the number of the
 * lowest one pressed.
 */
using System;
using System.Runtime.InteropServices;

namespace RefRainConfig
{
    public class JoyStick : GamePad
    {
        /// <summary>
        /// Dead zone in raw axis units on each side of the centre; with a reported range of 0 to
        /// 65535 the centre is 32767, so an X below 12767 reads -1 and one above 52767 reads +1.
        /// </summary>
        public const int JOY_ADJ = 20000;

        [DllImport("WinMM.dll", CharSet = CharSet.Ansi)]
        internal static extern int joyGetDevCaps(int id, ref JOYCAPS lpCaps, int uSize);

        [DllImport("WinMM.dll", CharSet = CharSet.Ansi)]
        internal static extern uint joyGetPosEx(uint uJoyID, ref JOYINFOEX pji);

        /// <summary>
        /// Field order and the fixed string sizes define the layout that joyGetDevCaps fills, with
        /// strings marshalled as ANSI to match the import's CharSet; changing either shifts every
        /// later field.
        /// </summary>
        public struct JOYCAPS
        {
            public ushort ManufacturerID;
            public ushort ProductID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string Name;
            public uint MinimumX;
            public uint MaximumX;
            public uint MinimumY;
            public uint MaximumY;
            public uint MinimumZ;
            public uint MaximumZ;
            public uint ButtonCount;
            public uint MinimumPollingFrequency;
            public uint MaximumPollingFrequency;
            public uint MinimumRudder;
            public uint MaximumRudder;
            public uint Axis5Minimum;
            public uint Axis5Maximum;
            public uint Axis6Minimum;
            public uint Axis6Maximum;
            public JoystickCapabilities Capabilities;
            public uint MaximumAxes;
            public uint AxisCount;
            public uint MaximumButtons;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string RegistryKey;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string DriverName;
        }

        [Flags]
        public enum JoystickCapabilities
        {
            HasZ = 0x1,
            HasRudder = 0x2,
            HasU = 0x4,
            HasV = 0x8,
            HasPOV = 0x10,
            POV4Directions = 0x20,
            POVContinuousDegreeBearings = 0x40,
        }

        [Flags]
        internal enum JoystickInfoFlags
        {
            All = 0xff,
            ReturnX = 1,
            ReturnY = 2,
            ReturnZ = 4,
            ReturnRudder = 8,
            ReturnAxis5 = 0x10,
            ReturnAxis6 = 0x20,
            ReturnPOV = 0x40,
            ReturnButtons = 0x80,
            ReturnRawData = 0x100,
            ReturnPOVContinuousDegreeBearings = 0x200,
            ReturnCentered = 0x400,
            UseDeadzone = 0x800,
            CalibrationReadAlways = 0x10000,
            CalibrationReadXYOnly = 0x20000,
            CalibrationRead3 = 0x40000,
            CalibrationRead4 = 0x80000,
            CalibrationReadXOnly = 0x100000,
            CalibrationReadYOnly = 0x200000,
            CalibrationRead5 = 0x400000,
            CalibrationRead6 = 0x800000,
            CalibrationReadZOnly = 0x1000000,
            CalibrationReadRudderOnly = 0x2000000,
            CalibrationReadAxis5Only = 0x4000000,
            CalibrationReadaxis6Only = 0x8000000,
        }

        /// <summary>
        /// Before joyGetPosEx is called, Size must hold this struct's marshalled size and Flags
        /// must name the fields wanted; the reserved ints complete the native layout.
        /// </summary>
        internal struct JOYINFOEX
        {
            public int Size;
            public JoystickInfoFlags Flags;
            public int X;
            public int Y;
            public int Z;
            public int Rudder;
            public int Axis5;
            public int Axis6;
            public JoystickButtons Buttons;
            public int ButtonNumber;
            public int POV;
            private int Reserved1;
            private int Reserved2;
        }

        internal enum JoystickButtons : uint
        {
            Button1 = 0x0001,
            Button2 = 0x0002,
            Button3 = 0x0003,
            Button4 = 0x0004,
            Button1Changed = 0x0100,
            Button2Changed = 0x0200,
            Button3Changed = 0x0400,
            Button4Changed = 0x0800,

            Button5 = 0x0010,
            Button6 = 0x0020,
            Button7 = 0x0040,
            Button8 = 0x0080,
            Button9 = 0x0100,
            Button10 = 0x0200,
            Button11 = 0x0400,
            Button12 = 0x0800,
            Button13 = 0x1000,
            Button14 = 0x2000,
            Button15 = 0x4000,
            Button16 = 0x8000,
            Button17 = 0x10000,
            Button18 = 0x20000,
            Button19 = 0x40000,
            Button20 = 0x80000,
            Button21 = 0x100000,
            Button22 = 0x200000,
            Button23 = 0x400000,
            Button24 = 0x800000,
            Button25 = 0x1000000,
            Button26 = 0x2000000,
            Button27 = 0x4000000,
            Button28 = 0x8000000,
            Button29 = 0x10000000,
            Button30 = 0x20000000,
            Button31 = 0x40000000,
            Button32 = 0x80000000,
        }

        /// <summary>
        /// Capabilities stay fixed from creation, while the polled state is replaced on every
        /// Refresh.
        /// </summary>
        JOYCAPS caps;
        JOYINFOEX joyInfoEx;

        public JoyStick(int id, JOYCAPS caps)
        {
            this.Id = id;
            this.caps = caps;
        }

        /// <summary>
        /// Produces a label such as 0: name(product id) from the id and the capabilities read at
        /// creation.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}({2})", Id, caps.Name, caps.ProductID);
        }

        /// <summary>
        /// Returns null whenever joyGetDevCaps reports any nonzero error code, so callers must
        /// check for null before use.
        /// </summary>
        public static JoyStick CreateJoyStick(int id)
        {
            JOYCAPS caps = new JOYCAPS();

            int errCode = joyGetDevCaps(id, ref caps, Marshal.SizeOf(caps));
            if (errCode != 0)
            {
                return null;
            }
            return new JoyStick(id, caps);
        }

        public override bool Refresh()
        {
            joyInfoEx = new JOYINFOEX();
            // Each poll starts from a zeroed snapshot; the All flag requests X, Y, Z, rudder, axes
            // 5 and 6, POV and buttons.
            joyInfoEx.Size = Marshal.SizeOf(joyInfoEx);
            joyInfoEx.Flags = JoystickInfoFlags.All;

            // A nonzero result means the poll failed, which the caller learns only from the false
            // return.
            if (joyGetPosEx((uint)Id, ref joyInfoEx) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the raw button bitmask from bit 0 upward and returns the 1-based number of the
        /// lowest set bit, or 0 when none is set; for example, a mask of 0x0C (buttons 3 and 4
        /// held) gives 3.
        /// </summary>
        public override int GetInputButton()
        {
            uint b = (uint)joyInfoEx.Buttons;

            for (int i = 0; i < 32; i++)
            {
                if (b % 2 == 1)
                    return i + 1;

                b >>= 1;
            }
            return 0;
        }

        /// <summary>
        /// Each axis compares the raw reading with the midpoint of its capability range, minus or
        /// plus JOY_ADJ.
        /// </summary>
        public override int GetInputAxis(Axis axis)
        {
            switch (axis)
            {
                case Axis.X:
                    if (joyInfoEx.X < ((caps.MinimumX + caps.MaximumX) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.X > ((caps.MinimumX + caps.MaximumX) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
                case Axis.Y:
                    if (joyInfoEx.Y < ((caps.MinimumY + caps.MaximumY) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.Y > ((caps.MinimumY + caps.MaximumY) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
                case Axis.Z:
                    // Z, rudder, U and V first require their capability flag and read 0 without
                    // it, as does any Axis value not listed.
                    if ((caps.Capabilities & JoystickCapabilities.HasZ) == 0)
                        return 0;
                    if (joyInfoEx.Z < ((caps.MinimumZ + caps.MaximumZ) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.Z > ((caps.MinimumZ + caps.MaximumZ) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
                case Axis.R:
                    if ((caps.Capabilities & JoystickCapabilities.HasRudder) == 0)
                        return 0;
                    if (joyInfoEx.Rudder < ((caps.MinimumRudder + caps.MaximumRudder) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.Rudder > ((caps.MinimumRudder + caps.MaximumRudder) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
                case Axis.U:
                    if ((caps.Capabilities & JoystickCapabilities.HasU) == 0)
                        return 0;
                    if (joyInfoEx.Axis5 < ((caps.Axis5Minimum + caps.Axis5Maximum) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.Axis5 > ((caps.Axis5Minimum + caps.Axis5Maximum) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
                case Axis.V:
                    if ((caps.Capabilities & JoystickCapabilities.HasV) == 0)
                        return 0;
                    if (joyInfoEx.Axis6 < ((caps.Axis6Minimum + caps.Axis6Maximum) / 2) - JOY_ADJ)
                        return -1;
                    if (joyInfoEx.Axis6 > ((caps.Axis6Minimum + caps.Axis6Maximum) / 2) + JOY_ADJ)
                        return +1;
                    return 0;
            }
            return 0;
        }
    }
}
