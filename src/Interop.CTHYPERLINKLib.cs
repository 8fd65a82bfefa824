/*
 * Lets .NET code use an ActiveX hyperlink control: COM interface declarations route managed calls
 * through IDispatch, and an event provider turns the control's connection-point events into
 * managed delegates. When a handler is added, the provider looks up the control's connection point
 * if it is not yet connected, creates a sink helper, advises it and keeps it in a list together
 * with its cookie. Removing the handler unadvises that one helper. Every advised helper receives
 * all six events but forwards only the one whose delegate it holds. When the last helper goes, the
 * connection point is released and the next add connects again. Warning 1591 (missing XML comment)
 * is off for the whole file and restored at its end.
 */
#pragma warning disable 1591

namespace CTHYPERLINKLib {
    
    /// <summary>
    /// A dispatch-only interface: calls reach the control through IDispatch::Invoke using each
    /// member's DispId, so the DispId, not the method name or its position, picks the control's
    /// member. FHidden keeps the interface out of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5628C5C4-CCD5-11D4-A1FF-00E098856412")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DCtHyperLink {
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for showing a control's About box. InternalCall
        /// means the runtime's COM interop supplies the body, not managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("CTHYPERLINKLib._DCtHyperLinkEvents\0\0")]
    [System.Runtime.InteropServices.Guid("5628C5C6-CCD5-11D4-A1FF-00E098856412")]
    public partial class ctHyperLinkClass : _DCtHyperLink, ctHyperLink, _DCtHyperLinkEvents_Event {
        
        /// <summary>
        /// Declared extern, so the runtime forwards the call to the wrapped COM object under the
        /// same DispId. The enclosing class is flagged as licensed, so creating it may need a valid
        /// license. Its event source is the interface named in ComSourceInterfaces, where names are
        /// separated by a null and the list ends with two nulls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    /// The interface the control calls on each advised sink. Because it is dispatch-only, each sink
    /// method is matched by DispId, so these DispIds must stay equal to the control's.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("5628C5C5-CCD5-11D4-A1FF-00E098856412")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DCtHyperLinkEvents {
        
        /// <summary>
        /// -600 is the standard OLE dispatch ID for a click.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Click();
        
        /// <summary>
        /// -601 is the standard OLE dispatch ID for a double click.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-601)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DblClick();
        
        /// <summary>
        /// -605 is the standard mouse-down ID. The OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases only
        /// record the type-library type; x and y arrive as plain ints in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// -606 is the standard mouse-move ID, with the same argument layout as MouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// -607 is the standard mouse-up ID, with the same argument layout as MouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// DispId 1 is the only event here that is not a stock OLE event, so it exists only for
        /// this control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseOn();
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM exports. Each delegate mirrors one event
    /// method's signature, so the sink helper can pass the arguments on unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_ClickEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_DblClickEventHandler();

    /// <summary>
    /// Button, Shift, x and y keep the exact types of the event method, so no conversion is needed
    /// when the helper forwards them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_MouseDownEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_MouseMoveEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_MouseOnEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DCtHyperLinkEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// The values are written out because they cross COM as integers; reordering or renumbering the
    /// members would change what the control receives.
    /// </summary>
    public enum enumAlign {
        
        AlignLeft = 0,
        
        AlignRight = 1,
        
        AlignCenter = 2,
    }
    
    /// <summary>
    /// As with enumAlign, the explicit 0, 1 and 2 are the integers passed to the control and must
    /// not be renumbered.
    /// </summary>
    public enum enumTextPosn {
        
        TextTop = 0,
        
        TextBottom = 1,
        
