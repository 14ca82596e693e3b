/*
 * Holds one eclipse as a plain data record: a time, an EclipsePhenomena value and a Syzygy value,
 * each exposed through a read/write property backed by its own private field, with no checks.
 */
using System;

namespace ChineseLunisolarCalendar
{
	/// <summary>
	/// Eclipse is a class for solar (lunar) eclipse.
	/// </summary>
	public class Eclipse
	{
		private DateTime eclipseTime;
		private EclipsePhenomena phenomena;
		private Syzygy syzygy;

        public DateTime DateTime
        {
            get { return this.eclipseTime; }
            set { this.eclipseTime = value; }
        }

        public EclipsePhenomena Phenomena
        {
            get { return this.phenomena; }
            set { this.phenomena = value; }
        }

        public Syzygy Syzygy
        {
            get { return this.syzygy; }
            set { this.syzygy = value; }
        }

	}
}
