/*
 * Application message filter that sets the shared MdiTrading.msgFilterReply flag whenever a key
 * message, a mouse-button message or a mouse move passes through.
 */
using System.Windows.Forms;
namespace Trading
{
    public class interfaceclass : IMessageFilter
    {
        #region "Constants"
        /// <summary>
        /// Windows Mouse Hover Message
        /// </summary>
        private const int WM_MOUSEHOVER = 0x02A1;
        /// <summary>
        /// Windows Mouse Leave Message
        /// </summary>
        private const int WM_MOUSELEAVE = 0x02A3;
        /// <summary>
        /// WM_MOUSEMOVE window message.
        /// </summary>
        private const int WM_MOUSEMOVE = (0x200);
    private const int WM_MOVE = 3;
    private const int WM_MOUSEACTIVATE = 0x0021;
    private const int WM_KEYDOWN = 0x100;
    private const int WM_KEYUP = 0x101;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int WM_LBUTTONDOWN = 0x0201;
    private const int WM_LBUTTONUP = 0x0202;
    private const int WM_RBUTTONDOWN = 0x0204;
    private const int WM_RBUTTONUP = 0x0205;

    #endregion

        /// <summary>
        /// Returning false never blocks a message, so controls still get their normal input. The
        /// flag is only ever set to true here, and the hover, leave, WM_MOVE and mouse-activate
        /// messages declared above do not set it.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            
            if (m.Msg==WM_KEYDOWN || m.Msg==WM_KEYUP || m.Msg==WM_SYSKEYDOWN || m.Msg==WM_RBUTTONDOWN ||m.Msg==WM_RBUTTONUP ||m.Msg ==WM_LBUTTONDOWN || m.Msg==WM_LBUTTONUP || m.Msg == WM_MOUSEMOVE)
            {
                MdiTrading.msgFilterReply= true;
            }          
            return false;
        }
    }
}
