// Stand-in for the ctHyperLink ActiveX control, which needs COM and the registered control and so
// cannot run here. It is not the control: it plays its connection point container and connection
// point, raises its events as clicks and mouse moves would, answers AboutBox with one line, and does
// the runtime's step of creating the event provider at the first handler. It is compiled into the
// example and the tests, never into the library.
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CTHYPERLINKLib.Stubs {
    
    public sealed class CtHyperLinkControl : _DCtHyperLink, UCOMIConnectionPointContainer {
        
        private const int S_OK = 0;
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = new Guid("B196B286-BAB4-101A-B69C-00AA00341D07");
        
        private delegate int QueryInterfaceSlot(IntPtr self, ref Guid iid, out IntPtr ppv);
        private delegate int CountSlot(IntPtr self);
        private delegate int AdviseSlot(IntPtr self, IntPtr sink, out int cookie);
        private delegate int UnadviseSlot(IntPtr self, int cookie);
        private delegate int NotImplementedSlot(IntPtr self, IntPtr argument);
        
        // One delegate per slot, kept in fields so that none is collected while the vtable points at it.
        private readonly QueryInterfaceSlot m_QueryInterface;
        private readonly CountSlot m_AddRef;
        private readonly CountSlot m_Release;
        private readonly AdviseSlot m_Advise;
        private readonly UnadviseSlot m_Unadvise;
        private readonly NotImplementedSlot m_NotImplemented;
        
        // The connection point as COM sees it: a pointer to its vtable, followed by the vtable itself.
        private readonly IntPtr m_Block;
        private readonly Dictionary<int, _DCtHyperLinkEvents> m_Sinks = new Dictionary<int, _DCtHyperLinkEvents>();
        private int m_LastCookie = 0;
        
        // Held while the connection point is referenced, so that the runtime's last Release, which
        // may come from a finalizer, still finds this object and its delegates.
        private GCHandle m_Alive;
        
        /// <summary>
        /// The connection point's reference count, kept by its AddRef and Release.
        /// </summary>
        public int References { get; private set; }
        
        public CtHyperLinkControl() {
            m_QueryInterface = QueryInterface;
            m_AddRef = AddRef;
            m_Release = Release;
            m_Advise = Advise;
            m_Unadvise = Unadvise;
            m_NotImplemented = (self, argument) => E_NOTIMPL;
            // IConnectionPoint's order: QueryInterface, AddRef, Release, GetConnectionInterface,
            // GetConnectionPointContainer, Advise, Unadvise, EnumConnections.
            Delegate[] slots = { m_QueryInterface, m_AddRef, m_Release, m_NotImplemented, m_NotImplemented, m_Advise, m_Unadvise, m_NotImplemented };
            m_Block = Marshal.AllocHGlobal(IntPtr.Size * (slots.Length + 1));
            Marshal.WriteIntPtr(m_Block, m_Block + IntPtr.Size);
            for (int index = 0; index < slots.Length; index++) {
                Marshal.WriteIntPtr(m_Block, IntPtr.Size * (index + 1), Marshal.GetFunctionPointerForDelegate(slots[index]));
            }
        }
        
        /// <summary>
        /// The runtime's step at the first handler: the provider named by ComEventInterface, with
        /// this control as its container.
        /// </summary>
        public _DCtHyperLinkEvents_Event CreateEventProvider() {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DCtHyperLinkEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_DCtHyperLinkEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }
        
        public void AboutBox() {
            Console.WriteLine("About ctHyperLink: this is the ctHyperLink control's About box, played by the stand-in.");
        }
        
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        
        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) {
            if (riid != typeof(_DCtHyperLinkEvents).GUID) {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = (UCOMIConnectionPoint)Marshal.GetObjectForIUnknown(m_Block);
        }
        
        public void RaiseClick() { Raise(sink => sink.Click()); }
        
        public void RaiseDblClick() { Raise(sink => sink.DblClick()); }
        
        public void RaiseMouseDown(short button, short shift, int x, int y) { Raise(sink => sink.MouseDown(button, shift, x, y)); }
        
        public void RaiseMouseMove(short button, short shift, int x, int y) { Raise(sink => sink.MouseMove(button, shift, x, y)); }
        
        public void RaiseMouseUp(short button, short shift, int x, int y) { Raise(sink => sink.MouseUp(button, shift, x, y)); }
        
        public void RaiseMouseOn() { Raise(sink => sink.MouseOn()); }
        
        private void Raise(Action<_DCtHyperLinkEvents> call) {
            foreach (_DCtHyperLinkEvents sink in new List<_DCtHyperLinkEvents>(m_Sinks.Values)) {
                call(sink);
            }
        }
        
        private int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv) {
            if (iid != IID_IUnknown && iid != IID_IConnectionPoint) {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = m_Block;
            AddRef(self);
            return S_OK;
        }
        
        private int AddRef(IntPtr self) {
            if (this.References++ == 0) {
                m_Alive = GCHandle.Alloc(this);
            }
            return this.References;
        }
        
        private int Release(IntPtr self) {
            if (--this.References == 0) {
                m_Alive.Free();
            }
            return this.References;
        }
        
        private int Advise(IntPtr self, IntPtr sink, out int cookie) {
            cookie = ++m_LastCookie;
            m_Sinks.Add(cookie, (_DCtHyperLinkEvents)Marshal.GetObjectForIUnknown(sink));
            return S_OK;
        }
        
        private int Unadvise(IntPtr self, int cookie) {
            return m_Sinks.Remove(cookie) ? S_OK : CONNECT_E_NOCONNECTION;
        }
    }
}
