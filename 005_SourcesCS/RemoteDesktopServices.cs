/*
 * Wraps Win32 calls for Remote Desktop sessions: IsRemoteSession reads one system metric, and
 * RemoteAddress finds the session of the current process, asks the Remote Desktop Services API for
 * that session's client address and decodes the returned buffer into an IPAddress.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.IO;



namespace TORLATIX.Tools {
	public static class RemoteDesktopServices
	{
		[DllImport("User32.dll", EntryPoint = "GetSystemMetrics", SetLastError = true)]
		private static extern  int GetSystemMetrics(int nIndex);

		[DllImport("Kernel32.dll", SetLastError = true)]
		static extern Int32 GetCurrentProcessId();

		[DllImport("Kernel32.dll", SetLastError = true)]
		static extern Int32 ProcessIdToSessionId(Int32 dwProcessId, out Int32 pSessionId);

		[DllImport("Wtsapi32.dll", SetLastError = true)]
		static extern Int32 WTSQuerySessionInformation(int hServer, int SessionId, WTS_INFO_CLASS WTSInfoClass, out IntPtr ppBuffer, out Int32 pBytesReturned);

		[DllImport("Wtsapi32.dll")]
		static extern void WTSFreeMemory(IntPtr pMemory);
		/// <summary>
		/// Members are numbered implicitly from 0, so their order must match the native enumeration
		/// that WTSQuerySessionInformation expects.
		/// </summary>
		private enum WTS_INFO_CLASS
		{
			WTSInitialProgram,
			WTSApplicationName,
			WTSWorkingDirectory,
			WTSOEMId,
			WTSSessionId,
			WTSUserName,
			WTSWinStationName,
			WTSDomainName,
			WTSConnectState,
			WTSClientBuildNumber,
			WTSClientName,
			WTSClientDirectory,
			WTSClientProductId,
			WTSClientHardwareId,
			WTSClientAddress,
			WTSClientDisplay,
			WTSClientProtocolType,
			WTSIdleTime,
			WTSLogonTime,
			WTSIncomingBytes,
			WTSOutgoingBytes,
			WTSIncomingFrames,
			WTSOutgoingFrames
		}

		public static bool IsRemoteSession() { return GetSystemMetrics(0x1000)!=0; }

		public static IPAddress RemoteAddress()
		{
			int sid;
			ProcessIdToSessionId(GetCurrentProcessId(), out sid);

			IntPtr buf;
			Int32 size=0;
			// A zero return means the query failed, which is reported as IPAddress.None.
			if(WTSQuerySessionInformation(0, sid, WTS_INFO_CLASS.WTSClientAddress, out buf, out size)==0) return IPAddress.None;

			byte[] data=new byte[size];
			Marshal.Copy(buf, data, 0, size);
			// The native buffer is freed right after copying, so all parsing below works on the
			// managed copy.
			WTSFreeMemory(buf);
			BinaryReader reader = new BinaryReader(new MemoryStream(data));
			// Layout read here: a 4-byte address family, 2 skipped bytes, then 16 address bytes
			// for IPv6 or 4 for IPv4; any other family gives IPAddress.None.
			uint family =reader.ReadUInt32();
			reader.ReadUInt16();
			byte[] addr=null;
			if (family == (uint)AddressFamily.InterNetworkV6) addr=reader.ReadBytes(16);
			else if (family == (uint)AddressFamily.InterNetwork) addr = reader.ReadBytes(4);
			else return IPAddress.None;
			return new IPAddress(addr);
			
		}
	}
}
