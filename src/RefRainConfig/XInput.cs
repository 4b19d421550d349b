/*
 * Polls one XInput controller slot through native XInput calls and turns the result into simple
 * button and axis codes. Refresh copies the controller's current state into a stored field.
 * GetInputButton and GetInputAxis read only that stored copy, so they report fresh input only
 * after Refresh has been called. IsConnected checks a slot number without creating an instance.
 */
using System;
using System.Runtime.InteropServices;

namespace RefRainConfig {
    public abstract class GamePad {
        public int Id { get; set; }
        public enum Axis { X, Y, Z, R, U, V }
        protected GamePad() { }
        public abstract bool Refresh();
        public abstract int GetInputButton();
        public abstract int GetInputAxis(Axis axis);
    }

    public class XInput : GamePad {
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern uint XInputGetCapabilities(uint num, uint flag, out XInputCapabilities pxic);
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern uint XInputGetDSoundAudioDeviceGuids(uint num, out Guid render, out Guid capture);
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern uint XInputGetKeystroke(uint num, uint fetch, out XInputState stroke);
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern uint XInputSetState(uint num, ref XInputVibrationState vib);
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern uint XInputGetState(uint num, out XInputState state);
        [DllImport("XINPUT9_1_0.DLL")]
        private static extern void XInputEnable([MarshalAs(UnmanagedType.Bool)]bool enable);
        /// <summary>
        /// Slot numbers above 3 return false without calling the native library. Otherwise a zero
        /// result from XInputGetState counts as connected.
        /// </summary>
        public static bool IsConnected(uint id) {
            if (id > 3) {
                return false;
            }
            XInputState pState = new XInputState();
            return XInputGetState(id, out pState) == 0;
        }

        /// <summary>
        /// This is the latest snapshot written by Refresh, and it is shared by both input getters.
        /// </summary>
        private XInputState state = new XInputState();
        /// <summary>
        /// Trigger values are bytes from 0 to 255, and only values above 150 count as pressed.
        /// </summary>
        private const int TRIGGER_THRESHOLD = 150;

        public XInput(uint id) {
            Id = (int)id;
        }

        public override bool Refresh() {
            // Any nonzero result from the native call is reported as a failed poll.
            if (XInputGetState((uint)Id, out state) != 0) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the button bits from the lowest upward and returns the 1-based position of the
        /// first set bit, or 0 if no bit is set. The ushort cast means only 16 bits can be set, so
        /// the later loop passes see zero. For example, with Up and A held the value is 0x1001, so
        /// the scan returns 1.
        /// </summary>
        public override int GetInputButton() {
            uint keystates = (ushort)state.Gamepad.Buttons;
            for (int i = 0; i < 32; i++) {
                if (keystates % 2 == 1) {
                    return i + 1;
                }
                keystates >>= 1;
            }
            return 0;
        }

        /// <summary>
        /// Only the Z axis is mapped, with the left trigger giving -1 and the right trigger giving
        /// 1. If both triggers pass the threshold, the left trigger wins. Every other axis returns
        /// 0.
        /// </summary>
        public override int GetInputAxis(Axis axis) {
            if (axis == GamePad.Axis.Z) {
                if (state.Gamepad.LeftTrigger > TRIGGER_THRESHOLD) {
                    return -1;
                } else if (state.Gamepad.RightTrigger > TRIGGER_THRESHOLD) {
                    return 1;
                } else {
                    return 0;
                }
            }
            return 0;
        }

        public override string ToString() {
            return string.Format("{0}: XInput Controller", Id);
        }

        /// <summary>
        /// These flags are the bits of Buttons. A is 0x1000, which is bit 12, so GetInputButton
        /// reports it as 13.
        /// </summary>
        [Flags]
        public enum XInputButtonKind : ushort {
            DigitalPadUp = 0x0001,
            DigitalPadDown = 0x0002,
            DigitalPadLeft = 0x0004,
            DigitalPadRight = 0x0008,
            Start = 0x0010,
            Back = 0x0020,
            LeftThumb = 0x0040,
            RightThumb = 0x0080,
            LeftShoulder = 0x0100,
            RightShoulder = 0x0200,
            A = 0x1000,
            B = 0x2000,
            X = 0x4000,
            Y = 0x8000
        }

        public enum XInputSubTypeKind : byte {
            Gamepad = 1,
            Wheel = 2,
            ArcadeStick = 3,
            FlightStick = 4,
            DancePad = 5,
            Guitar = 6,
            DrumKit = 7
        }

        public struct XInputVibrationState {
            public ushort LeftMotorSpeed;
            public ushort RightMotorSpeed;
        }

        public struct XInputGamepadState {
            [MarshalAs(UnmanagedType.U2)]
            public XInputButtonKind Buttons;
            public byte LeftTrigger;
            public byte RightTrigger;
            public short ThumbLeftX;
            public short ThumbLeftY;
            public short ThumbRightX;
            public short ThumbRightY;
        };

        /// <summary>
        /// Structs use sequential layout by default, so the field order and types set the memory
        /// layout that XInputGetState fills. Reordering these fields would make the state read back
        /// wrongly.
        /// </summary>
        public struct XInputState {
            public uint PacketNumber;
            [MarshalAs(UnmanagedType.Struct)]
            public XInputGamepadState Gamepad;
        };

        public struct XInputCapabilities {
            public byte Type;
            [MarshalAs(UnmanagedType.U1)]
            public XInputSubTypeKind SubType;
            public ushort Flags;
            [MarshalAs(UnmanagedType.Struct)]
            public XInputGamepadState Gamepad;
            [MarshalAs(UnmanagedType.Struct)]
            public XInputVibrationState Vibration;
        };
    }
}
