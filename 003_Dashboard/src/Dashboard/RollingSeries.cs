/*
 * Turns a stream of raw readings into a rolling plot. Readings are summed until their accumulated
 * elapsed seconds reach the sample interval; then their average goes into Values and a cumulative
 * time into Times. Both lists are handed to a PlotView, and each appended point moves the view's
 * DrawStartPoint so only the last WindowLength seconds are drawn, while a running min and max set
 * the Y range. MarkTimestamp sets the reference time for the timestamp overload of AddSample.
 */
using System;
using System.Collections.Generic;

using Forms2;
using Plotting;

namespace Dashboard {
  class RollingSeries {
    #region Members
    object m_lock = new object();
    /// <summary>
    /// Sentinels so the first Math.Min or Math.Max adopts the first averaged value; Reset restores
    /// them.
    /// </summary>
    float m_min = float.MaxValue;
    float m_max = float.MinValue;
    double m_yValueDisplayed;
    double m_sampleDataTimespan;
    double m_currentTime;
    float m_currentSampleDataTime;
    int m_currentSampleDataCount;
    DateTime? m_lastValueAddedTime;
    float m_currentDisplayTime;
    float m_currentDisplayEndTime;
    /// <summary>
    /// Visible span in the same seconds as the elapsed times fed to AddSample.
    /// </summary>
    float m_visibleTimeRange = 1800f;
    #endregion

    #region Constructor
    public RollingSeries(string dataName, string unit, double sampleDataInterval) : this(dataName, unit, sampleDataInterval, 1000) {
    }

    public RollingSeries(string dataName, string unit, double sampleDataInterval, int bufferSize) {
      m_DataName = dataName;
      m_DataUnit = unit;
      m_sampleDataTimespan = sampleDataInterval;
      // bufferSize only sets the initial capacity; these same list instances are passed to the
      // PlotView below.
      m_recordedValues = new List<float>(bufferSize);
      m_displayedTimes = new List<float>(bufferSize);

      Window = new PlotView(m_displayedTimes, Values, new AxisTitle(WelmeBex.Resources.General.Strings.TimeText, WelmeBex.Resources.Units.Strings.SecondsShort), new AxisTitle(Title, UnitLabel));
    }
    #endregion

    #region Properties
    internal string Title { get { return m_DataName; } }
    private string m_DataName;
    internal string UnitLabel {
      get { return m_DataUnit; }
      set {
        m_DataUnit = value;
        // Renaming the unit also relabels the Y axis.
        Window.YAxisRange.Name = m_DataUnit;
      }
    }
    private string m_DataUnit;

    internal List<float> Values { get { return m_recordedValues; } }
    private List<float> m_recordedValues;

    internal List<float> Times { get { return m_displayedTimes; } }
    private List<float> m_displayedTimes;

    internal PlotView Window { get; private set; }

    internal float WindowLength {
      get { return m_visibleTimeRange; }
      set { m_visibleTimeRange = value; }
    }

    internal double SampleInterval {
      get { return m_sampleDataTimespan; }
      set { m_sampleDataTimespan = value; }
    }
    #endregion

    internal void Reset() {
      lock (m_lock) {
        Values.Clear();
        m_displayedTimes.Clear();
        Window.ClearData();
        m_currentTime = 0;
        m_yValueDisplayed = 0;
        m_currentSampleDataTime = 0;
        m_currentSampleDataCount = 0;
        m_lastValueAddedTime = null;
        m_currentDisplayTime = 0;
        m_currentDisplayEndTime = 0;

        m_min = float.MaxValue;
        m_max = float.MinValue;
      }
    }

    internal bool AddSample(float value, DateTime time) {
      // With no earlier timestamp (after construction or Reset, without MarkTimestamp) the sample
      // counts as zero elapsed seconds.
      float timeSinceLastValue = 0f;
      if (m_lastValueAddedTime.HasValue)
        timeSinceLastValue = (float)(time - m_lastValueAddedTime.Value).TotalSeconds;

      m_lastValueAddedTime = time;
      return AddSample(value, timeSinceLastValue);
    }

    internal bool AddSample(float value, float timeSinceLastValue) {
      var retValue = false;
      lock (m_lock) {
        m_currentTime += timeSinceLastValue;
        m_yValueDisplayed += value;
        m_currentSampleDataCount++;
        // Returns true only when a bucket closes. Example: interval 1.0 with readings 0.4 s apart
        // closes on the third, appending the mean of three values; the extra 0.2 s goes into the
        // cumulative time but is not carried into the next bucket.
        if (m_currentTime >= m_sampleDataTimespan) {
          m_yValueDisplayed /= (float)m_currentSampleDataCount;

          Values.Add((float)m_yValueDisplayed);

          // The first plotted point is pinned to time 0 whatever time had accumulated.
          if (m_displayedTimes.Count == 0)
            m_currentTime = 0;

          m_currentSampleDataTime += (float)m_currentTime;
          m_displayedTimes.Add(m_currentSampleDataTime);

          var findMinMax = false;
          var findMaxOnly = false;
          var removed = false;
          // Advance DrawStartPoint past points older than the window; the newest point has age 0,
          // so the loop stops there. Losing the current min or max forces a rescan below.
          while (m_displayedTimes.Count > 0 && m_currentSampleDataTime - m_displayedTimes[Window.DrawStartPoint] > m_visibleTimeRange) {
            var removedValue = Values[Window.DrawStartPoint];
            if (removedValue == m_min) findMinMax = true;
            if (removedValue == m_max) findMaxOnly = true;
            Window.DrawStartPoint++;
            removed = true;
          }
          // When nothing was dropped, e.g. after WindowLength grew, step back to include earlier
          // points still inside the window and widen the range with them.
          if (!removed && Window.DrawStartPoint != 0) {
            while (Window.DrawStartPoint > 0 && m_currentSampleDataTime - m_displayedTimes[Window.DrawStartPoint - 1] < m_visibleTimeRange) {
              Window.DrawStartPoint--;
              m_min = Math.Min(m_min, Values[Window.DrawStartPoint]);
              m_max = Math.Max(m_max, Values[Window.DrawStartPoint]);
            }
          }
          // Rescan from the new start to the end, which includes the value just appended.
          if (findMinMax) {
            m_min = (float)m_yValueDisplayed;
            for (var i = Window.DrawStartPoint; i < Values.Count; i++) {
              m_min = Math.Min(m_min, Values[i]);
            }
          }
          else {
            m_min = Math.Min(m_min, (float)m_yValueDisplayed);
          }

          if (findMaxOnly) {
            m_max = (float)m_yValueDisplayed;
            for (var i = Window.DrawStartPoint; i < Values.Count; i++) {
              m_max = Math.Max(m_max, Values[i]);
            }
          }
          else {
            m_max = Math.Max(m_max, (float)m_yValueDisplayed);
          }
          m_currentDisplayTime = m_displayedTimes[Window.DrawStartPoint];
          m_currentDisplayEndTime = m_currentSampleDataTime;
          Window.MinX = m_currentDisplayTime;
          Window.MaxX = m_currentDisplayEndTime;
          Window.MinY = m_min;
          Window.MaxY = m_max;
          m_yValueDisplayed = 0;
          m_currentTime = 0;
          m_currentSampleDataCount = 0;
          retValue = true;
        }
      }
      return retValue;
    }

    internal void MarkTimestamp() {
      m_lastValueAddedTime = DateTime.Now;
    }
  }
}
