// Uses the library against the stand-in control of stubs/: a handler on each of the six events,
// each event raised once, one handler removed, the About box shown, and the provider disposed.
using System;
using CTHYPERLINKLib;
using CTHYPERLINKLib.Stubs;

class Program {
    static void Main() {
        CtHyperLinkControl control = new CtHyperLinkControl();
        _DCtHyperLinkEvents_Event events = control.CreateEventProvider();
        _DCtHyperLinkEvents_ClickEventHandler click = () => Console.WriteLine("Click");
        events.Click += click;
        events.DblClick += () => Console.WriteLine("DblClick");
        events.MouseDown += (button, shift, x, y) => Console.WriteLine("MouseDown button={0} shift={1} x={2} y={3}", button, shift, x, y);
        events.MouseMove += (button, shift, x, y) => Console.WriteLine("MouseMove button={0} shift={1} x={2} y={3}", button, shift, x, y);
        events.MouseUp += (button, shift, x, y) => Console.WriteLine("MouseUp button={0} shift={1} x={2} y={3}", button, shift, x, y);
        events.MouseOn += () => Console.WriteLine("MouseOn");

        control.RaiseClick();
        control.RaiseDblClick();
        control.RaiseMouseDown(1, 0, 10, 5);
        control.RaiseMouseMove(0, 1, 12, 6);
        control.RaiseMouseUp(1, 0, 12, 6);
        control.RaiseMouseOn();

        events.Click -= click;
        control.RaiseClick();

        ((_DCtHyperLink)control).AboutBox();
        ((IDisposable)events).Dispose();
    }
}
