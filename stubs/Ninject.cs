// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5 (not served here): only the members that
// App_Start/NinjectWebCommon.cs calls. The kernel builds a bound interface with its class, and any other
// class through its widest constructor; Bootstrapper.Initialize hands the kernel to MVC's DependencyResolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ninject.Activation;

namespace Ninject.Activation
{
    public interface IContext { }
}

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();
        object Get(Type type);
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public Binding<T> Bind<T>()
        {
            return new Binding<T>(f => bindings[typeof(T)] = f, this);
        }

        public object Get(Type type)
        {
            Func<object> f;
            if (bindings.TryGetValue(type, out f)) return f();
            var c = type.IsAbstract ? null : type.GetConstructors().OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            // An unbound interface gives null here, while Ninject itself throws an
            // ActivationException.
            return c == null ? null : c.Invoke(c.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }

    public class Binding<T>
    {
        private readonly Action<Func<object>> add;
        private readonly IKernel kernel;

        public Binding(Action<Func<object>> add, IKernel kernel)
        {
            this.add = add;
            this.kernel = kernel;
        }

        public void To<U>() where U : T
        {
            add(() => kernel.Get(typeof(U)));
        }

        public void ToMethod(Func<IContext, T> method)
        {
            // The context is always null here, while Ninject passes a real one.
            add(() => method(null));
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(t => kernel.Get(t), t => Enumerable.Empty<object>());
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    // Starts the IHttpModule bound in the kernel for each application instance.
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication app)
        {
            ((IHttpModule)new Bootstrapper().Kernel.Get(typeof(IHttpModule))).Init(app);
        }

        public void Dispose() { }
    }

    // Nothing here lives per request, so there is nothing to release at its end.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication app) { }

        public void Dispose() { }
    }

    // The application has no injected members, so there is nothing to set up.
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication app) { }

        public void Dispose() { }
    }
}
