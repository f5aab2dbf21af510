/*
 * Checks the calendar wrapper over a CnCalendarControl. Each lookup throws until a control is
 * attached and then returns the control's text. Property writes reach the control and reads come
 * from it. Once a multicaster is advised, a click reaches every ClickEvent handler with the
 * wrapper as sender. The event provider adds and removes handlers one at a time and drops all its
 * sinks on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxCnCalendar2;
using CnCalendar2;
using Stubs;
using Xunit;

public class CalendarTests
{
    private static readonly DateTime Day = new DateTime(2026, 12, 14);

    /// <summary>
    /// Only attaches; any test that needs events must still call Advise itself.
    /// </summary>
    private static AxCnCalendar Attached(CnCalendarControl control)
    {
        var wrapper = new AxCnCalendar();
        ComHost.Attach(wrapper, control);
        return wrapper;
    }

    [Fact]
    public void LookupsReturnTheControlsTextAndNeedAControl()
    {
        var wrapper = new AxCnCalendar();
        var lookups = new List<Func<DateTime, string>> { wrapper.GetChineseDate, wrapper.GetChineseYear, wrapper.GetChineseMonth, wrapper.GetChineseDay, wrapper.GetChineseAnimal, wrapper.GetConstellation };
        foreach (var lookup in lookups)
        {
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => lookup(Day));
        }

        ComHost.Attach(wrapper, new CnCalendarControl());
        // ConvertAll keeps the list's order, so the expected texts line up with the lookups above,
        // and they hold only for Day.
        Assert.Equal(new[] { "丙午年冬月初六", "丙午年", "冬月", "初六", "马", "射手座" }, lookups.ConvertAll(lookup => lookup(Day)));
    }

    [Fact]
    public void PropertiesReachTheControlAndReadBack()
    {
        var control = new CnCalendarControl();
        var wrapper = Attached(control);
        wrapper.Value = Day;
        wrapper.ShowVerticalGrid = true;
        wrapper.ShowHorizontalGrid = false;
        // Written on the control after the wrapper set it false; the wrapper then reading true
        // shows that it reads the control rather than a copy.
        control.ShowHorizontalGrid = true;

        Assert.Equal(Day, control.Value);
        Assert.True(control.ShowVerticalGrid);
        Assert.Equal(Day, wrapper.Value);
        Assert.True(wrapper.ShowVerticalGrid);
        Assert.True(wrapper.ShowHorizontalGrid);
    }

    [Fact]
    public void ClickReachesEveryHandlerWithTheWrapperAsSender()
    {
        var control = new CnCalendarControl();
        var wrapper = Attached(control);
        // Without this Advise the control has no sink to call, so neither handler would run.
        ComHost.Advise(control, new AxCnCalendarEventMulticaster(wrapper), typeof(__CnCalendar));
        var senders = new List<object>();
        wrapper.ClickEvent += (sender, e) => senders.Add(sender);
        wrapper.ClickEvent += (sender, e) => senders.Add(sender);

        control.Click();

        Assert.Equal(new object[] { wrapper, wrapper }, senders);
    }

    [Fact]
    public void ProviderAdvisesEachHandlerAndDisposeUnadvises()
    {
        var control = new CnCalendarControl();
        var events = ComHost.CreateEventProvider<__CnCalendar_Event>(control);
        var ran = new List<string>();
        __CnCalendar_ClickEventHandler first = () => ran.Add("first");
        events.Click += first;
        events.Click += () => ran.Add("second");
        control.Click();
        events.Click -= first;
        // This new lambda equals no delegate that was added, so the removal changes nothing.
        events.Click -= () => ran.Add("never added");
        control.Click();

        // first ran on the first click only, and second ran on both clicks.
        Assert.Equal(new[] { "first", "second", "second" }, ran);
        ((IDisposable)events).Dispose();
        Assert.Empty(control.PointFor(typeof(__CnCalendar)).Sinks);
    }
}
