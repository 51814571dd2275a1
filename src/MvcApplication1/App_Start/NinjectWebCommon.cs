/*
 * Sets up Ninject dependency injection for the web application. WebActivatorEx calls Start before
 * the application starts and Stop at shutdown. Start registers the per-request and Ninject HTTP
 * modules, then hands CreateKernel to the shared bootstrapper. The resulting kernel holds the
 * interface-to-class bindings that the controllers' constructors receive.
 */
using System;
using System.Web;
using System.Web.UI;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Ninject;
using Ninject.Web.Common;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(MvcApplication1.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(MvcApplication1.App_Start.NinjectWebCommon), "Stop")]

namespace MvcApplication1.App_Start
{
    using MvcApplication1.Models;
    using Ninject.Activation;
    using System.Web.Http;
    using System.Web.Http.Dependencies;
    using System.Web.Http.Filters;

    public static class NinjectWebCommon 
    {
        /// <summary>
        /// One bootstrapper is shared by Start and Stop, so Stop acts on the kernel that Start
        /// initialized.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        /// <summary>
        /// Starts the application
        /// </summary>
        public static void Start() 
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Binds Func<IKernel> so components can obtain the kernel when the function is
                // called, rather than at construction time.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<System.Web.IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // If any binding step fails, the partly configured kernel is disposed before the
                // exception is rethrown, so the startup error still surfaces.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            // Ninject's default transient scope means each controller constructor parameter of
            // these interface types gets a new instance of the bound class.
            kernel.Bind<ITeacher>().To<tacher>();
            kernel.Bind<IStudent>().To<stdent>();
            kernel.Bind<IAdmin>().To<admn>();
        }        
    }
}
