using System.Collections.Generic;

namespace SampleValues
{
    /// <summary>
    /// Значения по умолчанию для правил отправки
    /// </summary>
    public static class NumberProvider
    {
        /// <summary>
        /// Месяцы, в которые выполняется отправка
        /// </summary>
        public static List<int> GetSampleIntervals()
        {
            // These are quarter-end months. A month in this list makes MonthRule check the day
            // threshold.
            return new List<int>() { 3, 6, 9, 12 };
        }

        /// <summary>
        /// Значение ограничения по умолчанию
        /// </summary>
        public static int GetDefaultLimit()
        {
            // The default day-of-month threshold: sending in a listed month waits until this day.
            return 20;
        }
    }
}
