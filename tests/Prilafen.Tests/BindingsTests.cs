using System;
using System.Reflection;
using Android.Runtime;
using Xunit;

namespace Prilafen.Tests
{
    // The binding parts are joined to their host: a call through a binding's public surface
    // reaches JNIEnv with the Java class, method and signature its Register attributes declare.
    public class BindingsTests
    {
        static string Declared(Type type, MethodBase member)
        {
            var cls = type.GetCustomAttribute<RegisterAttribute>();
            var method = member.GetCustomAttribute<RegisterAttribute>();
            return cls.Name + "." + (method.Name == ".ctor" ? "<init>" : method.Name) + method.Signature;
        }

        [Fact]
        public void StaticCallReachesTheDeclaredJavaMethod()
        {
            var type = typeof(DE.Ixrono.Android.Widget.Crouton.Crouton);

            DE.Ixrono.Android.Widget.Crouton.Crouton.CancelAllCroutons();

            Assert.Equal(Declared(type, type.GetMethod("CancelAllCroutons")), JNIEnv.LastCall);
        }

        [Fact]
        public void ConstructorReachesTheDeclaredJavaConstructor()
        {
            var type = typeof(Org.Taltavo.Libaxolotl.AxolotlAddress);

            var address = new Org.Taltavo.Libaxolotl.AxolotlAddress("+15550100", 1);

            Assert.Equal(Declared(type, type.GetConstructor(new[] { typeof(string), typeof(int) })), JNIEnv.LastCall);
            Assert.NotEqual(IntPtr.Zero, address.Handle);
        }
    }
}
