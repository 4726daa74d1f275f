/*
 * Shows up to 100 result points as joint numbers with their X, Y and Z coordinates, taken from
 * View's joint lists. Only the joint number column is editable. OnInputFieldChange validates an
 * entry through DYNA.CheckJointIn and then replaces an existing point or appends a new one to
 * DYNA's point list, saving the view. While the DYNA point panel is active, UpdateTable runs every
 * frame and asks DYNA to refresh its points before redrawing every row, converting mm to inches
 * when View.isUnit is false.
 */
using UnityEngine;
using SLS.Widgets.Table;

public class DYNAPointTable:MonoBehaviour
{
  public Table table;
  void Start()
  {
     init();
  }

  void Update()
  {
     DYNA dyna=GameObject.Find("Main Camera").GetComponent<DYNA>();
     if (dyna.dynaPointPanel.activeSelf==true) UpdateTable();
  }


  void init()
  {
     View view=GameObject.Find("Main Camera").GetComponent<View>();
     string unitL="(mm)";
     if (!view.isUnit) unitL="(in)";
     table=GetComponent<Table>();
     table.ResetTable();
     table.AddTextColumn("(Point) #", null, 50, 80).horAlignment=Column.HorAlignment.CENTER;
     // Column 1 holds the fixed "J-" prefix that UpdateTable writes into every row.
     table.AddTextColumn("  ", null, 50, 80).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, " Joint # ", null, 50, 100).horAlignment=Column.HorAlignment.CENTER;
	 table.AddTextColumn("Coord. X "+unitL, null, 50, 260).horAlignment=Column.HorAlignment.CENTER;
	 table.AddTextColumn("Coord. Y "+unitL, null, 50, 260).horAlignment=Column.HorAlignment.CENTER;
     table.AddTextColumn("Coord. Z "+unitL, null, 50, 260).horAlignment=Column.HorAlignment.CENTER;
     table.Initialize();
     // Rows use their zero-based index as uid and show the one-based number; rows without a point
     // stay blank.
     for (int i = 0; i < 100; i++)
     {
      Datum d = Datum.Body(i.ToString());
      d.elements.Add((i+1).ToString());
	  d.elements.Add("");
	  d.elements.Add("");
	  d.elements.Add("");
	  d.elements.Add("");
	  d.elements.Add("");
      table.data.Add(d,true);
     }
     table.StartRenderEngine();
  }

  void OnInputFieldChange(Datum d, Column c, string oldVal, string newVal)
	 {
	   int id=0;
	   
	   View view=GameObject.Find("Main Camera").GetComponent<View>();
       DYNA dyna=GameObject.Find("Main Camera").GetComponent<DYNA>();
	   
       id=int.Parse(d.uid.ToString());
	   int cidx=int.Parse(c.idx.ToString());
	   if (cidx==2) 
	   {
        int value=0;
		// The joint must parse as a positive integer and pass DYNA.CheckJointIn; a failed parse
		// leaves value 0, so the message names joint J-0.
		if (int.TryParse(newVal, out value) && value>0 && dyna.CheckJointIn(value))
		{
		  // Rows within NDYNAPoints replace an existing point, while any later row appends, so the
		  // new point lands at index NDYNAPoints rather than at id; e.g. with 2 points, an entry
		  // in row 5 becomes point index 2 and shows in row 2 on the next refresh.
		  if (id+1<=dyna.NDYNAPoints)
		  {
		    dyna.iDYNAPoint[id]=value;
		  } else {
		     dyna.iDYNAPoint.Add(value);
			 dyna.NDYNAPoints++;
			 dyna.txtMessage.text="total resultant points = "+dyna.NDYNAPoints.ToString();
		     // Coordinates are read at the joint's position in JtID; they are in mm and are
		     // divided by 25.4 for inches.
		     int index=view.JtID.IndexOf(value);
             float xi=view.JX[index];
		     float yi=view.JY[index];
		     float zi=view.JZ[index];
		     if (!view.isUnit) { xi/=25.4f; yi/=25.4f; zi/=25.4f; }
		     table.data[id].elements[3].value=xi.ToString();
			 table.data[id].elements[4].value=yi.ToString();
			 table.data[id].elements[5].value=zi.ToString();
	      }
	    // The view is saved on both the replace and the append paths.
	    view.SaveView();
		} else {
		   dyna.txtMessage.text="joint J-"+value.ToString()+" is not acceptable";
		   table.data[id].elements[2].value="";
		}
	   }
	   
	 }

  public void UpdateTable()  // Update the data in table
  {
    View view=GameObject.Find("Main Camera").GetComponent<View>();
    DYNA dyna=GameObject.Find("Main Camera").GetComponent<DYNA>();
	int id=0;
	int index=0;
	// DYNA updates its point list first, so the rows below reflect its current iDYNAPoint and
	// NDYNAPoints.
	dyna.UpdateDYNAPoints();
	
	string unitL="(mm)";
	if (!view.isUnit) unitL="(in)";
	table.columns[3].headerValue="Coord. X "+unitL;
	table.columns[4].headerValue="Coord. Y "+unitL;
	table.columns[5].headerValue="Coord. Z "+unitL;
	
	
	for (int i=0; i<100; i++)
	{
	  id=0;
	  // id stays 0 for rows past NDYNAPoints, which blanks every cell in that row except the J-
	  // label.
	  if (dyna.NDYNAPoints>0) { if (i<dyna.NDYNAPoints) id=dyna.iDYNAPoint[i]; }
	  for (int j=1; j<6; j++)
	  {
	    switch(j)
		{
		   case 1:
		     table.data[i].elements[j].value="J-";
			 break;
		   case 2:
		     if (id>0 && dyna.CheckJointIn(id)) table.data[i].elements[j].value=id.ToString();
		     else table.data[i].elements[j].value="";
			 break;
		   case 3:
		     if (id>0 && dyna.CheckJointIn(id))
		     {
		       index=view.JtID.IndexOf(id);
               float xi=view.JX[index];
		       if (!view.isUnit) xi/=25.4f;
		       table.data[i].elements[j].value=xi.ToString();
		     }
			 else table.data[i].elements[j].value="";
			 break;
		   case 4:
		     if (id>0 && dyna.CheckJointIn(id))
		     {
		       index=view.JtID.IndexOf(id);
		       float yi=view.JY[index];
		       if (!view.isUnit) yi/=25.4f;
			   table.data[i].elements[j].value=yi.ToString();
	         }	 
		     else table.data[i].elements[j].value="";
			 break;
		   // The default case fills column 5, the Z coordinate, since j runs only from 1 to 5.
		   default:
		     if (id>0 && dyna.CheckJointIn(id))
		     {
		       index=view.JtID.IndexOf(id);
		       float zi=view.JZ[index];
		       if (!view.isUnit) zi/=25.4f;
		       table.data[i].elements[j].value=zi.ToString();
		     }
		     else table.data[i].elements[j].value="";
			 break;
		}
		   
	  }
	}
  }
  
}
