namespace Acrobat
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _AcroAXDocEventSink_EventProvider {
        
        /// <summary>
        /// Unadvises every sink helper still subscribed and releases the connection point,
        /// leaving both fields null as the last remove_Stop does. Dispose calls it; as a
        /// finalizer would, it lets no exception out.
        /// </summary>
        // Dispose calls Finalize() by name, which a destructor would not allow.
#pragma warning disable CS0465
        public void Finalize() {
#pragma warning restore CS0465
            lock (this) {
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = m_ConnectionPoint;
                System.Collections.ArrayList helpers = m_aEventSinkHelpers;
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
                if (connectionPoint == null) {
                    return;
                }
                foreach (_AcroAXDocEventSink_SinkHelper helper in helpers) {
                    try {
                        connectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    catch (Exception) {
                    }
                }
                try {
                    Marshal.ReleaseComObject(connectionPoint);
                }
                catch (Exception) {
                }
            }
        }
    }
}
