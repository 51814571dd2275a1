// Stand-in for WebActivatorEx (not served here): through System.Web's own PreApplicationStartMethod it calls
// the methods named by WebActivatorEx.PreApplicationStartMethod in this assembly before the application starts,
// and those named by ApplicationShutdownMethod when its domain unloads.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationMethodAttribute), "Activate")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public abstract class ActivationMethodAttribute : Attribute
    {
        private readonly Type type;
        private readonly string methodName;

        protected ActivationMethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public static void Activate()
        {
            Invoke<PreApplicationStartMethodAttribute>();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Invoke<ApplicationShutdownMethodAttribute>();
        }

        private static void Invoke<T>() where T : ActivationMethodAttribute
        {
            // Runs methods in the order the attributes are found; WebActivatorEx sorts them by
            // Order, which this stub lacks.
            foreach (T a in typeof(T).Assembly.GetCustomAttributes(typeof(T), false))
                a.type.GetMethod(a.methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    public sealed class PreApplicationStartMethodAttribute : ActivationMethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public sealed class ApplicationShutdownMethodAttribute : ActivationMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }
}
