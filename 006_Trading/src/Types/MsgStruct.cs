using System.Drawing;

namespace Trading
{
    /// <summary>
    /// One line for the message area, pop-up and message logs: title, text, colour, time and font.
    /// </summary>
    public struct MsgStruct
    {
        public string Msg;
        public Color MsgColor;
        public string MsgTitle;
        public string Time;
        public Font Font;
    }
}
