using System;using System.IO;using System.Xml;namespace Charting{public class TablePoint{private
double sum;private double sumOfSquares;private double lastSample;private int count;private double minimum=
1.7976931348623157e308;private double maximum=-1.7976931348623157e308;public TablePoint(){}
/// <summary>
/// Minimum and maximum start at the double extremes so the first sample replaces both.
/// </summary>
public double Value{get;private set;}}}
