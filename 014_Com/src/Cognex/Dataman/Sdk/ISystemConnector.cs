/*
 * Declares the managed binding for the Java interface com/cognex/dataman/sdk/SystemConnector. Each
 * member carries a Register attribute that gives the Java method name, its JNI signature and a
 * handler getter on ISystemConnectorInvoker in the XamarinDataManLibrary assembly, which is how
 * managed calls and Java callbacks are routed. Closing, disposal and Java peer identity come from
 * the inherited interfaces.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
    /// <summary>
    /// The third argument names the invoker type that wraps a Java object of this interface when it
    /// is handed to managed code.
    /// </summary>
    [Register("com/cognex/dataman/sdk/SystemConnector", "", "Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker")]
    public interface ISystemConnector : global::Java.IO.ICloseable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Only a getter is registered, so this is read-only from managed code; it maps to
        /// getLastOperationTime, which returns java.util.Date.
        /// </summary>
        global::Java.Util.Date LastOperationTime {
            [Register ("getLastOperationTime", "()Ljava/util/Date;", "GetGetLastOperationTimeHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
            get;
        }

        /// <summary>
        /// Each accessor has its own Register attribute, so getLogger and setLogger are bound
        /// separately.
        /// </summary>
        global::Com.Cognex.Dataman.Sdk.ILogger Logger {
            [Register ("getLogger", "()Lcom/cognex/dataman/sdk/Logger;", "GetGetLoggerHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
            get;
            [Register ("setLogger", "(Lcom/cognex/dataman/sdk/Logger;)V", "GetSetLogger_Lcom_cognex_dataman_sdk_Logger_Handler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
            set;
        }

        global::Com.Cognex.Dataman.Sdk.SystemConnectorState State {
            [Register ("getState", "()Lcom/cognex/dataman/sdk/SystemConnectorState;", "GetGetStateHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
            get;
        }

        /// <summary>
        /// The two Open overloads differ only by the trailing int in the JNI signature, with and
        /// without I; both return void.
        /// </summary>
        [Register ("open", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOpen_Ljava_lang_String_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        void Open (string p0, string p1);

        [Register ("open", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOpen_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        void Open (string p0, string p1, int p2);

        /// <summary>
        /// The signature "([BII)I" means a byte array and two ints in, an int out; the next
        /// overload adds one more int.
        /// </summary>
        [Register ("read", "([BII)I", "GetRead_arrayBIIHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        int Read (byte[] p0, int p1, int p2);

        [Register ("read", "([BIII)I", "GetRead_arrayBIIIHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        int Read (byte[] p0, int p1, int p2, int p3);

        /// <summary>
        /// The next overload keeps the same Java name and adds a java.lang.Object argument.
        /// </summary>
        [Register ("sendMessageToHandler", "(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;)V", "GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Handler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        void SendMessageToHandler (global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType p0);

        [Register ("sendMessageToHandler", "(Lcom/cognex/dataman/sdk/SystemConnectorMessageType;Ljava/lang/Object;)V", "GetSendMessageToHandler_Lcom_cognex_dataman_sdk_SystemConnectorMessageType_Ljava_lang_Object_Handler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        void SendMessageToHandler (global::Com.Cognex.Dataman.Sdk.SystemConnectorMessageType p0, global::Java.Lang.Object p1);

        /// <summary>
        /// The signature "([B)V" means it takes a byte array and returns nothing.
        /// </summary>
        [Register ("writeBytesOnExecutor", "([B)V", "GetWriteBytesOnExecutor_arrayBHandler:Com.Cognex.Dataman.Sdk.ISystemConnectorInvoker, XamarinDataManLibrary")]
        void WriteBytesOnExecutor (byte[] p0);
    }
}
