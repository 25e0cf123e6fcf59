using System;namespace Charting{public class TablePointEventArgs:EventArgs{public TablePointEventArgs(int xIndex,int yIndex,TablePoint
point){XIndex=xIndex;YIndex=yIndex;PointZ=point;}public int XIndex{get;private set;}public
int YIndex{get;private set;}public TablePoint PointZ{get;private set;}}}
