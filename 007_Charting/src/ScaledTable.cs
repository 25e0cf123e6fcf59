using System;using System.IO;using System.Xml;namespace Charting{public class ScaledTable{private bool firstFlag;


private bool secondFlag;private bool thirdFlag;private double firstValue;private double secondValue;private double thirdValue;private  






PointGrid grid;public ScaledTable(Axis2 xAxis,Axis2 yAxis){
// The lock object is created here before the argument checks, and its field initializer also
// assigns one, so both axes must be non-null before the grid is built.
syncRoot=new object();
if(xAxis==null){throw new  ArgumentNullException(Annotations.StringTable.GetText8986Len12() );}if(yAxis==null){throw new ArgumentNullException( Annotations.StringTable.GetText522Len12());
}grid=new PointGrid(xAxis,yAxis);}private object syncRoot=new object ();private ScaledTable(PointGrid pointGrid){grid=pointGrid;}
public PointGrid GetData(){return grid;}
/// <summary>
/// The Y scale, one point a row.
/// </summary>
public Axis2 GetRowData(){return grid.YScale;}
public void UpdateX(double x){lock(syncRoot){firstValue=x;firstFlag=true;AddWhenComplete();}}
public void UpdateY(double y){lock(syncRoot){secondValue=y;secondFlag=true;AddWhenComplete();}}
public void UpdateZ(double z){lock(syncRoot){thirdValue=z;thirdFlag=true;AddWhenComplete();}}
/// <summary>
/// Once X, Y and Z have each arrived, Z is added to the cell nearest X and Y and the next set
/// starts empty.
/// </summary>
private void AddWhenComplete(){if(firstFlag&&secondFlag&&thirdFlag){grid.AddSample(grid.XScale.IndexOf(firstValue),grid.YScale.IndexOf(secondValue),thirdValue);
firstFlag=false;secondFlag=false;thirdFlag=false;}}}}
