/*
 * Builds a 150-row table of pile section properties on the Table component of this object, with
 * unit labels chosen from View.isUnit. While the DYNA pile section panel is active, UpdateTable
 * runs every frame and rewrites headers and cells from DYNA's arrays, converting stored metric
 * values for imperial display. Edits to the input columns go through OnInputFieldChange. It parses
 * the input and converts imperial values to mm-based units. Positive values for rows within
 * NDYNAPileSections are stored into DYNA and saved through View.SaveView, and rejected input is
 * reported and its cell cleared.
 */
using UnityEngine;
using SLS.Widgets.Table;

public class DYNAPileSection:MonoBehaviour
{
  /// <summary>
  /// Replaced in init by the Table component on this same GameObject.
  /// </summary>
  public Table table;
  void Start()
  {
	 init();
  }

  void Update()
  {
     // The DYNA component on the Main Camera owns the panel and the section arrays; refreshing
     // every frame while the panel is shown makes stored values reappear in the current units.
     DYNA dyna=GameObject.Find("Main Camera").GetComponent<DYNA>();
     if (dyna.dynaPileSectionPanel.activeSelf==true) UpdateTable();
  }

  void init()
  {
     View view=GameObject.Find("Main Camera").GetComponent<View>();
     string unitL="(m)";
	 string unitL1="(mm)";
	 string unitA="(mm^2)";
	 string unitI="(mm^4)";
	 // isUnit false selects imperial labels only; the data in DYNA stays metric either way, and
	 // just the display and input are converted.
	 if (!view.isUnit) { unitL="(ft.)"; unitL1="(in.)"; unitA="(in.^2)"; unitI="(in.^4)"; }
	 table=GetComponent<Table>();
     table.ResetTable();
     // Column order fixes the indices used later: 0 is the row number, 1 the read-only depth, and
     // 2 to 7 are rx, ry/rz, area, Ix, Iz and Iy, which OnInputFieldChange and UpdateTable address
     // by position.
     table.AddTextColumn("(Pile Section) #", null, 50, 150).horAlignment=Column.HorAlignment.CENTER;
	 table.AddTextColumn("Depth\n "+unitL, null, 50, 100).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, "rx\n "+unitL1, null, 50, 100).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, "ry\n  "+unitL1, null, 50, 100).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, "Area\n "+unitA, null, 50, 150).horAlignment=Column.HorAlignment.CENTER;
     table.AddInputColumn(OnInputFieldChange, "Ix\n "+unitI, null, 50, 200).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, "Iz\n "+unitI, null, 50, 200).horAlignment=Column.HorAlignment.CENTER;
	 table.AddInputColumn(OnInputFieldChange, "Iy (polar)\n "+unitI, null, 50, 200).horAlignment=Column.HorAlignment.CENTER;
	
     table.Initialize();
     // A fixed 150 rows are created whatever NDYNAPileSections is; each row's uid is its
     // zero-based index as text and its first cell is the one-based number, e.g. uid "0" shows 1.
     for (int i = 0; i < 150; i++)
     {
      Datum d = Datum.Body(i.ToString());
       d.elements.Add((i+1).ToString());
	   d.elements.Add("");
	   d.elements.Add("");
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
	   DYNAPile dynaPile=GameObject.Find("Main Camera").GetComponent<DYNAPile>();
       // The uid set in init is the row index, so id addresses both the table row and the DYNA
       // arrays, and cidx picks the property being edited.
       id=int.Parse(d.uid.ToString());
	   int cidx=int.Parse(c.idx.ToString());
	 
       float value=0;
	   if (cidx==2)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      // Imperial input is turned into mm before the check, e.g. 2 in. becomes 50.8 mm; a
	      // failed parse leaves value 0, which the check below rejects.
	      if (!view.isUnit) value*=25.4f;
	      // Only positive numbers are kept; a row at or past NDYNAPileSections takes the input
	      // without storing it, and the next UpdateTable blanks that cell again.
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		         dyna.DYNAPileRx[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		       // Rejected input is reported through DYNAPile's message text and the cell is
		       // emptied, so the array keeps its earlier value.
		       dynaPile.txtMessage.text="rx at ["+id.ToString()+"] is not acceptable";
		       table.data[id].elements[2].value="";
	      }
	   }
	   if (cidx==3)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      if (!view.isUnit) value*=25.4f;
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		        dyna.DYNAPileRz[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		        dynaPile.txtMessage.text="rz at ["+id.ToString()+"] is not acceptable";
		        table.data[id].elements[3].value="";
	      }
	   }
	   if (cidx==4)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      // Area scales by 25.4 squared, so 1 in.^2 is stored as 645.16 mm^2.
	      if (!view.isUnit) value=value*25.4f*25.4f;
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		         dyna.DYNAPileA[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		        dynaPile.txtMessage.text="area at ["+id.ToString()+"] is not acceptable";
		        table.data[id].elements[4].value="";
	      }
	   }
	   if (cidx==5)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      // Second moments scale by 25.4 to the fourth power, so 1 in.^4 is stored as about 416231
	      // mm^4; the Iz and Iy branches use the same factor.
	      if (!view.isUnit) value=value*25.4f*25.4f*25.4f*25.4f;
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		         dyna.DYNAPileIx[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		        dynaPile.txtMessage.text="Ix at ["+id.ToString()+"] is not acceptable";
		        table.data[id].elements[5].value="";
	      }
	   }
	   if (cidx==6)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      if (!view.isUnit) value=value*25.4f*25.4f*25.4f*25.4f;
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		         dyna.DYNAPileIz[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		        dynaPile.txtMessage.text="Iz at ["+id.ToString()+"] is not acceptable";
		        table.data[id].elements[6].value="";
	      }
	   }
	   if (cidx==7)
	   {
	      bool flag=float.TryParse(newVal, out value);
	      if (!view.isUnit) value=value*25.4f*25.4f*25.4f*25.4f;
	      if (flag && value>0)
	      {
		      if (id+1<=dyna.NDYNAPileSections)
			  {
		         dyna.DYNAPileIy[id]=value;	      
		         view.SaveView();
 	          }
	      } else {
		        dynaPile.txtMessage.text="Iy (polar) at ["+id.ToString()+"] is not acceptable";
		        table.data[id].elements[7].value="";
	      }
	    }
		
	  }

  public void UpdateTable()  // Update the data in table
  {
    View view=GameObject.Find("Main Camera").GetComponent<View>();
    DYNA dyna=GameObject.Find("Main Camera").GetComponent<DYNA>();
    float xi=0;
	float rx=0;
	float rz=0;
	float ai=0;
	float ix=0;
	float iz=0;
	float iy=0;
	string unitL="(m)";
	string unitL1="(mm)";
	string unitA="(mm^2)";
	string unitI="(mm^4)";
	if (!view.isUnit) { unitL="(ft.)"; unitL1="(in.)"; unitA="(in.^2)"; unitI="(in.^4)"; }
	
	// Headers are rewritten on every call so a unit switch in View shows without rebuilding the
	// table; column 0 keeps the row number set in init.
	table.columns[1].headerValue="Depth\n "+unitL;
	table.columns[2].headerValue="rx\n "+unitL1;
	table.columns[3].headerValue="rz\n "+unitL1;
	table.columns[4].headerValue="Area\n "+unitA;
	table.columns[5].headerValue="Ix\n "+unitI;
	table.columns[6].headerValue="Iz\n "+unitI;
	table.columns[7].headerValue="Iy (polar)\n "+unitI;
	for (int i=0; i<150; i++)
	{
	  // Values are reset per row so rows past NDYNAPileSections, or every row when there are no
	  // sections, end up as empty cells.
	  xi=0;
	  rx=0;
	  rz=0;
	  ai=0;
	  ix=0;
	  iz=0;
	  iy=0;
	  if (dyna.NDYNAPileSections>0)
	  {
	    if (i<dyna.NDYNAPileSections)
		{
	       // Depth is read from DYNALayerThick, so each section row shows the thickness of the
	       // layer with the same index.
	       xi=dyna.DYNALayerThick[i]; rx=dyna.DYNAPileRx[i]; rz=dyna.DYNAPileRz[i]; ai=dyna.DYNAPileA[i]; ix=dyna.DYNAPileIx[i]; iz=dyna.DYNAPileIz[i]; iy=dyna.DYNAPileIy[i];
	    }
	  }
	  // Depth is the layer thickness, stored in m and shown in ft (x 3.28, as the layer table); the
	  // other divisors match the entry conversions, e.g. 645.16 mm^2 shows as 1 in.^2.
	  if (!view.isUnit) { xi*=3.28f; rx/=25.4f; rz/=25.4f; ai/=645.16f; ix/=416231.38f; iz/=416231.38f; iy/=416231.38f; } 
		
	  for (int j=1; j<8; j++)
	  {
	    switch (j)
	    {
		  case 1:
		    // Zero or negative values display as an empty cell rather than 0, matching the
		    // positive-only rule on entry.
		    if (xi>0) table.data[i].elements[j].value=xi.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 2:
		    if (rx>0) table.data[i].elements[j].value=rx.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 3:
		    if (rz>0) table.data[i].elements[j].value=rz.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 4:
		    if (ai>0) table.data[i].elements[j].value=ai.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 5:
		    if (ix>0) table.data[i].elements[j].value=ix.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 6:
		    if (iz>0) table.data[i].elements[j].value=iz.ToString();
		    else table.data[i].elements[j].value="";
			break;
		  case 7:
		    if (iy>0) table.data[i].elements[j].value=iy.ToString();
		    else table.data[i].elements[j].value="";
			break;
		 
		}
	  }
	}

  }

}
