// Stand-in for FreshMvvm's FreshIOC (its TinyIoC container): registrations of an interface to an
// implementation, singleton (the default) or one instance per resolve, and constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FreshMvvm
{
    public interface IRegisterOptions
    {
        IRegisterOptions AsSingleton();
        IRegisterOptions AsMultiInstance();
    }

    public interface IFreshIOC
    {
        IRegisterOptions Register<RegisterType, RegisterImplementation>()
            where RegisterType : class
            where RegisterImplementation : class, RegisterType;
        ResolveType Resolve<ResolveType>() where ResolveType : class;
        object Resolve(Type resolveType);
    }

    public static class FreshIOC
    {
        public static IFreshIOC Container { get; } = new FreshIOCContainer();
    }

    public class FreshIOCContainer : IFreshIOC
    {
        class Registration : IRegisterOptions
        {
            public Type Implementation;
            public bool IsSingleton = true;
            public object Instance;

            public IRegisterOptions AsSingleton() { IsSingleton = true; return this; }
            public IRegisterOptions AsMultiInstance() { IsSingleton = false; Instance = null; return this; }
        }

        readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();
        readonly object gate = new object();

        public IRegisterOptions Register<RegisterType, RegisterImplementation>()
            where RegisterType : class
            where RegisterImplementation : class, RegisterType
        {
            var registration = new Registration { Implementation = typeof(RegisterImplementation) };
            lock (gate)
                registrations[typeof(RegisterType)] = registration;
            return registration;
        }

        public ResolveType Resolve<ResolveType>() where ResolveType : class
            => (ResolveType)Resolve(typeof(ResolveType));

        public object Resolve(Type resolveType) => Resolve(resolveType, new Stack<Type>());

        object Resolve(Type resolveType, Stack<Type> resolving)
        {
            Registration registration;
            lock (gate)
                registrations.TryGetValue(resolveType, out registration);

            if (registration == null)
            {
                // An unregistered concrete class is built on each resolve, as TinyIoC does.
                if (resolveType.IsAbstract || resolveType.IsInterface)
                    throw new ResolutionException(resolveType);
                return Construct(resolveType, resolving);
            }

            if (!registration.IsSingleton)
                return Construct(registration.Implementation, resolving);

            lock (registration)
            {
                if (registration.Instance == null)
                    registration.Instance = Construct(registration.Implementation, resolving);
                return registration.Instance;
            }
        }

        bool CanResolve(Type type)
        {
            lock (gate)
                if (registrations.ContainsKey(type))
                    return true;
            return !type.IsAbstract && !type.IsInterface && !type.IsPrimitive && type != typeof(string)
                && type.GetConstructors().Any();
        }

        object Construct(Type type, Stack<Type> resolving)
        {
            if (resolving.Contains(type))
                throw new ResolutionException(type);
            resolving.Push(type);
            try
            {
                // The constructor with the most parameters that can all be resolved is used.
                var constructor = type.GetConstructors()
                    .OrderByDescending(c => c.GetParameters().Length)
                    .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)))
                    ?? throw new ResolutionException(type);
                var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType, resolving)).ToArray();
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException e)
                {
                    throw new ResolutionException(type, e.InnerException);
                }
            }
            finally
            {
                resolving.Pop();
            }
        }
    }

    public class ResolutionException : Exception
    {
        public ResolutionException(Type type, Exception innerException = null)
            : base("Unable to resolve type: " + type.FullName, innerException) { }
    }
}
