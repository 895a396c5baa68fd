/*
 * Windows error exception that tags an error code with the class and operation that raised it,
 * stored in Data under "Class" and "Operation". Message rebuilds the text on each read: the base
 * system message, then one "key: value" line per Data entry.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace NetworkGuidReset.Command
{
    class WinError : Win32Exception
    {    
        #region Definitions

        /// <summary>
        /// Named Win32 error codes for callers to pass in or compare against; ERROR_SUCCESS and
        /// NO_ERROR share the value 0.
        /// </summary>
        public const int
        ERROR_SUCCESS = 0,
        NO_ERROR = 0,
        ERROR_ACCESS_DENIED = 5,
        ERROR_NO_NET_OR_BAD_PATH = 1203,
        ERROR_NO_NETWORK = 1222,
        ERROR_HOST_NOT_FOUND = 11001,
        ERROR_DEVICE_IN_USE = 2404,
        ERROR_EXTENDED_ERROR = 1208,
        ERROR_SERVICE_EXISTS = 1073,
        ERROR_SUCCESS_REBOOT_REQUIRED = 3010,
        ERROR_BAD_NETPATH = 53,
        ERROR_BAD_NET_NAME = 67,
        ERROR_LOGON_FAILURE = 1326,
        ERROR_INVALID_PARAMETER = 87,
        ERROR_SUCCESS_REBOOT_INITIATED = 1641,
        ERROR_CANCELLED = 1223,
        ERROR_UNKNOWN_PRODUCT = 1605,
        ERROR_NO_MORE_ITEMS = 259,
        ERROR_MORE_DATA = 234,
        ERROR_BAD_PROFILE = 1206,
        ERROR_CANNOT_OPEN_PROFILE = 1205,
        ERROR_BAD_PROVIDER = 1204,
        ERROR_NOT_CONNECTED = 2250,
        ERROR_OPEN_FILES = 2401,
        ERROR_ACCOUNT_DISABLED = 1331,
        ERROR_INVALID_LOGON_TYPE = 1367,
        ERROR_INVALID_PASSWORD = 1216,
        ERROR_INVALID_ADDRESS = 487,
        ERROR_ALREADY_ASSIGNED = 85,
        ERROR_BAD_DEVICE = 1200,
        ERROR_SERVICE_NOT_FOUND = 1243,
        ERROR_SERVICE_DOES_NOT_EXIST = 1060,
        ERROR_WRONG_LEVEL = 124,
        ERROR_SERVICE_NOT_ACTIVE = 1062;

        #endregion

        public WinError(int error)
            : base(error)
        {
        }

        public WinError(int error, Type type, string method)
            : base(error)
        {
            // Dictionary-style Add throws on a repeated key; each constructor adds each key once.
            // A null type fails here at type.Name.
            this.Data.Add("Class", type.Name);
            this.Data.Add("Operation", method);
        }

        /// <summary>
        /// No code is passed, so the parameterless base constructor takes the thread's last Win32
        /// error.
        /// </summary>
        public WinError(Type type, string method)
        {
            this.Data.Add("Class", type.Name);
            this.Data.Add("Operation", method);
        }

        public override string Message
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(base.Message);
                foreach (object key in Data.Keys)
                {
                    // Data holding Class=Foo and Operation=Open yields the lines "Class: Foo" and
                    // "Operation: Open" after the base message.
                    stringBuilder.AppendFormat("{0}: {1}", key.ToString(), Data[key]);
                    stringBuilder.AppendLine();
                }
                return stringBuilder.ToString();
            }
        }
    }
}
