using System;using System.IO;using System.Xml;namespace Charting{public class Axis2{public
Axis2(double min,double max,int numberOfPoints){Min=min;Max=max;NumberOfPoints=numberOfPoints;}public double
Min{get;set;}public double Max{get;set;}public int NumberOfPoints{get;set;}
/// <summary>
/// The values of the axis' points, evenly spaced from Min to Max; one point stands at Min.
/// </summary>
public double[] GetValues(){double[] values=new double[NumberOfPoints];double step=NumberOfPoints>1?(Max-Min)/(NumberOfPoints-1):0;
for(int i=0;i<NumberOfPoints;i++){values[i]=Min+step*i;}return values;}
/// <summary>
/// The index of the point nearest to the value; values beyond the ends go to the end points.
/// </summary>
public int IndexOf(double value){if(NumberOfPoints<2||Max==Min){return 0;}double step=(Max-Min)/(NumberOfPoints-1);
int index=(int)Math.Round((value-Min)/step);return Math.Max(0,Math.Min(NumberOfPoints-1,index));}}}
