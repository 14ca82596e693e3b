namespace ChineseLunisolarCalendar
{
    /// <summary>
    /// 朔的类型。
    /// </summary>
    public enum Syzygy
    {
        /// <summary>
        /// 非朔日。
        /// </summary>
        None,

        /// <summary>
        /// 新月，农历初一。
        /// </summary>
        NewMoon,

        /// <summary>
        /// 满月，农历十五。
        /// </summary>
        FullMoon
    }

    /// <summary>
    /// 食的类型。
    /// </summary>
    public enum EclipsePhenomena
    {
        /// <summary>
        /// 无食。
        /// </summary>
        None,

        /// <summary>
        /// 日食。
        /// </summary>
        EclipseOfSun,

        /// <summary>
        /// 月全食。
        /// </summary>
        CompleteEclipseOfTheMoon,

        /// <summary>
        /// 月偏食。
        /// </summary>
        PartialEclipseOfTheMoon
    }
}
