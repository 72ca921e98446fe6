using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using FreshMvvm;

namespace RalvaRio.Tests.Core.Services
{
    /// <summary>
    /// Answers every call of a service interface with the handler set for its method name, else
    /// with the return type's default (a finished task for async methods).
    /// </summary>
    public class ServiceFake : DispatchProxy
    {
        public static readonly Dictionary<string, Func<object[], object>> Handlers = new Dictionary<string, Func<object[], object>>();

        public static T Create<T>() where T : class => DispatchProxy.Create<T, ServiceFake>();

        /// <summary>
        /// Registers a fake as T's singleton in the app's container, unless other tests have
        /// registered T already.
        /// </summary>
        public static void RegisterUnlessResolvable<T>() where T : class
        {
            try
            {
                FreshIOC.Container.Resolve<T>();
                return;
            }
            catch (ResolutionException)
            {
            }
            Register<T>();
        }

        /// <summary>Registers a fake as T's singleton in the app's container.</summary>
        public static void Register<T>() where T : class
        {
            T fake = Create<T>();
            object registration = typeof(IFreshIOC).GetMethod(nameof(IFreshIOC.Register)).MakeGenericMethod(typeof(T), fake.GetType()).Invoke(FreshIOC.Container, null);
            registration.GetType().GetField("Instance").SetValue(registration, fake);
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            string name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            return Answer(method.ReturnType, Handlers.TryGetValue(name, out var handler) ? handler(args) : null);
        }

        /// <summary>The handler's result as the return type wants it, else the type's default (a finished task for async methods).</summary>
        public static object Answer(Type type, object result)
        {
            if (type == typeof(void) || type == typeof(Task)) return result ?? Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                Type inner = type.GetGenericArguments()[0];
                if (result != null && type.IsInstanceOfType(result)) return result;
                object value = result ?? (inner.IsValueType ? Activator.CreateInstance(inner) : null);
                return typeof(Task).GetMethods().First(m => m.Name == nameof(Task.FromResult)).MakeGenericMethod(inner).Invoke(null, new[] { value });
            }
            return result ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
        }
    }
}
