using System;using System.Collections;using System.IO;using System.Xml;namespace
Charting{public class PointGrid{private TablePoint[,]points;private bool stateFlag=true;public PointGrid(Axis2 xScale,Axis2 yScale){
// The point array is sized from each axis's NumberOfPoints, so a negative count throws here; cells
// start null until filled.
XScale=xScale;YScale=yScale;int xCount=xScale.NumberOfPoints;int yCount=yScale.NumberOfPoints;points=
new TablePoint[xCount,yCount];}public Axis2 XScale{get;private set;}public Axis2 YScale{get;private
set;}public event EventHandler<TablePointEventArgs>TablePointUpdated;
private bool modified;
public TablePoint GetPoint(int xIndex,int yIndex){return points[xIndex,yIndex];}
/// <summary>
/// The values of the X scale's points, one a column.
/// </summary>
public double[] GetValues(){return XScale.GetValues();}
/// <summary>
/// True once a sample has been added since the grid was made or cleared.
/// </summary>
public bool IsModified(){return modified;}
public void Clear(){points=new TablePoint[XScale.NumberOfPoints,YScale.NumberOfPoints];modified=false;}
/// <summary>
/// Adds the sample to the cell, making the cell's point on its first sample, and tells the
/// listeners which cell changed.
/// </summary>
internal void AddSample(int xIndex,int yIndex,double sample){TablePoint point=points[xIndex,yIndex];if(point==null){point=new TablePoint();
points[xIndex,yIndex]=point;}point.AddSample(sample);modified=true;TablePointUpdated?.Invoke(this,new TablePointEventArgs(xIndex,yIndex,point));}}}
