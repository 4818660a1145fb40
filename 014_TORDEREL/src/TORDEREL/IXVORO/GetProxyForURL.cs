/*
 * Finds the proxy server for one web address through WinHTTP automatic proxy detection.
 * getUnmanagedProxyForUrl opens a session, fills an options struct asking for detection over DHCP
 * and DNS, and passes it with an empty result struct by reference to WinHttpGetProxyForUrl. It
 * then closes the session and returns the proxy string the native call wrote. The structs mirror
 * native layouts, so their field order must not change.
 */
namespace TORDEREL.IXVORO {
    using System;
    using System.Runtime.InteropServices;

    public class GetProxyForURL {
        // Constants for all flags can be found here:
        // https://docs.microsoft.com/en-us/windows/win32/api/winhttp/ns-winhttp-winhttp_autoproxy_options

        // Auto proxy options
        private const int WINHTTP_ACCESS_TYPE_DEFAULT_PROXY = 0;
        private const int WINHTTP_ACCESS_TYPE_NO_PROXY = 1;
        private const int WINHTTP_ACCESS_TYPE_NAMED_PROXY = 3;

        // Automatic proxy detection constants
        private const int WINHTTP_AUTOPROXY_AUTO_DETECT = 0x00000001;
        private const int WINHTTP_AUTOPROXY_CONFIG_URL = 0x00000002;
        private const int WINHTTP_AUTOPROXY_RUN_INPROCESS = 0x00010000;
        private const int WINHTTP_AUTOPROXY_RUN_OUTPROCESS_ONLY = 0x00020000;

        // Auto detection constants
        private const int WINHTTP_AUTO_DETECT_TYPE_DHCP = 0x00000001;
        private const int WINHTTP_AUTO_DETECT_TYPE_DNS_A = 0x00000002;

        /// <summary>
        /// Sequential layout with Unicode charset keeps fields in declared order and marshals
        /// strings as wide-character pointers, as the native struct expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WINHTTP_AUTOPROXY_OPTIONS {
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwFlags;
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwAutoDetectFlags;
            public String lpszAutoConfigUrl;
            public IntPtr lpvReserved;
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwReserved;
            /// <summary>
            /// Without an explicit MarshalAs, a Boolean struct field marshals as a 4-byte Win32
            /// BOOL.
            /// </summary>
            public Boolean fAutoLoginIfChallenged;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WINHTTP_PROXY_INFO {
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwAccessType;
            /// <summary>
            /// Written by the native call and copied back into a managed string when the ref struct
            /// returns.
            /// </summary>
            public String lpszProxy;
            public String lpszProxyBypass;
        }

        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr WinHttpOpen(
            string pwszUserAgent,
            Int32 dwAccessType,
            IntPtr pwszProxyName,
            IntPtr pwszProxyBypass,
            Int32 dwFlags);

        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern Boolean WinHttpCloseHandle(IntPtr hInternet);

        [DllImport("winhttp.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern Boolean WinHttpGetProxyForUrl(
            IntPtr hSession,
            string lpcwszUrl,
            ref WINHTTP_AUTOPROXY_OPTIONS pAutoProxyOptions,
            ref WINHTTP_PROXY_INFO pProxyInfo);

        [StructLayout(LayoutKind.Sequential)]
        private struct WINHTTP_PROXY_INFO_NATIVE {
            public Int32 dwAccessType;
            public IntPtr lpszProxy;
            public IntPtr lpszProxyBypass;
        }

        [DllImport("winhttp.dll", EntryPoint = "WinHttpGetProxyForUrl", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Boolean WinHttpGetProxyForUrl(
            IntPtr hSession,
            string lpcwszUrl,
            ref WINHTTP_AUTOPROXY_OPTIONS pAutoProxyOptions,
            ref WINHTTP_PROXY_INFO_NATIVE pProxyInfo);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        /// <summary>
        /// Zero pointers tell WinHttpOpen there is no named proxy and no bypass list.
        /// </summary>
        private IntPtr WINHTTP_NO_PROXY_NAME = System.IntPtr.Zero;
        private IntPtr WINHTTP_NO_PROXY_BYPASS = System.IntPtr.Zero;

        public GetProxyForURL() {

        }

        public string getUnmanagedProxyForUrl(string url) {
            // Open WinHttp session
            IntPtr hSession = WinHttpOpen("Test App", WINHTTP_ACCESS_TYPE_DEFAULT_PROXY, WINHTTP_NO_PROXY_NAME, WINHTTP_NO_PROXY_BYPASS, 0);

            // Declare and set up options and proxy info
            WINHTTP_AUTOPROXY_OPTIONS AutoProxyOptions = new WINHTTP_AUTOPROXY_OPTIONS();
            WINHTTP_PROXY_INFO ProxyInfo = new WINHTTP_PROXY_INFO();

            // Auto-detect alone means lpszAutoConfigUrl stays null, so WinHTTP must discover the
            // configuration itself.
            AutoProxyOptions.dwFlags = WINHTTP_AUTOPROXY_AUTO_DETECT;
            // Allows both discovery methods: 0x1 | 0x2 gives 3.
            AutoProxyOptions.dwAutoDetectFlags = WINHTTP_AUTO_DETECT_TYPE_DHCP | WINHTTP_AUTO_DETECT_TYPE_DNS_A;

            // Call WinHttpGetProxyForUrl using already set up options and proxy info
            WINHTTP_PROXY_INFO_NATIVE NativeProxyInfo = new WINHTTP_PROXY_INFO_NATIVE();
            WinHttpGetProxyForUrl(hSession, url, ref AutoProxyOptions, ref NativeProxyInfo);
            ProxyInfo.dwAccessType = NativeProxyInfo.dwAccessType;
            ProxyInfo.lpszProxy = Marshal.PtrToStringUni(NativeProxyInfo.lpszProxy);
            ProxyInfo.lpszProxyBypass = Marshal.PtrToStringUni(NativeProxyInfo.lpszProxyBypass);
            if (NativeProxyInfo.lpszProxy != IntPtr.Zero) GlobalFree(NativeProxyInfo.lpszProxy);
            if (NativeProxyInfo.lpszProxyBypass != IntPtr.Zero) GlobalFree(NativeProxyInfo.lpszProxyBypass);

            // Close WinHttp session
            WinHttpCloseHandle(hSession);

            // ProxyInfo started zeroed, so if no proxy is found or the call fails, this returns
            // null.
            return ProxyInfo.lpszProxy;
        }
    }
}
