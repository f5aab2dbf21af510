/*
 * Checks that viewer events fired at every advised sink reach the AxT_Pdg01 handlers with that
 * control as sender and with their arguments unchanged. Also checks that a sub-wizard event
 * provider can be built and disposed over a SubWizard but not over a plain object.
 */
using System;
using System.Collections.Generic;
using AxPDG2Lib;
using MSFlexGridWizard;
using PDG2Lib;
using Stubs;
using Xunit;

public class ViewerTests
{
    [Fact]
    public void ViewerEventsReachTheControlsHandlersUnchanged()
    {
        var viewer = new PdgViewer();
        var control = new AxT_Pdg01();
        ComHost.Attach(control, viewer);
        ComHost.Advise(viewer, new AxT_Pdg01EventMulticaster(control), typeof(_IT_Pdg01Events));
        var seen = new List<string>();
        // == compares references here, so the text starts with True only when the sender is this
        // very control.
        control.OnScroll += (sender, e) => seen.Add((sender == control) + " scroll " + e.x + "," + e.y);
        control.OnMouseAction += (sender, e) => seen.Add((sender == control) + " mouse " + e.flag + "," + e.button + "," + e.shift + "," + e.x + "," + e.y);
        control.OnGetRemoteFileTime += (sender, e) => seen.Add((sender == control) + " time " + e.timeString);
        control.RequestUserAuth += (sender, e) => seen.Add((sender == control) + " auth");

        viewer.Fire<_IT_Pdg01Events>(sink => sink.OnScroll(3, -4));
        viewer.Fire<_IT_Pdg01Events>(sink => sink.OnMouseAction(1, 2, 4, 50, 60));
        viewer.Fire<_IT_Pdg01Events>(sink => sink.OnGetRemoteFileTime("2026-12-14 08:00"));
        viewer.Fire<_IT_Pdg01Events>(sink => sink.RequestUserAuth());
        // OnURL has no handler attached, so it adds nothing and seen keeps four entries.
        viewer.Fire<_IT_Pdg01Events>(sink => sink.OnURL(1));

        Assert.Equal(new[] { "True scroll 3,-4", "True mouse 1,2,4,50,60", "True time 2026-12-14 08:00", "True auth" }, seen);
    }

    [Fact]
    public void SubWizardProviderIsMadeAndDisposedOnlyOverAContainer()
    {
        var events = ComHost.CreateEventProvider<__SubWizard_Event>(new SubWizard());
        ((IDisposable)events).Dispose();

        // A plain object offers none of the events, and the provider factory rejects it with
        // InvalidCastException.
        Assert.Throws<InvalidCastException>(() => ComHost.CreateEventProvider<__SubWizard_Event>(new object()));
    }
}
