/*
 * Adds a NavigateError event to the WinForms WebBrowser by connecting its own sink to the
 * browser's DWebBrowserEvents2 connection point next to the base sink. CreateSink connects the
 * sink and DetachSink disconnects it before the base detaches. The sink turns each NavigateError
 * callback into event arguments with the status code and URL and raises the event through
 * OnNavigateError.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// 带导航错误事件的浏览器
    /// </summary>
    public class HJLWebBrowser : WebBrowser
    {
        public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);

        /// <summary>
        /// 导航出错时触发（状态码及地址来自浏览器的 NavigateError 事件）
        /// </summary>
        public event WebBrowserNavigateErrorEventHandler NavigateError;

        private AxHost.ConnectionPointCookie cookie;

        protected override void CreateSink()
        {
            base.CreateSink();
            // The cookie is kept so DetachSink can disconnect this sink; the sink holds the
            // control so it can raise the event.
            cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, new EventSink(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            // The null check lets DetachSink run when no connection was made, or run a second
            // time.
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            if (NavigateError != null) NavigateError(this, e);
        }

        #region 浏览器事件接收
        /// <summary>
        /// StandardOleMarshalObject makes COM use standard marshaling, so callbacks arrive through
        /// the apartment of the thread that created the sink.
        /// </summary>
        private class EventSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private HJLWebBrowser browser;

            public EventSink(HJLWebBrowser browser)
            {
                this.browser = browser;
            }

            /// <summary>
            /// statusCode and url arrive as variants and are converted here; cancel is left as the
            /// browser passed it.
            /// </summary>
            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                browser.OnNavigateError(new WebBrowserNavigateErrorEventArgs(Convert.ToInt32(statusCode), Convert.ToString(url)));
            }
        }

        /// <summary>
        /// The GUID and DispId 271 identify the browser's event interface and its NavigateError
        /// callback. Only this method is declared because dispatch calls are matched by id.
        /// </summary>
        [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
        public interface DWebBrowserEvents2
        {
            [DispId(271)]
            void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object url, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
        }
        #endregion
    }

    /// <summary>
    /// 导航错误参数
    /// </summary>
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        private int statusCode;
        private string url;

        public WebBrowserNavigateErrorEventArgs(int statusCode, string url)
        {
            this.statusCode = statusCode;
            this.url = url;
        }

        /// <summary>
        /// 错误状态码（如 -2146697211 无法连接服务器）
        /// </summary>
        public int StatusCode
        {
            get { return statusCode; }
        }

        /// <summary>
        /// 出错的地址
        /// </summary>
        public string Url
        {
            get { return url; }
        }
    }
}
