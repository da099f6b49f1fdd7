using System;
using Melvidor.View.Implementations;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class PageBridgeTests
    {
        [Fact]
        public void UnknownServiceResolvesToNothing()
        {
            // The page names a service class; a name no page service carries gives null, which the
            // bridge then calls into (JsProxyAsync.Invoke), so the page sees the call fail.
            var resolver = new ServiceResolver(new EmptyProvider());

            Assert.Null(resolver.GetService("NoSuchService", null));
        }

        private sealed class EmptyProvider : IServiceProvider
        {
            public object GetService(Type serviceType) => null;
        }
    }
}
