/*
 * Declares shared static state and nested helper types for the Start form. These are a global
 * hotkey filter, a parameter holder for launching games from the right-click menu, and delegate
 * signatures for calling control members across threads. A Hotkey is built with a window handle,
 * which also attaches it to the application's message loop. RegisterHotkey is then called once per
 * key combination, storing each returned id. PreFilterMessage matches incoming hotkey messages
 * against those ids and raises OnHotkey. UnregisterHotkeys detaches the filter and releases every
 * stored id with its atom.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Web;
using System.Web.Services;

using _torneVik.GameBox.Control;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Data.DAO;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 窗口
    /// </summary>
    public partial class Start : Form
    {

        /// <summary>
        /// Loaded by SystemConfig.GetInfo when the Start type is first initialised, then shared by
        /// every Start instance, since it is static.
        /// </summary>
        public static SystemInfo systemInfo = SystemConfig.GetInfo();

        /// <summary>
        /// Static, so one flag is shared by all Start instances and threads; it starts as true.
        /// </summary>
        public static bool isConnected = true;
        public static bool isVM = false;//用于判断机器宿主 物理机==false 虚拟机==true

        /// <summary>
        /// Signature of Hotkey.OnHotkey; the int it receives is the same id that RegisterHotkey
        /// returned for the pressed combination.
        /// </summary>
        public delegate void HotkeyEventHandler(int HotKeyID);

        #region 全局热键类
        /// <summary>
    /// 全局热键类
    /// </summary>
        public class Hotkey : IMessageFilter
        {

            /// <summary>
            /// Binds a modifier plus virtual-key combination to hWnd under the given id, so Windows
            /// posts a hotkey message to that window's thread when the keys are pressed anywhere.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
            public static extern uint RegisterHotKey(
                System.IntPtr hWnd,         // handle to window 
                uint id,                    // hot key identifier 
                uint fsModifiers,           // key-modifier options 
                uint vk                     // virtual-key code 
                );

            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
            public static extern uint UnregisterHotKey(
                System.IntPtr hWnd,         // handle to window 
                uint id                     // hot key identifier 
            );

            /// <summary>
            /// Adds the string to the global atom table and returns its atom, which RegisterHotkey
            /// uses as the hotkey id.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GlobalAddAtom")]
            public static extern uint GlobalAddAtom(
                string lpString
            );

            /// <summary>
            /// Releases an atom created by GlobalAddAtom once its hotkey is no longer registered.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GlobalDeleteAtom")]
            public static extern uint GlobalDeleteAtom(
                uint nAtom);

            /// <summary>
            /// Window that owns every registration made by this instance; the same handle must be
            /// passed when unregistering.
            /// </summary>
            private System.IntPtr hWnd;
            /// <summary>
            /// Holds each registered id as both key and value; only the values are enumerated, when
            /// matching messages and when unregistering.
            /// </summary>
            private System.Collections.Hashtable keyIDs = new System.Collections.Hashtable();
            public event HotkeyEventHandler OnHotkey;
            /// <summary>
            /// Bit flags that can be OR-ed together: MOD_CONTROL | MOD_ALT gives 0x3, meaning
            /// Ctrl+Alt plus the key.
            /// </summary>
            public enum KeyFlags
            {
                MOD_ALT = 0x1,
                MOD_CONTROL = 0x2,
                MOD_SHIFT = 0x4,
                MOD_WIN = 0x8
            }

            /// <summary>
            /// Example of constructor requiring a window handle.  
            /// Handle is required to receive Windows messages.
            /// For a form, pass in the handle from the form's constructor.
            /// Also adds this instance to the application's message loop.
            /// </summary>
            /// <param name="hWnd">Handle to the window that you want to receive the Hotkey messages.</param>
            public Hotkey(IntPtr hWnd)
            {
                this.hWnd = hWnd;
                // From here on, PreFilterMessage sees each message on this thread's loop before it
                // is dispatched to any control.
                Application.AddMessageFilter(this);
            }

            public int RegisterHotkey(System.Windows.Forms.Keys Key, KeyFlags keyflags)
            {
                // A new GUID string yields a new atom on each call, so registering the same keys
                // twice still gives two distinct ids.
                uint KeyID = GlobalAddAtom(System.Guid.NewGuid().ToString());
                Hotkey.RegisterHotKey(hWnd, KeyID, (uint)keyflags, (uint)Key);
                keyIDs.Add(KeyID, KeyID);
                // Callers keep this value to tell which combination fired when OnHotkey reports an
                // id.
                return (int)KeyID;
            }


            public void UnregisterHotkeys()
            {
                // The filter is detached first, so no hotkey event is raised while the ids are
                // being released.
                Application.RemoveMessageFilter(this);
                foreach (uint KeyID in keyIDs.Values)
                {
                    UnregisterHotKey(hWnd, KeyID);
                    GlobalDeleteAtom(KeyID);
                }
            }

            public bool PreFilterMessage(ref Message m)
            {
                // For a hotkey message, WParam carries the id that was passed to RegisterHotKey.
                if (m.Msg == 0x312)// Trap WM_HOTKEY
                {
                    // With no subscriber, hotkey messages are not consumed and fall through to the
                    // return of false.
                    if (OnHotkey != null)
                    {
                        foreach (uint KeyID in keyIDs.Values)
                        {
                            if (m.WParam == (IntPtr)KeyID)
                            {
                                // The event gets WParam cast to int, which equals the id
                                // RegisterHotkey returned for this combination.
                                OnHotkey((int)m.WParam);
                                // Returning true consumes the message, so the form never receives
                                // it through normal dispatch.
                                return true;
                            }
                        }
                    }

                }
                // Any other message, and any hotkey whose id this instance did not register, is
                // passed on unchanged.
                return false;
            }
        }
        #endregion

        #region 右键菜单中启动方法的传入参数
        /// <summary>
        /// Carries a game's details from the right-click menu to the launch code. ClassID defaults
        /// to 0 and ClassName to an empty string. GameName, SmallPic and GamePath stay null until
        /// they are set.
        /// </summary>
        private class RightMenuParameter
        {
            private int _gameID;
            /// <summary>
            /// 游戏ID
            /// </summary>
            public int GameID
            {
                get { return _gameID; }
                set { _gameID = value; }
            }
            private int _classID = 0;
            /// <summary>
            /// 分类ID
            /// </summary>
            public int ClassID
            {
                get { return _classID; }
                set { _classID = value; }
            }
            private string _gameName;
            /// <summary>
            /// 游戏名
            /// </summary>
            public string GameName
            {
                get { return _gameName; }
                set { _gameName = value; }
            }
            private string _className = string.Empty;
            /// <summary>
            /// 分类名
            /// </summary>
            public string ClassName
            {
                get { return _className; }
                set { _className = value; }
            }
            private int _commentNum;
            /// <summary>
            /// 评论数
            /// </summary>
            public int CommentNum
            {
                get { return _commentNum; }
                set { _commentNum = value; }
            }
            private string _smallPic;
            /// <summary>
            /// 小图地址
            /// </summary>
            public string SmallPic
            {
                get { return _smallPic; }
                set { _smallPic = value; }
            }
            private string _gamePath;
            /// <summary>
            /// 游戏路径
            /// </summary>
            public string GamePath
            {
                get { return _gamePath; }
                set { _gamePath = value; }
            }
            private int _gametype;
            /// <summary>
            /// 游戏类型
            /// </summary>
            public int GameType
            {
                get { return _gametype; }
                set { _gametype = value; }
            }
        }
        #endregion

        #region 跨线程调用
        /// <summary> 
        /// 用于GrouBox等不能够跨线程调用的控件 
        /// </summary> 
        /// <param name="InstanceInvokeRequired">执行控件方法的类控件</param> 
        /// <param name="Instance">执行控件的类控件</param> 
        /// <param name="Method">需要执行的方法</param> 
        /// <param name="parameters">方法参数</param> 
        private delegate object invokemethod(object Instance, string Method, object[] parameters);
        /// <summary>
        /// Differs from invokemethod by taking a separate object ahead of Instance, so the control
        /// checked for cross-thread access need not be the one whose method runs.
        /// </summary>
        private delegate object invokechildmethod(object InstanceInvokeRequired, object Instance, string Method, object[] parameters);


        /// <summary> 
        /// 用于GrouBox等不能够跨线程调用的控件 
        /// </summary> 
        /// <param name="Instance">执行控件的类控件</param> 
        /// <param name="Property">控件属性名</param> 
        /// <param name="Method">需要执行的方法</param> 
        /// <param name="parameters">方法参数</param> 
        private delegate object invokepmethod(object Instance, string Property, string Method, object[] parameters);

        /// <summary> 
        /// 用于ProgressBar等不能够跨线程调用的控件 
        /// </summary> 
        /// <param name="Instance">执行控件的类控件</param> 
        /// <param name="Property">控件属性名</param> 
        /// <param name="value">控件属性值</param> 
        private delegate void bindvalue(object Instance, string Property, object value);
        #endregion

        /// <summary>
        /// 弹出菜单代理
        /// </summary>
        private delegate void SetVisibleDelegate();

      
    }
}