        TextCenter = 2,
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from building a class interface, so COM sees the
    /// helper only through the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DCtHyperLinkEvents_SinkHelper : _DCtHyperLinkEvents {
        /// <summary>
        /// The provider sets just one of these six fields per helper, and the rest stay null. For
        /// example, a helper made by add_Click has only m_ClickDelegate set.
        /// </summary>
        public _DCtHyperLinkEvents_MouseOnEventHandler m_MouseOnDelegate = null;
        public _DCtHyperLinkEvents_MouseUpEventHandler m_MouseUpDelegate = null;
        public _DCtHyperLinkEvents_MouseMoveEventHandler m_MouseMoveDelegate = null;
        public _DCtHyperLinkEvents_MouseDownEventHandler m_MouseDownDelegate = null;
        public _DCtHyperLinkEvents_DblClickEventHandler m_DblClickDelegate = null;
        public _DCtHyperLinkEvents_ClickEventHandler m_ClickDelegate = null;

        /// <summary>
        /// Filled by Advise through its out parameter and later handed to Unadvise. It stays 0 only
        /// if Advise never returned a cookie.
        /// </summary>
        public int m_dwCookie = 0;
        
        /// <summary>
        /// Internal, so only code in this assembly, in practice the provider, creates helpers.
        /// </summary>
        internal _DCtHyperLinkEvents_SinkHelper() {
        }
        
        /// <summary>
        /// Every advised helper is called for every event, so the null check is what makes a helper
        /// ignore events that belong to other handlers.
        /// </summary>
        public void MouseOn() {
            if (this.m_MouseOnDelegate != null) {
                this.m_MouseOnDelegate();
            }
        }
        
        /// <summary>
        /// Forwards Button, Shift, x and y in the order the control sent them.
        /// </summary>
        public void MouseUp(short Button, short Shift, int x, int y) {
            if (this.m_MouseUpDelegate != null) {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
        }
        
        /// <summary>
        /// Mouse moves can fire often. Helpers created for other events return at once because
        /// their m_MouseMoveDelegate is null.
        /// </summary>
        public void MouseMove(short Button, short Shift, int x, int y) {
            if (this.m_MouseMoveDelegate != null) {
                this.m_MouseMoveDelegate(Button, Shift, x, y);
            }
        }
        
        /// <summary>
        /// Same forwarding pattern as MouseUp.
        /// </summary>
        public void MouseDown(short Button, short Shift, int x, int y) {
            if (this.m_MouseDownDelegate != null) {
                this.m_MouseDownDelegate(Button, Shift, x, y);
            }
        }
        
        /// <summary>
        /// Does nothing unless this helper was created by add_DblClick.
        /// </summary>
        public void DblClick() {
            if (this.m_DblClickDelegate != null) {
                this.m_DblClickDelegate();
            }
        }
        
        /// <summary>
        /// Does nothing unless this helper was created by add_Click.
        /// </summary>
        public void Click() {
            if (this.m_ClickDelegate != null) {
                this.m_ClickDelegate();
            }
        }
    }
    
