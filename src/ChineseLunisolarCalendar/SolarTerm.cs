using System;

namespace ChineseLunisolarCalendar
{
	/// <summary>
	/// SolarTerm is a class of solar terms of Chinese Lunisolar Calendar.
	/// </summary>
	public class SolarTerm
	{
		private DateTime solarTermDate;
		/// <summary>
		/// Name stays null until set; the setter stores null or empty strings without checks.
		/// </summary>
		private string name;

        public DateTime SolarTermDateTime
        {
            get { return this.solarTermDate; }
            set { this.solarTermDate = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

	}
}
