/*
 * Holds per-connection lists for the partial BoltMC component and three helpers. CheckExterior
 * reads member, joint, offset and section data from the View component on the "Main Camera" object
 * to decide whether a beam end lies close enough to a column end to count as exterior.
 * CheckExisitingBMC scans the first NBMCs entries of BMCBeam and BMCColumn for a given beam and
 * column pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class BoltMC : MonoBehaviour{

    /// <summary>
    /// CheckExisitingBMC reads BMCBeam and BMCColumn at one shared index up to NBMCs, so both must
    /// hold at least NBMCs entries.
    /// </summary>
    public List<int> BMCID = new List<int>();
    public List<int> BMCMatBolt = new List<int>();
    public List<int> BMCMatPL = new List<int>();
    public List<int> BMCMatWeld = new List<int>();
    public List<float> BMCdb = new List<float>();
    public List<float> BMCg = new List<float>();
    public List<float> BMCp = new List<float>();
    public List<float> BMCSi = new List<float>();
    public List<int> BMCni = new List<int>();
    public List<float> BMCSu = new List<float>();
    public List<float> BMCSL = new List<float>();
    public List<float> BMCXe = new List<float>();
    public List<float> BMCZe = new List<float>();
    public List<float> BMCte = new List<float>();
    public List<float> BMCw1 = new List<float>();
    public List<float> BMCw2 = new List<float>();
    public List<float> BMCts = new List<float>();
    public List<float> BMCw3 = new List<float>();
    public List<float> BMCw4 = new List<float>();
    public List<float> BMCtd = new List<float>();
    public List<int> BMCBeam = new List<int>();
    public List<int> BMCColumn = new List<int>();
    public List<int> BMCEnd= new List<int>();
    public List<int> BMCSPL = new List<int>();
    public List<int> BMCDPL = new List<int>();

    /// <summary>
    /// mid1 is looked up as the beam and mid2 as the column; end0 equal to 1 tests the beam's left
    /// joint, and any other value tests its right joint.
    /// </summary>
    public bool CheckExterior(int mid1, int mid2, int end0)
    {
        bool isExterior= false;

        View view = GameObject.Find("Main Camera").GetComponent<View>();
        Vector3 CoordBb;
        Vector3 CoordCb;
        Vector3 CoordBt;
        Vector3 CoordCt;

        //Find the corresponding beam based on the member ID
        int b = view.MemID.IndexOf(mid1);
        //Find the corresponding column based on the member ID
        int c = view.MemID.IndexOf(mid2);

        //Finding the coordinates of the joints defining the beam section
        int i = view.JtID.IndexOf(view.LJoint[b]);
        // IndexOf returns -1 for an ID not in View's lists, so an unknown member or joint ID makes
        // this indexing throw.
        CoordBb = new Vector3(view.JX[i], view.JY[i], view.JZ[i]);
        i = view.JtID.IndexOf(view.RJoint[b]);
        CoordBt = new Vector3(view.JX[i], view.JY[i], view.JZ[i]);
        //Finding the coordinates of the joints defining the column section
        i = view.JtID.IndexOf(view.LJoint[c]);
        CoordCb = new Vector3(view.JX[i], view.JY[i], view.JZ[i]);
        i = view.JtID.IndexOf(view.RJoint[c]);
        CoordCt = new Vector3(view.JX[i], view.JY[i], view.JZ[i]);

        //Distance from end-joint to center tof joint
        float offsetlb = view.LOff[c];
        float offsetrb = view.ROff[c];
        // MSection is read as one-based, hence the minus one into ds.
        float depthb = view.ds[view.MSection[b] - 1].Value;
        float depthc = view.ds[view.MSection[c] - 1].Value;
        // Half the beam depth plus the full column depth, e.g. depths 400 and 300 give 500.
        float offsetc = (depthb/2)+ depthc;

        if (end0 == 1)
        {
            // With offsetc 500, a joint 450 from the column's bottom end with a left offset of 0
            // gives 450 < 500, so it is exterior.
            if (Vector3.Distance(CoordCb, CoordBb) + offsetlb < offsetc || Vector3.Distance(CoordCt, CoordBb) + offsetrb < offsetc)
            {
                isExterior = true;
                view = null;
                return isExterior;
            }
        }
        else
        {
            if (Vector3.Distance(CoordCb, CoordBt) + offsetlb < offsetc || Vector3.Distance(CoordCt, CoordBt) + offsetrb < offsetc)
            {
                isExterior = true;
                view = null;
                return isExterior;
            }
        }
        view = null;

        return isExterior;
    }

    /// <summary>
    /// Same result as Mathf.Pow, including NaN for a negative x with a fractional n.
    /// </summary>
    private float Pow0(float x, float n)
    {
        float k = Mathf.Pow(x, n);

        return k;
    }

    private bool CheckExisitingBMC(int mid1, int mid2)
    {
        bool IsTrue = false;

        if (NBMCs > 0)
        {
            for (int i = 0; i < NBMCs; i++)
            {
                // The match is order-sensitive: a pair stored as (mid2, mid1) is not found.
                if (mid1==BMCBeam[i] && mid2==BMCColumn[i])
                {
                    return true;
                }
            }
        }

        return IsTrue;
    }

}
