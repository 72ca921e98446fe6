using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Tests.Controls;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// Test double of the services the screens resolve: each call answers with the handler set for
    /// its method name (calls are recorded), else with the return type's default. Registers itself
    /// for every service the screens' page models take.
    /// </summary>
    public class ScreenServices : DispatchProxy
    {
        public static readonly Dictionary<string, Func<object[], object>> Handlers = new Dictionary<string, Func<object[], object>>();
        public static readonly List<string> Calls = new List<string>();

        public static void Reset()
        {
            FormsPlatform.Init();
            Handlers.Clear();
            Calls.Clear();
            foreach (var service in new[] { typeof(IClientService), typeof(INavigationService), typeof(IAppService), typeof(ISecurityService),
                typeof(IAmplitudeService), typeof(IPersistenceService), typeof(ILoggingService), typeof(IPermissionService) })
            {
                var fake = Fake(service);
                // The container builds what it resolves; the fake is handed to it as the singleton it keeps.
                var registration = typeof(IFreshIOC).GetMethod(nameof(IFreshIOC.Register)).MakeGenericMethod(service, fake.GetType()).Invoke(FreshIOC.Container, null);
                registration.GetType().GetField("Instance").SetValue(registration, fake);
            }
            Handlers["Theme"] = args => new Theme();
        }

        /// <summary>A fake of the interface; an interface-typed answer with no handler is a fake too.</summary>
        static object Fake(Type service) => typeof(DispatchProxy).GetMethods().First(m => m.Name == nameof(Create) && m.GetGenericArguments().Length == 2)
            .MakeGenericMethod(service, typeof(ScreenServices)).Invoke(null, null);

        public static T Get<T>() where T : class => FreshIOC.Container.Resolve<T>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            string name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
            lock (Calls)
                Calls.Add(name);
            object result = Handlers.TryGetValue(name, out var handler) ? handler(args) : null;
            Type type = method.ReturnType;
            return ServiceFake.Answer(type, result ?? (type.IsInterface ? Fake(type) : null));
        }
    }
}
