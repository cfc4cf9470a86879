/// <summary>
/// A 4-byte slot that holds a GCHandle, as the module's handle helpers read it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct HandleSlot {
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
internal struct LoginWrapperHandle {
}
internal struct ZenterixRegInfo {
}
public delegate void delegateLoginSdkSendToApp(byte[] data);
public delegate void delegateLoginSdkSendToServer(long requestId, string data);
namespace UdbLogin {
    /// <summary>
    /// The native watcher that the login SDK sends through: its vtable slot at 0, the wrapper's
    /// handle at byte 4.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct UDBWatcher {
    }
    /// <summary>
    /// Takes what the login SDK sends through the watcher and raises it to the client as events.
    /// </summary>
    public class LoginWrapper : System.IDisposable {
        public event delegateLoginSdkSendToApp EventLoginSdkSendToApp;
        public event delegateLoginSdkSendToServer EventLoginSdkSendToServer;
        unsafe UDBWatcher* watcher_;
        public unsafe LoginWrapper() {
            watcher_ = (UDBWatcher*)Module1.@new((uint)sizeof(UDBWatcher));
            Module1.CreateLoginWrapperHandle((LoginWrapperHandle*)((nint)watcher_ + 4), this);
        }
        /// <summary>
        /// Copies length bytes, so handlers may keep them after the call.
        /// </summary>
        public unsafe void LoginSdkSendToApp(sbyte* data, uint length) {
            byte[] bytes = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)data, bytes, 0, (int)length);
            delegateLoginSdkSendToApp el = EventLoginSdkSendToApp;
            if (el != null) {
                el(bytes);
            }
        }
        /// <summary>
        /// The data is read to its first zero byte; the id is cast unchecked, as the proxy's are.
        /// </summary>
        public unsafe void LoginSdkSendToServer(ulong requestId, sbyte* data) {
            delegateLoginSdkSendToServer el = EventLoginSdkSendToServer;
            if (el != null) {
                el((long)requestId, new string(data));
            }
        }
        public unsafe void Dispose() {
            if (watcher_ != null) {
                Module1.FreeLoginWrapperHandle((LoginWrapperHandle*)((nint)watcher_ + 4));
                Module1.delete(watcher_);
                watcher_ = null;
            }
        }
    }
}
