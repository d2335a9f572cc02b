using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DRARINIX.EnSuiteUIUtility;

namespace EnSuite.Tests
{
    // The application the CAD documents of the tests belong to (no document open, nothing full screen): every call
    // answers with a default, and the arguments of the document it is asked to create are kept.
    internal class TestApplication : RealProxy
    {
        public object[] Created;

        public TestApplication() : base(typeof(IAppInterface)) { }

        public IAppInterface Interface { get { return (IAppInterface)GetTransparentProxy(); } }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            if (call.MethodName == "CreateDocument" && call.ArgCount == 2)
                Created = call.Args[1] as object[];
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            object result = type == typeof(string) ? "EnSuite" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
