using System;using System.IO;using System.Xml;namespace Charting{public class TablePoint{private
double sum;private double sumOfSquares;private double lastSample;private int count;private double minimum=
1.7976931348623157e308;private double maximum=-1.7976931348623157e308;public TablePoint(){}
/// <summary>
/// Minimum and maximum start at the double extremes so the first sample replaces both.
/// </summary>
public double Value{get;private set;}
/// <summary>
/// Adds one sample to the running sums, the extremes and the latest value.
/// </summary>
internal void AddSample(double sample){count++;sum+=sample;sumOfSquares+=sample*sample;lastSample=sample;minimum=Math.Min(minimum,sample);
maximum=Math.Max(maximum,sample);Value=sample;}
/// <summary>
/// The value of the kind asked for: the mean, the number of samples, the latest sample or the
/// standard deviation of the samples.
/// </summary>
public double GetValue(AxisKind kind){switch(kind){case AxisKind.Average:return count>0?sum/count:0;case AxisKind.Samples:return count;
case AxisKind.Current:return lastSample;case AxisKind.Standard:if(count==0){return 0;}double mean=sum/count;
return Math.Sqrt(Math.Max(0,sumOfSquares/count-mean*mean));default:throw new ArgumentOutOfRangeException("kind");}}}}
