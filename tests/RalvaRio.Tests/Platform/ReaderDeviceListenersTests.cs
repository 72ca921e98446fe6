/*
 * Checks by reflection the Register metadata on each Cognex reader listener interface in the Java
 * binding. The interface's connector must name an invoker type in the same assembly that
 * implements the interface and has the (IntPtr, JniHandleOwnership) constructor that wraps a Java
 * object.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Com.Cognex.Mobile.Barcode.Sdk;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    public class ReaderDeviceListenersTests
    {
        // Android finds a Java listener's managed wrapper and each callback's marshaller through the binding's Register connectors.
        [Theory]
        [InlineData(typeof(ReaderDevice.IReaderDeviceListener))]
        [InlineData(typeof(ReaderDevice.IOnConnectionCompletedListener))]
        [InlineData(typeof(ReaderDevice.IOnSymbologyListener))]
        public void EachReaderListenersConnectorsNameItsInvokerAndTheHandlersItHolds(Type listener)
        {
            // Connector strings join nested type names with a slash, where reflection expects a
            // plus.
            var invokerName = listener.GetCustomAttribute<RegisterAttribute>().Connector.Replace('/', '+');
            var invoker = listener.Assembly.GetType(invokerName);
            Assert.NotNull(invoker);
            Assert.True(listener.IsAssignableFrom(invoker));
            Assert.NotNull(invoker.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) }));

            foreach (var method in listener.GetMethods())
            {
                // A method's connector holds the handler getter's name, a colon, then the name of
                // the type declaring it.
                var connector = method.GetCustomAttribute<RegisterAttribute>().Connector.Split(':');
                var handlerType = Type.GetType(connector[1].Replace('/', '+'));
                Assert.Same(invoker, handlerType);
                var handler = handlerType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.NonPublic);
                Assert.NotNull(handler);
                // The getter returns the marshalling delegate, which takes the JNI environment and
                // the Java object besides one IntPtr per listener parameter, hence the count plus
                // 2.
                var marshaller = (Delegate)handler.Invoke(null, null);
                Assert.Equal(method.GetParameters().Length + 2, marshaller.Method.GetParameters().Length);
                Assert.True(marshaller.Method.GetParameters().All(parameter => parameter.ParameterType == typeof(IntPtr)));
            }
        }
    }
}
