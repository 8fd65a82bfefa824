/*
 * Declares the COM-facing types for the ctHyperLink control's events. The coclass interface
 * ctHyperLink combines the default interface with the event interface. That event interface
 * carries the ComEventInterface attribute, which names the source interface _DCtHyperLinkEvents
 * and the provider class. The provider implements each event explicitly by handing the delegate to
 * its own add_ and remove_ method. Its Finalize unadvises the sink helpers and releases the
 * connection point when the caller is done.
 */
#pragma warning disable 1591

namespace CTHYPERLINKLib {
    
    /// <summary>
    /// The coclass interface that user code creates with new ctHyperLink(); it carries the GUID of
    /// the default interface _DCtHyperLink, which a cast of the control to ctHyperLink asks for.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5628C5C4-CCD5-11D4-A1FF-00E098856412")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(ctHyperLinkClass))]
    public interface ctHyperLink : _DCtHyperLink, _DCtHyperLinkEvents_Event {
    }
    
    /// <summary>
    /// The runtime reads ComEventInterface to create the event provider, with the control as its
    /// container, when the first handler is added.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DCtHyperLinkEvents), typeof(_DCtHyperLinkEvents_EventProvider))]
    public interface _DCtHyperLinkEvents_Event {
        
        /// <summary>
        /// Each event pairs with the same-named method of _DCtHyperLinkEvents, which the control
        /// calls by dispatch id. Click, DblClick, MouseDown, MouseMove and MouseUp use the stock
        /// ids -600, -601, -605, -606 and -607, and MouseOn uses 1, as the tests check.
        /// </summary>
        event _DCtHyperLinkEvents_ClickEventHandler Click;
        
        event _DCtHyperLinkEvents_DblClickEventHandler DblClick;
        
        event _DCtHyperLinkEvents_MouseDownEventHandler MouseDown;
        
        event _DCtHyperLinkEvents_MouseMoveEventHandler MouseMove;
        
        event _DCtHyperLinkEvents_MouseUpEventHandler MouseUp;
        
        event _DCtHyperLinkEvents_MouseOnEventHandler MouseOn;
    }
    
    public partial class ctHyperLinkClass {
        
        public virtual extern event _DCtHyperLinkEvents_ClickEventHandler Click;
        
        public virtual extern event _DCtHyperLinkEvents_DblClickEventHandler DblClick;
        
        public virtual extern event _DCtHyperLinkEvents_MouseDownEventHandler MouseDown;
        
        public virtual extern event _DCtHyperLinkEvents_MouseMoveEventHandler MouseMove;
        
        public virtual extern event _DCtHyperLinkEvents_MouseUpEventHandler MouseUp;
        
        public virtual extern event _DCtHyperLinkEvents_MouseOnEventHandler MouseOn;
    }
    
    internal sealed partial class _DCtHyperLinkEvents_EventProvider {
        
        /// <summary>
        /// The implementations are explicit, so these events are reachable only through
        /// _DCtHyperLinkEvents_Event, the type CreateEventProvider returns. Adding and removing on
        /// the provider object itself goes through add_Click and remove_Click.
        /// </summary>
        event _DCtHyperLinkEvents_ClickEventHandler _DCtHyperLinkEvents_Event.Click {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }
        
        event _DCtHyperLinkEvents_DblClickEventHandler _DCtHyperLinkEvents_Event.DblClick {
            add { this.add_DblClick(value); }
            remove { this.remove_DblClick(value); }
        }
        
        event _DCtHyperLinkEvents_MouseDownEventHandler _DCtHyperLinkEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }
        
        event _DCtHyperLinkEvents_MouseMoveEventHandler _DCtHyperLinkEvents_Event.MouseMove {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }
        
        event _DCtHyperLinkEvents_MouseUpEventHandler _DCtHyperLinkEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }
        
        event _DCtHyperLinkEvents_MouseOnEventHandler _DCtHyperLinkEvents_Event.MouseOn {
            add { this.add_MouseOn(value); }
            remove { this.remove_MouseOn(value); }
        }
        
        /// <summary>
        /// An ordinary method, not a destructor, so that Dispose can call it: every helper still
        /// advised is unadvised and the connection point is released.
        /// </summary>
        public void Finalize() {
            // Locking the provider keeps this walk from overlapping other code that locks the same
            // object.
            lock (this) {
                // With no connection point held, there is no cookie to unadvise and nothing to
                // release.
                if ((m_ConnectionPoint != null)) {
                    // Each helper's cookie goes back to Unadvise so the control stops calling that
                    // sink. In the stub, Unadvise removes the cookie from m_Sinks. After the
                    // Dispose test's Click and MouseMove handlers are unadvised, raising either
                    // event reaches nothing.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // This drops the runtime's reference to the connection point. With the stub,
                    // that final Release brings References to 0 and frees the GCHandle that kept
                    // the control alive.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
        }
    }
}
#pragma warning restore 1591
