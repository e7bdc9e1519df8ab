using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Acrobat;
using Xunit;

namespace Tests
{
    public class EventProviderTests
    {
        private sealed class ConnectionPoint : IConnectionPoint
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            private int next = 1;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = next++;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
            public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        }

        private sealed class Container : IConnectionPointContainer
        {
            public readonly ConnectionPoint Point = new ConnectionPoint();
            public Guid Asked;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Asked = riid;
                ppCP = Point;
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        }

        [Fact]
        public void StopHandlersAreAdvisedRaisedAndUnadvised()
        {
            Container container = new Container();
            _AcroAXDocEventSink_EventProvider provider = new _AcroAXDocEventSink_EventProvider(container);
            int first = 0, second = 0;
            _AcroAXDocEventSink_StopEventHandler a = () => first++, b = () => second++;

            provider.add_Stop(a);
            provider.add_Stop(b);
            Assert.Equal(typeof(_AcroAXDocEventSink).GUID, container.Asked);
            Assert.Equal(2, container.Point.Sinks.Count);
            foreach (_AcroAXDocEventSink sink in container.Point.Sinks.Values.ToList())
            {
                sink.Stop();
            }
            Assert.Equal(1, first);
            Assert.Equal(1, second);

            provider.remove_Stop(() => { });
            provider.remove_Stop(a);
            Assert.Single(container.Point.Sinks);
            ((_AcroAXDocEventSink)container.Point.Sinks.Values.Single()).Stop();
            Assert.Equal(1, first);
            Assert.Equal(2, second);

            provider.Dispose();
            Assert.Empty(container.Point.Sinks);
        }
    }
}
