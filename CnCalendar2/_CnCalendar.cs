/*
 * Declares the calendar control members that the wrapper forwards to: colours as plain uint
 * values, two grid switches, the selected date, and six text lookups that each take the date to
 * describe rather than reading Value.
 */
namespace CnCalendar2
{
    using System;

    /// <summary>
    /// The calendar control's own interface, which the wrapper casts the control to.
    /// </summary>
    public interface _CnCalendar
    {
        uint BottomBackColor { get; set; }
        uint DateBackColor { get; set; }
        uint GridLinesColor { get; set; }
        uint SelectColor { get; set; }
        bool ShowVerticalGrid { get; set; }
        bool ShowHorizontalGrid { get; set; }
        uint TitleBackColor { get; set; }
        uint WeekBackColor { get; set; }
        DateTime Value { get; set; }
        string GetChineseDate(DateTime theDate);
        string GetChineseYear(DateTime theDate);
        string GetChineseMonth(DateTime theDate);
        string GetChineseDay(DateTime theDate);
        string GetChineseAnimal(DateTime theDate);
        string GetConstellation(DateTime theDate);
    }
}
