// Stand-in for the PersianDateTime package (not served here): the current time in the Persian (Solar Hijri)
// calendar, formatted with the yyyy, MM, dd, HH, mm and ss patterns.
using System.Globalization;
using System.Text.RegularExpressions;

namespace PersianDateTime;

public class PersianDateTime
{
    private static readonly PersianCalendar Calendar = new();
    private readonly DateTime _dateTime;

    public PersianDateTime(DateTime dateTime)
    {
        _dateTime = dateTime;
    }

    public static PersianDateTime Now => new(DateTime.Now);

    public string ToString(string format) => Regex.Replace(format, "yyyy|MM|dd|HH|mm|ss", m => m.Value switch
    {
        "yyyy" => Calendar.GetYear(_dateTime).ToString("0000"),
        "MM" => Calendar.GetMonth(_dateTime).ToString("00"),
        "dd" => Calendar.GetDayOfMonth(_dateTime).ToString("00"),
        "HH" => _dateTime.Hour.ToString("00"),
        "mm" => _dateTime.Minute.ToString("00"),
        _ => _dateTime.Second.ToString("00")
    });
}
