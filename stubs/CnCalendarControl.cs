// Stand-in for the Chinese-calendar ActiveX control, which needs COM and Windows: it keeps the
// property values set on it, computes the lookups with ChineseLunisolarCalendar, and fires Click
// on every advised __CnCalendar sink.
namespace Stubs
{
    using System;
    using System.Globalization;
    using CnCalendar2;

    public class CnCalendarControl : ConnectionPointContainer, _CnCalendar
    {
        private const string Stems = "甲乙丙丁戊己庚辛壬癸";
        private const string Branches = "子丑寅卯辰巳午未申酉戌亥";
        private const string Animals = "鼠牛虎兔龙蛇马羊猴鸡狗猪";
        private const string Digits = "一二三四五六七八九十";
        private static readonly string[] Months = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        // The sign that ends in each month, then the one that starts in it on the day given.
        private static readonly string[] Signs = { "摩羯", "水瓶", "双鱼", "白羊", "金牛", "双子", "巨蟹", "狮子", "处女", "天秤", "天蝎", "射手", "摩羯" };
        private static readonly int[] SignStarts = { 20, 19, 21, 20, 21, 22, 23, 23, 23, 24, 23, 22 };

        private readonly ChineseLunisolarCalendar lunar = new ChineseLunisolarCalendar();

        public CnCalendarControl() : base(typeof(__CnCalendar))
        {
        }

        public uint BottomBackColor { get; set; }
        public uint DateBackColor { get; set; }
        public uint GridLinesColor { get; set; }
        public uint SelectColor { get; set; }
        public bool ShowVerticalGrid { get; set; }
        public bool ShowHorizontalGrid { get; set; }
        public uint TitleBackColor { get; set; }
        public uint WeekBackColor { get; set; }
        public DateTime Value { get; set; }

        /// <summary>A user's click on the control.</summary>
        public void Click()
        {
            Fire<__CnCalendar>(sink => sink.Click());
        }

        public string GetChineseDate(DateTime theDate)
        {
            return GetChineseYear(theDate) + GetChineseMonth(theDate) + GetChineseDay(theDate);
        }

        public string GetChineseYear(DateTime theDate)
        {
            int year = lunar.GetSexagenaryYear(theDate);
            return Stems[lunar.GetCelestialStem(year) - 1] + "" + Branches[lunar.GetTerrestrialBranch(year) - 1] + "年";
        }

        public string GetChineseMonth(DateTime theDate)
        {
            int month = lunar.GetMonth(theDate);
            int leapMonth = lunar.GetLeapMonth(lunar.GetYear(theDate));
            // In a year with a leap month, that month and those after it count one more.
            if (leapMonth > 0 && month >= leapMonth)
            {
                return (month == leapMonth ? "闰" : "") + Months[month - 2] + "月";
            }
            return Months[month - 1] + "月";
        }

        public string GetChineseDay(DateTime theDate)
        {
            int day = lunar.GetDayOfMonth(theDate);
            if (day <= 10)
            {
                return "初" + Digits[day - 1];
            }
            if (day % 10 == 0)
            {
                return Digits[day / 10 - 1] + "十";
            }
            return "十廿"[day / 10 - 1] + "" + Digits[day % 10 - 1];
        }

        public string GetChineseAnimal(DateTime theDate)
        {
            return Animals[lunar.GetTerrestrialBranch(lunar.GetSexagenaryYear(theDate)) - 1].ToString();
        }

        public string GetConstellation(DateTime theDate)
        {
            int sign = theDate.Day < SignStarts[theDate.Month - 1] ? theDate.Month - 1 : theDate.Month;
            return Signs[sign] + "座";
        }
    }
}
