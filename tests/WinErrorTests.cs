/*
 * Checks how WinError builds its message from a native error code. Each expected message is the
 * system text for the code, then optional "Class:" and "Operation:" lines, each ending in a
 * newline. The last test takes the code from a failed native call instead of passing it in.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Xunit;

namespace NetworkGuidReset.Command
{
    public class WinErrorTests
    {
        /// <summary>
        /// SetLastError makes the runtime keep the error a failing chdir sets, so a WinError built
        /// without a code can pick it up.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        static extern int chdir(string path);

        static string SystemMessage(int error)
        {
            return new Win32Exception(error).Message + Environment.NewLine;
        }

        [Fact]
        public void ReportsCodeWithSystemMessage()
        {
            WinError winError = new WinError(WinError.ERROR_ACCESS_DENIED);
            Assert.Equal(5, winError.NativeErrorCode);
            Assert.Equal(SystemMessage(5), winError.Message);
        }

        [Fact]
        public void ListsClassAndOperationAfterSystemMessage()
        {
            WinError winError = new WinError(WinError.ERROR_NO_NETWORK, typeof(WinErrorTests), "Connect");
            Assert.Equal(1222, winError.NativeErrorCode);
            // For 1222 the message is the system text, then the type's short name, then the
            // operation.
            Assert.Equal(SystemMessage(1222) + "Class: WinErrorTests" + Environment.NewLine
                + "Operation: Connect" + Environment.NewLine, winError.Message);
        }

        [Fact]
        public void ListsNullOperationAsEmpty()
        {
            WinError winError = new WinError(5, typeof(WinErrorTests), null);
            Assert.StartsWith(SystemMessage(5), winError.Message);
            Assert.EndsWith(Environment.NewLine + "Operation: " + Environment.NewLine, winError.Message);
        }

        [Fact]
        public void TakesLastWin32Error()
        {
            // chdir returns -1 on failure, and a missing folder sets error 2.
            Assert.Equal(-1, chdir("/no/such/folder"));
            WinError winError = new WinError(typeof(WinErrorTests), "chdir");
            Assert.Equal(2, winError.NativeErrorCode);
        }
    }
}
