// Stand-in for the MitaVo UI toolkit (headless): keys, with the Windows virtual-key codes.
namespace MitaVo;

[Flags]
public enum Keys
{
    None = 0,
    ShiftKey = 16,
    ControlKey = 17,
    Menu = 18,
    Pause = 19,
    PageUp = 33,
    PageDown = 34,
    Prior = PageUp,
    Next = PageDown,
    End = 35,
    Home = 36,
    Left = 37,
    Up = 38,
    Right = 39,
    Down = 40,
    Delete = 46,
    F1 = 112,
    F2 = 113,
    F3 = 114,
    F4 = 115,
    F5 = 116,
    F6 = 117,
    F7 = 118,
    F8 = 119,
    F9 = 120,
    F10 = 121,
    F11 = 122,
    F12 = 123,
    LShiftKey = 160,
    RShiftKey = 161,
    LControlKey = 162,
    RControlKey = 163,

    // Modifier bits, combined with a key code.
    Shift = 0x10000,
    Control = 0x20000,
    Alt = 0x40000,

    // The numeric keypad's arrows, told apart from the arrow keys by a bit above the key codes.
    NumLeft = 0x1000 | Left,
    NumUp = 0x1000 | Up,
    NumRight = 0x1000 | Right,
    NumDown = 0x1000 | Down,
}
