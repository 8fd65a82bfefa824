using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CTHYPERLINKLib;
using CTHYPERLINKLib.Stubs;
using Xunit;

public class EventProviderTests {
    
    [Fact]
    public void EachHandlerRunsForItsOwnEventWithItsArguments() {
        CtHyperLinkControl control = new CtHyperLinkControl();
        _DCtHyperLinkEvents_Event events = control.CreateEventProvider();
        List<string> heard = new List<string>();
        events.Click += () => heard.Add("Click");
        events.DblClick += () => heard.Add("DblClick");
        events.MouseDown += (button, shift, x, y) => heard.Add($"MouseDown {button} {shift} {x} {y}");
        events.MouseMove += (button, shift, x, y) => heard.Add($"MouseMove {button} {shift} {x} {y}");
        events.MouseUp += (button, shift, x, y) => heard.Add($"MouseUp {button} {shift} {x} {y}");
        events.MouseOn += () => heard.Add("MouseOn");
        
        control.RaiseClick();
        control.RaiseDblClick();
        control.RaiseMouseDown(1, 2, 3, 4);
        control.RaiseMouseMove(5, 6, 7, 8);
        control.RaiseMouseUp(9, 10, 11, 12);
        control.RaiseMouseOn();
        
        // The list order follows the Raise calls, and each string holds the numbers passed, so
        // RaiseMouseDown(1, 2, 3, 4) must give "MouseDown 1 2 3 4". A handler wired to the wrong
        // event or with arguments in the wrong order fails here.
        Assert.Equal(new[] { "Click", "DblClick", "MouseDown 1 2 3 4", "MouseMove 5 6 7 8", "MouseUp 9 10 11 12", "MouseOn" }, heard);
    }
    
    [Fact]
    public void RemovedHandlersStopAndTheLastOneReleasesTheConnectionPoint() {
        CtHyperLinkControl control = new CtHyperLinkControl();
        _DCtHyperLinkEvents_Event events = control.CreateEventProvider();
        int first = 0, second = 0, mouseOn = 0;
        _DCtHyperLinkEvents_ClickEventHandler firstHandler = () => first++;
        _DCtHyperLinkEvents_ClickEventHandler secondHandler = () => second++;
        _DCtHyperLinkEvents_MouseOnEventHandler mouseOnHandler = () => mouseOn++;
        events.Click += firstHandler;
        events.Click += secondHandler;
        events.Click += secondHandler;
        events.MouseOn += mouseOnHandler;
        
        // Removing a new lambda that was never added changes nothing. The Click that follows
        // reaches firstHandler once and secondHandler twice, because secondHandler was added
        // twice.
        events.Click -= () => { };
        control.RaiseClick();
        Assert.Equal((1, 2), (first, second));
        
        // Removing secondHandler once leaves its second registration, so second goes from 2 to 3
        // while first stays 1. MouseOn still counts because its own handler remains.
        events.Click -= firstHandler;
        events.Click -= secondHandler;
        control.RaiseClick();
        control.RaiseMouseOn();
        Assert.Equal((1, 3, 1), (first, second, mouseOn));
        
        // Once the last Click and MouseOn handlers are gone, no counter moves and References is 0.
        events.Click -= secondHandler;
        events.MouseOn -= mouseOnHandler;
        control.RaiseClick();
        control.RaiseMouseOn();
        Assert.Equal((1, 3, 1), (first, second, mouseOn));
        Assert.Equal(0, control.References);
        
        // A handler added after the release must connect again, so first reaches 2 and References
        // rises above 0.
        events.Click += firstHandler;
        control.RaiseClick();
        Assert.Equal(2, first);
        Assert.NotEqual(0, control.References);
    }
    
    [Fact]
    public void DisposeEndsEveryConnectionAndReleasesTheConnectionPoint() {
        CtHyperLinkControl control = new CtHyperLinkControl();
        _DCtHyperLinkEvents_Event events = control.CreateEventProvider();
        int heard = 0;
        events.Click += () => heard++;
        events.MouseMove += (button, shift, x, y) => heard++;
        
        ((IDisposable)events).Dispose();
        // Dispose comes before any raise, so both handlers must already be disconnected: heard
        // stays 0 and References is 0.
        control.RaiseClick();
        control.RaiseMouseMove(1, 0, 2, 3);
        
        Assert.Equal(0, heard);
        Assert.Equal(0, control.References);
    }
    
    [Fact]
    public void TheRuntimeFindsTheCoclassTheProviderAndTheDispatchIds() {
        // CoClass lets new ctHyperLink() create ctHyperLinkClass, and the coclass interface must
        // share _DCtHyperLink's GUID.
        Assert.Equal(typeof(ctHyperLinkClass), ((CoClassAttribute)Attribute.GetCustomAttribute(typeof(ctHyperLink), typeof(CoClassAttribute))).CoClass);
        Assert.Equal(typeof(_DCtHyperLink).GUID, typeof(ctHyperLink).GUID);
        ComEventInterfaceAttribute join = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DCtHyperLinkEvents_Event), typeof(ComEventInterfaceAttribute));
        Assert.Equal(typeof(_DCtHyperLinkEvents), join.SourceInterface);
        Assert.Equal("CTHYPERLINKLib._DCtHyperLinkEvents_EventProvider", join.EventProvider.FullName);
        
        // AboutBox uses the stock id -552.
        Assert.Equal(-552, DispId(typeof(_DCtHyperLink), "AboutBox"));
        Dictionary<string, int> events = new Dictionary<string, int> {
            { "Click", -600 }, { "DblClick", -601 }, { "MouseDown", -605 }, { "MouseMove", -606 }, { "MouseUp", -607 }, { "MouseOn", 1 },
        };
        foreach (KeyValuePair<string, int> pair in events) {
            Assert.Equal(pair.Value, DispId(typeof(_DCtHyperLinkEvents), pair.Key));
        }
    }
    
    /// <summary>
    /// A missing method or DispId attribute makes this throw instead of returning a value, so the
    /// test fails.
    /// </summary>
    private static int DispId(Type type, string method) {
        return ((DispIdAttribute)Attribute.GetCustomAttribute(type.GetMethod(method), typeof(DispIdAttribute))).Value;
    }
}