    internal sealed partial class _DCtHyperLinkEvents_EventProvider : _DCtHyperLinkEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and kept for the object's lifetime, so Init can look up the
        /// connection point again after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per successful add, in the order they were added. It is null after the
        /// last removal until Init runs again.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. Each add method checks this and calls Init first.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs on the first add and again on any add after the last removal has reset both fields.
        /// </summary>
        private void Init() {
            System.Guid g = new System.Guid(new byte[] {
                    197,
                    197,
                    40,
                    86,
                    213,
                    204,
                    212,
                    17,
                    161,
                    255,
                    0,
                    224,
                    152,
                    133,
                    100,
                    18});
            // Looks up the connection point for the event interface whose IID is built from the
            // bytes above; if the container has no such point, m_ConnectionPoint stays null and the
            // Advise calls of the add methods would fail on a null reference.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
            // Creating a new list here keeps the list and the connection point starting out
            // together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_MouseOn(_DCtHyperLinkEvents_MouseOnEventHandler handler) {
            // Locking on the provider serializes all adds and removes, so two threads can neither
            // both run Init nor change the list at the same time.
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                // Advise is called before the delegate is stored, so if the control raises an
                // event during Advise the helper finds a null delegate and does nothing. Each add
                // makes its own helper and cookie, even for a handler already added.
                // The cookie is kept on the helper because Unadvise needs exactly this value to
                // break this one connection.
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MouseOnDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Searches the list in order and removes only the first helper whose MouseOn delegate
        /// matches. The break means a handler added twice needs two removes.
        /// </summary>
        public void remove_MouseOn(_DCtHyperLinkEvents_MouseOnEventHandler handler) {
            lock (this) {
                // Count is taken before RemoveAt, so count == 1 below means the list has just
                // become empty. For example, with one helper, count is 1 and that helper is the
                // last.
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Delegate Equals compares target and method, so a new delegate for the same
                    // method on the same object matches the stored one.
                    if ((((helper.m_MouseOnDelegate != null) 
                                && helper.m_MouseOnDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Uses the cookie saved by Advise, so only this helper's connection is
                        // broken and the others keep receiving events.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // After the last helper, the connection point is released and both fields
                        // are set to null so the next add runs Init again. The container is kept.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern as add_MouseOn: a separate helper and cookie for each handler, with Advise
        /// called before the delegate is stored.
        /// </summary>
        public void add_MouseUp(_DCtHyperLinkEvents_MouseUpEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes only the first helper holding an equal MouseUp delegate. If it was the last
        /// helper, the connection point is released.
        /// </summary>
        public void remove_MouseUp(_DCtHyperLinkEvents_MouseUpEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((helper.m_MouseUpDelegate != null) 
                                && helper.m_MouseUpDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before removal, so this branch runs when the removed
                        // helper was the only one left.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-connect, advise, then store sequence as the other add methods.
        /// </summary>
        public void add_MouseMove(_DCtHyperLinkEvents_MouseMoveEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Linear search for the matching MouseMove helper. Helpers for other events are skipped
        /// because their m_MouseMoveDelegate is null.
        /// </summary>
        public void remove_MouseMove(_DCtHyperLinkEvents_MouseMoveEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((helper.m_MouseMoveDelegate != null) 
                                && helper.m_MouseMoveDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Releasing here ends the last connection, so the control stops calling
                        // any helper until a new add.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates and advises one MouseDown helper under the same lock as every other add and
        /// remove.
        /// </summary>
        public void add_MouseDown(_DCtHyperLinkEvents_MouseDownEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Unadvises and drops only the first MouseDown helper whose delegate equals the handler.
        /// </summary>
        public void remove_MouseDown(_DCtHyperLinkEvents_MouseDownEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((helper.m_MouseDownDelegate != null) 
                                && helper.m_MouseDownDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// One new helper per DblClick handler, advised before the handler is stored.
        /// </summary>
        public void add_DblClick(_DCtHyperLinkEvents_DblClickEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Finds the DblClick helper by delegate equality. After a match the loop stops, so the
        /// indexes shifted by RemoveAt are not visited.
        /// </summary>
        public void remove_DblClick(_DCtHyperLinkEvents_DblClickEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((helper.m_DblClickDelegate != null) 
                                && helper.m_DblClickDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add sequence as the other events: connect if needed, advise a new helper, store the
        /// handler, keep the helper.
        /// </summary>
        public void add_Click(_DCtHyperLinkEvents_ClickEventHandler handler) {
            lock (this) {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DCtHyperLinkEvents_SinkHelper helper = new _DCtHyperLinkEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Removes the first matching Click helper. When that empties the list, the connection
        /// point is released as well.
        /// </summary>
        public void remove_Click(_DCtHyperLinkEvents_ClickEventHandler handler) {
            lock (this) {
                int count = m_aEventSinkHelpers.Count;
                int index = 0;
                for (
                ; (index < count); 
                index = (index + 1)) {
                    _DCtHyperLinkEvents_SinkHelper helper = ((_DCtHyperLinkEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if ((((helper.m_ClickDelegate != null) 
                                && helper.m_ClickDelegate.Equals(handler)) 
                                == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Clearing both fields here is what lets the null check in the add methods
                        // trigger a fresh Init.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement the
        /// connection-point container interface. No connection is made until the first handler is
        /// added.
        /// </summary>
        public _DCtHyperLinkEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the finalizer logic now; SuppressFinalize then stops the garbage collector from
        /// running it a second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
