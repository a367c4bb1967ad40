/*
 * Routes a custom window message to handlers chosen by its wParam. A form binds handlers with
 * BindEvent and passes each message from its WndProc to mProc. mProc calls a handler only when the
 * message number is WM_DMESSAGE and a handler is bound for that wParam, and ignores every other
 * message.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 窗体消息：按消息的wParam绑定处理方法，在窗体的WndProc中调用mProc分发
    /// </summary>
    public class WMessage
    {
        /// <summary>
        /// 自定义消息号(WM_APP + 1)
        /// </summary>
        public const int WM_DMESSAGE = 0x8000 + 1;

        /// <summary>
        /// 消息类型
        /// </summary>
        public enum msgType
        {
            /// <summary>
            /// 关闭窗体
            /// </summary>
            DCloseform = 1
        }

        /// <summary>
        /// 消息的wParam
        /// </summary>
        public enum DF_wParam
        {
            /// <summary>
            /// DF_wParam reuses the msgType values, so a message sent with wParam 1 reaches the
            /// handler bound to DCloseform.
            /// </summary>
            DCloseform = msgType.DCloseform
        }

        /// <summary>
        /// 消息处理方法
        /// </summary>
        public delegate void DMessageHandler(ref Message m);

        private Dictionary<DF_wParam, DMessageHandler> events = new Dictionary<DF_wParam, DMessageHandler>();

        /// <summary>
        /// 绑定wParam的处理方法
        /// </summary>
        public void BindEvent(DF_wParam wParam, DMessageHandler handler)
        {
            // Binding the same wParam again replaces the earlier handler instead of adding a
            // second one.
            events[wParam] = handler;
        }

        /// <summary>
        /// 分发消息(在WndProc中调用)
        /// </summary>
        public void mProc(ref Message m)
        {
            DMessageHandler handler;
            if (m.Msg == WM_DMESSAGE && events.TryGetValue((DF_wParam)m.WParam.ToInt32(), out handler))
                handler(ref m);
        }
    }
}
