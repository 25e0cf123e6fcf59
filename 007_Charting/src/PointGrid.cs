using System;using System.Collections;using System.IO;using System.Xml;namespace
Charting{public class PointGrid{private TablePoint[,]points;private bool stateFlag=true;public PointGrid(Axis2 xScale,Axis2 yScale){
// The point array is sized from each axis's NumberOfPoints, so a negative count throws here; cells
// start null until filled.
XScale=xScale;YScale=yScale;int xCount=xScale.NumberOfPoints;int yCount=yScale.NumberOfPoints;points=
new TablePoint[xCount,yCount];}public Axis2 XScale{get;private set;}public Axis2 YScale{get;private
set;}public event EventHandler<TablePointEventArgs>TablePointUpdated;}}
