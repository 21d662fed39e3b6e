// Stands in for the receipt printer library (SmartDLL.SmartPrinter) and the date-picker widget
// (CalendarController): the printer writes each document to a file, the calendar fills a Text.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace SmartDLL
{
    public class SmartPrinter
    {
        /// <summary>Writes the document into $PRINT_OUT (default &lt;temp&gt;/casino-print); a missing logo or barcode throws.</summary>
        public void PrintDocument(string text, string logoPath, int logoWidth, string barcodePath, int height, int a, int b)
        {
            string logo = Existing(logoPath), barcode = Existing(barcodePath);
            string dir = Directory.CreateDirectory(Environment.GetEnvironmentVariable("PRINT_OUT") ?? Path.Combine(Path.GetTempPath(), "casino-print")).FullName;
            int n = 1;
            while (File.Exists(Path.Combine(dir, "print-" + n + ".txt"))) n++;
            File.WriteAllText(Path.Combine(dir, "print-" + n + ".txt"),
                "[logo " + logo + " width " + logoWidth + "]\n" + text + "\n[barcode " + barcode + " height " + height + " " + a + " " + b + "]\n");
        }

        static string Existing(string path)
        {
            if (File.Exists(path)) return path;
            if (path != null && File.Exists(path.Replace('\\', '/'))) return path.Replace('\\', '/');
            throw new FileNotFoundException("Printer: file not found", path);
        }
    }
}

public class CalendarController : MonoBehaviour
{
    public static CalendarController Inst;
    public GameObject _calendarPanel;
    Text target;

    void Awake()
    {
        Inst = this;
    }

    public void ShowCalendar(Text target)
    {
        this.target = target;
        _calendarPanel.SetActive(true);
    }

    /// <summary>Writes that day of the current month into the target as d/M/yyyy and hides the panel.</summary>
    public void PickDay(int day)
    {
        DateTime now = DateTime.Now;
        if (day > DateTime.DaysInMonth(now.Year, now.Month)) return;
        target.text = new DateTime(now.Year, now.Month, day).ToString("d/M/yyyy", CultureInfo.InvariantCulture);
        _calendarPanel.SetActive(false);
    }
}
