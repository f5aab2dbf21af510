/*
 * Parses a date from the command line and prints the calendar wrapper's results for it. First a
 * lookup is called with no control attached, to show the state exception. Then the wrapper is
 * attached, queried and given property values, and one click reaches handlers both through an
 * advised multicaster and through an event provider. The viewer control is attached and advised
 * the same way before one scroll event is fired at it.
 */
using System;
using System.Globalization;
using System.Text;
using AxCnCalendar2;
using AxPDG2Lib;
using CnCalendar2;
using MSFlexGridWizard;
using PDG2Lib;
using Stubs;

// Does each job once, for the date given as the argument (yyyy-MM-dd), through the stand-ins.
public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = new UTF8Encoding(false);
        // ParseExact accepts only the yyyy-MM-dd form. A missing argument throws
        // IndexOutOfRangeException, and any other form throws FormatException.
        DateTime date = DateTime.ParseExact(args[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);

        var wrapper = new AxCnCalendar();
        try
        {
            wrapper.GetChineseDate(date);
        }
        catch (AxCnCalendar.InvalidActiveXStateException e)
        {
            Console.WriteLine("Before a control is attached: " + e.GetType().Name);
        }
        var calendar = new CnCalendarControl();
        ComHost.Attach(wrapper, calendar);
        Console.WriteLine("{0:yyyy-MM-dd}: {1} | {2} {3} {4} | {5} | {6}", date, wrapper.GetChineseDate(date), wrapper.GetChineseYear(date),
            wrapper.GetChineseMonth(date), wrapper.GetChineseDay(date), wrapper.GetChineseAnimal(date), wrapper.GetConstellation(date));

        wrapper.Value = date;
        wrapper.ShowVerticalGrid = true;
        wrapper.ShowHorizontalGrid = false;
        Console.WriteLine("Value {0:yyyy-MM-dd}, vertical grid {1}, horizontal grid {2}", wrapper.Value, wrapper.ShowVerticalGrid, wrapper.ShowHorizontalGrid);

        ComHost.Advise(calendar, new AxCnCalendarEventMulticaster(wrapper), typeof(__CnCalendar));
        wrapper.ClickEvent += (sender, e) => Console.WriteLine("ClickEvent from " + sender.GetType().Name);

        var events = ComHost.CreateEventProvider<__CnCalendar_Event>(calendar);
        events.Click += () => Console.WriteLine("__CnCalendar_Event.Click");
        // This one Click reaches both the wrapper's ClickEvent handler, through the multicaster,
        // and the provider's Click handler.
        calendar.Click();
        ((IDisposable)events).Dispose();
        Console.WriteLine("After Dispose the calendar keeps {0} sink, the wrapper's", calendar.PointFor(typeof(__CnCalendar)).Sinks.Count);

        var viewer = new PdgViewer();
        var pdg = new AxT_Pdg01();
        ComHost.Attach(pdg, viewer);
        ComHost.Advise(viewer, new AxT_Pdg01EventMulticaster(pdg), typeof(_IT_Pdg01Events));
        pdg.OnScroll += (sender, e) => Console.WriteLine("OnScroll({0}, {1}) from {2}", e.x, e.y, sender.GetType().Name);
        viewer.Fire<_IT_Pdg01Events>(sink => sink.OnScroll(10, 20));

        ((IDisposable)ComHost.CreateEventProvider<__SubWizard_Event>(new SubWizard())).Dispose();
        Console.WriteLine("Sub-wizard event provider made and disposed");
    }
}
