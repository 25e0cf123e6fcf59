using System;using System.IO;using System.Xml;namespace Charting{public class Axis2{public
Axis2(double min,double max,int numberOfPoints){Min=min;Max=max;NumberOfPoints=numberOfPoints;}public double
Min{get;set;}public double Max{get;set;}public int NumberOfPoints{get;set;}}}
