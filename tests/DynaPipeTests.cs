// DYNA machine foundation (export, results), pipe-support import/export, and a DYNA model saved and opened again.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the scene only through the command strings passed to Do ("click", "type",
/// "cell", "choose", "pick", "print"), then checks panel fields, lists and the files that the
/// export and read buttons write. The DYNA tests build the same foundation through Dyna(), so their
/// expected numbers agree with one another.
/// </summary>
public class DynaPipeTests : SceneTest
{
    static DYNA D => Get<DYNA>();
    static ImportPipe P => Get<ImportPipe>();
    /// <summary>
    /// Reads an output file whose name is Application.dataPath with the suffix appended as text,
    /// with no separator added.
    /// </summary>
    static string[] Lines(string suffix) => File.ReadAllLines(Application.dataPath + suffix);

    // Opens the file panel with the commands given, then applies the named file in its list.
    void Choose(string file, params string[] commands)
    {
        // These commands open the file panel, which must fill FileExp.listFile before the search
        // below. When no commands are given, as when a test opens a model, the panel must already
        // be open.
        Do(commands);
        // Only the file name is compared, so the directory of each listed entry does not matter. A
        // file that is not listed gives -1, which is passed on unchanged.
        int i = Array.FindIndex(Get<FileExp>().listFile, f => Path.GetFileName(f) == file);
        // The index found in listFile is used as the row of listFileExp, so the two lists must be
        // in the same order.
        Do("choose FileExp.listFileExp " + i, "click FileExp.FileApply");
    }

    /// <summary>
    /// Joints are numbered in the order of these calls, starting with J-1. The picks and every
    /// joint number typed into the DYNA tables depend on that order.
    /// </summary>
    void Joint(float x, float y, float z) =>
        Do("type View.inJx " + x, "type View.inJy " + y, "type View.inJz " + z, "click AddTools.AddJoint");

    // Concrete, a 400x400 section, a 1 m plate type; a 3 x 6 m plate (the block, J1-J4), two piles 10 m deep
    // (colour 4, J1-J5 and J2-J6) battered 1 m towards -X and +X, and J7 above the block.
    void Foundation()
    {
        // Fills row 0 of the material, section and plate type tables. The 1000 mm plate thickness
        // is what later gives the block its 1 m and its mass.
        Do("cell TableMat.table 0 1 CONC", "cell TableMat.table 0 2 30", "cell TableMat.table 0 3 25000",
           "cell TableMat.table 0 4 0.2", "cell TableMat.table 0 5 2400", "cell TableMat.table 0 6 0.5",
           "cell TableSect.table 0 1 R", "cell TableSect.table 0 2 S", "cell TableSect.table 0 3 R400X400",
           "cell TableSect.table 0 4 1", "cell TableSect.table 0 6 400", "cell TableSect.table 0 7 400",
           "cell TableSect.table 0 8 0", "cell TableSect.table 0 9 0",
           "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 1000");
        Joint(0, 0, 0); Joint(3000, 0, 0); Joint(3000, 0, 6000); Joint(0, 0, 6000);
        // J-5 and J-6 are the pile feet, 10000 mm below J-1 and J-2 and 1000 mm outside them. J-7
        // is the joint that the mass, load and point rows name later.
        Joint(-1000, -10000, 0); Joint(4000, -10000, 0); Joint(1500, 2000, 3000);
        // The first clickPlate starts a plate and the second closes it after the four corners,
        // which are picked in order round the rectangle. In member mode each pair of picks makes
        // one member, so J-1, J-5, J-2, J-6 gives the two piles.
        Do("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate",
           "choose View.listMColor 4", "click CanvasMenager.clickMember", "pick J-1", "pick J-5", "pick J-2", "pick J-6");
    }

    // The DYNA panels and tables as a user fills them: size and centre, block, soils, pile section, mass, load, point.
    void Dyna()
    {
        Foundation();
        // Lx 4 with the 6 m block gives RECTANGULAR=4.000,6.000, while the Xc of 2 is later read
        // back as 1.5. The C typed in column 6 of layer row 1 gives a second layer equal to row 0,
        // which is why the deck has LAYERS=2. The mass, load and point rows all name joint 7, and
        // the load row's 10 and -5 are Fx and Fy.
        Do("click DYNA.clickDYNAPanel", "type DYNA.inLx 4", "click DYNA.ckLx", "type DYNA.inXc 2", "click DYNA.ckXc",
           "click CanvasMenager.clickDYNABlockPanel", "cell DYNABlockTable.table 0 9 x",
           "click DYNASoil.clickDYNASoilPanel", "type DYNASoil.invs 200", "click DYNASoil.ckvs",
           "click CanvasMenager.clickDYNALayerSoilPanel", "cell DYNALayerSoil.table 0 1 5", "cell DYNALayerSoil.table 0 2 180",
           "cell DYNALayerSoil.table 0 3 18", "cell DYNALayerSoil.table 0 4 0.3", "cell DYNALayerSoil.table 0 5 0.05",
           "cell DYNALayerSoil.table 1 6 C",
           "click CanvasMenager.clickDYNASideSoilPanel", "cell DYNASideSoil.table 0 1 1", "cell DYNASideSoil.table 0 2 150",
           "cell DYNASideSoil.table 0 3 17", "cell DYNASideSoil.table 0 4 0.35", "cell DYNASideSoil.table 0 5 0.04",
           "click DYNAPile.clickDYNAPilePanel", "choose DYNAPile.listPileSection 0", "click DYNAPile.UseSelectedSection",
           "click CanvasMenager.clickDYNAPileSectionPanel",
           "click CanvasMenager.clickDYNAMassPanel", "cell DYNAMassTable.table 0 2 7", "cell DYNAMassTable.table 0 6 5000",
           "click DYNALoad.clickDYNALoadPanel", "click CanvasMenager.clickDYNALoadTablePanel",
           "cell DYNALoadTable.table 0 2 7", "cell DYNALoadTable.table 0 3 10", "cell DYNALoadTable.table 0 4 -5",
           "click CanvasMenager.clickDYNAPointPanel", "cell DYNAPointTable.table 0 2 7");
    }

    [Fact]
    public void DynaExportWritesTheDeckAndTheTables()
    {
        Dyna();
        // The prints run before the export click, so the rows checked below are the tables exactly
        // as Dyna() filled them.
        var shown = Do("print DYNABlockTable.table", "print DYNAPileSection.table", "click DYNA.ExportDYNA");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("1.5", D.inXc.text);                                  // demo: the centre is reset
        Assert.Equal(999f, D.fDYNAMass.Single());                           // demo: every mass is 999
        // The block's vertical position of -500 is half the 1000 mm thickness. The tables file
        // later repeats these figures in metres, in a different order.
        Assert.Contains("  1 | PL- | 1 | 0 | -500 | 0 | 3000 | 1000 | 6000 | N", shown);
        // The 400 x 400 mm section gives an area of 160000 mm2 and 400^4 / 12 = 2.1333E+09 mm4
        // about each axis. The last column is the sum of the two, 4.2666668E+09.
        Assert.Contains("  2 | 5 | 200 | 200 | 160000 | 2.1333334E+09 | 2.1333334E+09 | 4.2666668E+09", shown);
        Assert.Equal("DYNACASE", V.BLCTag[V.NBLCs - 1]);                 // the load table's forces are its joint loads
        // Only directions 1 and 2 get an entry, carrying the load table's 10 and -5. The zero
        // third force adds nothing.
        Assert.Equal(new[] { (7, 1, 10f), (7, 2, -5f) }, V.JLJoint.Select((j, i) => (j, V.JLDirect[i], V.JLValue[i])));
        string[] deck = Lines("_DYNA.in");
        int m = Array.IndexOf(deck, "MASS");
        Assert.Equal(new[] { "FOUNDATION=PILE", "CAPRIGID", "RECTANGULAR=4.000,6.000", "MASS" }, deck[(m - 3)..(m + 1)]);
        Assert.StartsWith("44199.00 ", deck[m + 1]);                        // 3 x 6 x 1 m x 2400 kg/m3 + 999 kg
        // Pile heads are measured from the block centre (1.5, 3.0) m. J-1 at (0, 0) gives -1.500
        // -3.000, and J-2 at (3, 0) gives 1.500 -3.000.
        Assert.Equal(new[] { "LAYERS=2", "FIXED=2", "1 -1.500 -3.000", "2 1.500 -3.000", "CONSTANTS" }, deck[(m + 2)..(m + 7)]);
        // 0.1600 m2 and 0.002 m4 are the 160000 mm2 and 2.1333E+09 mm4 above, converted to metres
        // and rounded to three places.
        Assert.Equal("1 5.000 0.200 0.200 0.1600 0.002 0.002 0.004", deck[Array.IndexOf(deck, "ELEMENT") + 1]);
        // Unit weights typed in kN/m3 are written in N/m3, so 18 becomes 18000 and 17 becomes
        // 17000. BELOW carries the 200 typed into DYNASoil.invs. EMBEDED lists the one side soil
        // row: 1 m, 150, 17000.
        Assert.Equal(new[] { "1 180.0 18000 0.300 0.050", "2 180.0 18000 0.300 0.050", "BELOW", "200.0 20000 0.35 0.03",
            "EMBEDED", "1", "1 1.000 150 17000 0.350 0.040", "LOAD=HARMONIC" }, deck[^17..^9]);
        Assert.Equal("10.0000 0.0000 5.0000", deck[^6].Substring(0, 21));   // Fx, Fz, -Fy of the DYNACASE load
        Assert.Equal(new[] { "RESULTANTS=1", "1 0.000 0.000 -1.955", "RUN" }, deck[^3..]);
        string[] csv = Lines("_DYNA_Tables.csv");
        // These are Lx 4 and the 6 m block length, with the centre at 1.5, 3.0, which is half of
        // the 3 m by 6 m block.
        Assert.Equal("4.000,6.000,1.500,3.000", csv[2]);
        // The block goes out in metres in x, z, y order: corner 0, 0, -0.5, then 3 by 6 m, 1 m
        // thick and 2400 kg/m3.
        Assert.Contains("0.000,0.000,-0.500,3.000,6.000,1.000,2400", csv);
        // J-7 at (1500, 2000, 3000) mm is written 1.500, 3.000, 2.000, in the same x, z, y order,
        // followed by the 999 kg mass.
        Assert.Contains("1.500,3.000,2.000,999", csv);
        // Each pile drops 10 m and moves 1 m sideways, so its tilt is atan(1 / 10), about 5.7
        // degrees, written as 6. The pile leaning to -X has direction 180 and the one leaning to
        // +X has 0.
        Assert.Equal(new[] { "0.000,0.000,6,180", "3.000,0.000,6,0" }, csv[^2..]);   // tilt, plan direction
        Do("cell DYNALayerSoil.table 2 1 4", "cell DYNALayerSoil.table 2 2 180", "cell DYNALayerSoil.table 2 3 18",
           "cell DYNALayerSoil.table 2 4 0.3", "cell DYNALayerSoil.table 2 5 0.05");   // a layer typed after the pile section
        // A layer typed into row 2 also adds a pile section, so both counts move from 2 to 3
        // together.
        Assert.Equal((3, 3), (D.NDYNALayerSoils, D.NDYNAPileSections));
        // D in column 6 deletes the row, prints nothing and takes both counts back to 2.
        Assert.Empty(Do("cell DYNALayerSoil.table 2 6 D"));
        Assert.Equal((2, 2), (D.NDYNALayerSoils, D.NDYNAPileSections));
        // Unit entry 1 converts 5 m to 5 / 0.3048 = 16.4 ft, 200 mm to 200 / 25.4 = 7.874 in, and
        // 160000 mm2 to 160000 / 645.16 = 248.0 in2.
        shown = Do("choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit", "print DYNAPileSection.table");
        Assert.Contains(shown, l => l.StartsWith("  1 | 16.4 | 7.874016 | 7.874016 | 248.0005 | "));   // ft, in, in2
        Do("cell DYNASideSoil.table 0 3 0.12");                         // kips/ft3, kept in kN/m3
        Assert.Equal(18.82f, D.DYNASideUW[0], 0.01f);
    }

    [Fact]
    public void DynaHalfSpaceExportLeavesOutThePiles()
    {
        Dyna();
        Do("cell DYNALoadTable.table 0 2 3");                           // the load row moves to J-3 with its forces
        Assert.Equal(new[] { (3, 1, 10f), (3, 2, -5f) }, V.JLJoint.Select((j, i) => (j, V.JLDirect[i], V.JLValue[i])));
        // List entry 1 is the half-space type, and SetType applies it before the export.
        Do("choose DYNA.listDYNAType 1", "click DYNA.SetType", "click DYNA.ExportDYNA");
        // The DYNA load arrays keep the moved row: joint 3, Fx 10 and Fy -5.
        Assert.Equal((3, 10f, -5f), (D.iDYNALoad[0], D.DYNAFx[0], D.DYNAFy[0]));
        // The layered soil button's object is inactive for this type.
        Assert.False(Get<DYNASoil>().bnLayerSoil.gameObject.activeSelf);
        string[] deck = Lines("_DYNA.in"), csv = Lines("_DYNA_Tables.csv");
        Assert.Contains("FOUNDATION=HALF-SPACE", deck);
        Assert.DoesNotContain(deck, l => l.StartsWith("LAYERS") || l.StartsWith("FIXED"));
        Assert.Equal("Side Soils ", csv[^3]);                              // no layered soils, pile sections, piles
    }

    [Fact]
    public void DynaPanelsRefuseBadInput()
    {
        // A damping safety factor below 1.0 is refused with a message, and the field goes back to
        // 2.0. Zc is handled the same way, going back to 3.0.
        Do("click DYNA.clickDYNAPanel", "type DYNA.inDSF 0.5", "click DYNA.ckDSF");
        Assert.Equal((" damping safety factor >= 1.0 ", "2.0"), (D.txtMessage.text, D.inDSF.text));
        Do("type DYNA.inZc -1", "click DYNA.ckZc");
        Assert.Equal((" Zc is not acceptable ", "3.0"), (D.txtMessage.text, D.inZc.text));
        Do("type DYNA.inZc 5", "click DYNA.ckZc");
        Assert.Equal("3.0", D.inZc.text);                                   // demo
        // This test makes no joints, so the mass table refuses any joint it is given, here J-9.
        Do("click CanvasMenager.clickDYNAMassPanel", "cell DYNAMassTable.table 0 2 9");
        Assert.Equal("joint J-9 is not acceptable", D.txtMessage.text);
        // A negative thickness is refused, and the message names the row index in brackets.
        Do("click CanvasMenager.clickDYNALayerSoilPanel", "cell DYNALayerSoil.table 0 1 -2");
        Assert.Equal("Thickness at [0] is not acceptable", Get<DYNASoil>().txtMessage.text);
        Assert.Empty(Do("cell DYNALayerSoil.table 0 6 D"));                // delete in the empty row after the last layer
        // After these refusals and the delete in the empty row, no layer or mass row exists.
        Assert.Equal(0, D.NDYNALayerSoils + D.NDYNAMass);
        Do("click DYNA.ExportDYNA");                                       // a pile foundation, no pile section chosen
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(" pile section is not selected ", D.txtMessage.text);
        // The refused export writes no deck file.
        Assert.False(File.Exists(Application.dataPath + "_DYNA.in"));
    }

    // DYNA's output: the table of amplitudes at the CG, one point, and the stiffness and damping of one frequency.
    const string OutFile = @"DYNA6 OUTPUT
GRAVITATIONAL ACCELERATION = 9.81
LENGTH UNIT = m
STIFFNESS CONSTANTS PRINTED
RESULTANT TRANSLATIONS REQUIRED POINTS 1
FOOTING RESPONSE AMPLITUDES
 RPM  X (m)  Y (m)  Z (m) RX RY RZ
 ---
 600 0.25 0.5 0.75 0 0 0

 POINT 1 RPM DIRECTION
 ---
 600 1.25 1.5 1.75

RESULTS
FREQUENCY = 600
STIFFNESS
HORIZONTAL TRANSLATION (X) ...... 1.0E+08
HORIZONTAL TRANSLATION (Y) ...... 1.0E+08
VERTICAL TRANSLATION (Z) ...... 2.0E+08
TORSION (RZ) ...... 1.0E+09
ROCKING (RX) ...... 1.0E+09
ROCKING (RY) ...... 1.0E+09
COUPLING (YZ) ...... 1.0E+06
COUPLING (XZ) ...... 1.0E+06
DAMPING
HORIZONTAL TRANSLATION (X) ...... 1.0E+06
HORIZONTAL TRANSLATION (Y) ...... 1.0E+06
VERTICAL TRANSLATION (Z) ...... 2.0E+06
TORSION (RZ) ...... 1.0E+07
ROCKING (RX) ...... 1.0E+07
ROCKING (RY) ...... 1.0E+07
COUPLING (YZ) ...... 1.0E+04
COUPLING (XZ) ...... 1.0E+04
END OF RESULTS
";

    [Fact]
    public void DynaReadWritesAmplitudeStiffnessAndDamping()
    {
        Dyna();
        // The export runs first, with the two piles drawn by Dyna(). The pile count and sums that
        // the read shows come from those piles.
        Do("click DYNA.ExportDYNA", "click DYNARead.clickDYNAImportPanel");
        File.WriteAllText("f.out", OutFile);
        Choose("f.out", "click DYNARead.ReadOutput");
        Assert.Empty(PlayerLoop.errors);
        var read = Get<DYNARead>();                                         // piles at x -1.5, +1.5 and z -3 from the CG
        // The piles at x -1.5 and +1.5 give 2.25 + 2.25 = 4.5 for SUM[X^2]. Both sit at z -3,
        // giving 9 + 9 = 18, which is reported as SUM[Y^2].
        Assert.Equal(("2", "4.5", "18"), (read.inNpiles.text, read.inSumX2.text, read.inSumY2.text));
        // 600 RPM is 600 / 60 = 10.0 Hz. Amplitudes are written with two decimals.
        Assert.Equal(new[] { "Amplitude at CG ", "#, Frequency (RPM) , hz ,Amplitude X (m) ,Amplitude Y (m) ,Amplitude Z (m)",
            "1,600,10.0,0.25,0.50,0.75", "Amplitude at Point-1" }, Lines("_Amplitude.csv")[..4]);
        // The point's data row comes two lines after its heading.
        Assert.Equal("1,600,10.0,1.25,1.50,1.75", Lines("_Amplitude.csv")[5]);
        string[] stiff = Lines("_Stiff.csv"), damp = Lines("_Damp.csv");
        Assert.Equal("Piles = 2,SUM[X^2] = 4.5 m^2 , SUM[Y^2] = 18.0 m^2", stiff[0]);
        // Kx per pile = 1E8 / 2 piles x 0.001 / 1000; Kz = 2E8 / 2 x 1E-6; Cx = 2 pi 600/60 x 1E6 / 2 x 1E-6
        Assert.Equal(new[] { "1", "600", "100000000.000" }, stiff[2].Split(',')[..3]);
        Assert.Equal(new[] { "50.000", "50.000", "100.000" }, stiff[2].Split(',')[11..14]);
        Assert.Equal(new[] { "31.416", "31.416", "62.832" }, damp[2].Split(',')[11..14]);
    }

    [Fact]
    public void DynaReadRefusesOtherFilesAndAPileFoundationWithoutPiles()
    {
        // Thirty lines with none of the headings of a DYNA output file are refused as a whole.
        File.WriteAllText("other.out", string.Concat(Enumerable.Repeat("not a DYNA line\n", 30)));
        Choose("other.out", "click DYNARead.ReadOutput");
        Assert.Equal("The file is not applicable...", Get<DYNARead>().txtMessage.text);
        File.WriteAllText("f.out", OutFile);
        Choose("f.out", "click DYNARead.ReadOutput");                            // the type is pile (0), and no pile is drawn
        Assert.StartsWith(" Total nmber of piles or joints", V.txtAlert.text);
        Assert.True(V.AlertPanel.activeSelf);
        // With the pile check failing, the read still writes the amplitude file but not the
        // stiffness file.
        Assert.True(File.Exists(Application.dataPath + "_Amplitude.csv"));
        Assert.False(File.Exists(Application.dataPath + "_Stiff.csv"));
        // For type 1, the pile count and both sums are taken from these panel fields, and each ck
        // button applies its field.
        Do("choose DYNA.listDYNAType 1", "type DYNARead.inNpiles 4", "click DYNARead.ckNPiles",
           "type DYNARead.inSumX2 10", "click DYNARead.ckSumX2", "type DYNARead.inSumY2 20", "click DYNARead.ckSumY2");
        Choose("f.out", "click DYNARead.ReadOutput");                      // another type: the panel's figures
        Assert.Equal("Piles = 4,SUM[X^2] = 10.0 m^2 , SUM[Y^2] = 20.0 m^2", Lines("_Stiff.csv")[0]);
        Assert.Equal("25.000", Lines("_Stiff.csv")[2].Split(',')[11]);     // 1E8 / 4 x 0.001 / 1000
    }

    [Fact]
    public void DynaModelSavesAndOpensWhole()
    {
        Dyna();
        // SaveAs0 with the name f writes f.s3d, which the file list later finds by that name.
        Do("click View.SaveAs0", "type FileExp.inSaveFile f", "click FileExp.FileApply", "click View.OpenFile0", "click View.noButton");
        Assert.Equal((0, 0, "NO"), (D.NDYNAPiles, D.NDYNALayerSoils, D.StrDYNA));   // the model is cleared for the open
        Choose("f.s3d");
        Assert.Equal("DYNA", D.StrDYNA);
        // The expected counts are two piles, one block row, one row each of mass, load, point and
        // side soil, and two layers with their two pile sections.
        Assert.Equal((2, 1, 1, 1, 1, 1, 2, 2), (D.NDYNAPiles, D.NDYNABlocks, D.NDYNAMass, D.NDYNALoads, D.NDYNAPoints,
            D.NDYNASideSoils, D.NDYNALayerSoils, D.NDYNAPileSections));
        Assert.Equal(("4", "1.5", "200"), (D.inLx.text, D.inXc.text, Get<DYNASoil>().invs.text));
        Assert.Equal(new[] { 10f, -5f, 0f }, new[] { D.DYNAFx[0], D.DYNAFy[0], D.DYNAFz[0] });
        Do("click View.SaveAs0", "click View.noButton", "type FileExp.inSaveFile g", "click FileExp.FileApply");
        Assert.Empty(PlayerLoop.errors);
        // Saving the reopened model must give the same file line for line, so the round trip
        // neither loses nor adds data.
        Assert.Equal(File.ReadAllLines("f.s3d"), File.ReadAllLines("g.s3d"));
    }

    [Fact]
    public void PipeImportFromAutoPipeAndExportOfTheSupports()
    {
        // Lower-case tags, load cases numbered 10 and 20; diameters in mm, lengths in m, forces in kN.
        File.WriteAllText("pts.csv", "FROM,TO,TYPE,DIA\n,a00,ORIGIN,0,,,,,,0,0,0\na00,a01,RUN,273,,,,,,3,0,0\na01,a02,RUN,168,,,,,,3,0,2\n");
        // In the points file, column 1 is the tag, column 3 the diameter, and columns 9 to 11 hold
        // X, Y, Z in metres. In the results file, column 3 is the case, column 6 the tag, column
        // 10 the type, and columns 11 to 13 hold FX, FY, FZ.
        File.WriteAllText("res.csv", "hdr\n,,,10,,,a09,,,,\"GR\",9,-9,9\n,,,10,,,a01,,,,\"GR\",0.5,-12,0.3\n,,,20,,,a01,,,,\"OPE\",-0.8,-15,0.1\n,,,10,,,a02,,,,\"GR\",0.2,-6,-0.4\n");
        // Column 1 of TableBLC names the basic load cases, so DEAD is case 1 and PIPE is case 2.
        // The shoe height "x" is refused.
        Do("cell TableBLC.table 0 1 DEAD", "cell TableBLC.table 1 1 PIPE", "click ImportPipe.clickPipePanel", "choose ImportPipe.listPipeDiaUnit 1",
           "type ImportPipe.inPipeShoe x", "click ImportPipe.ckPipeShoe");
        Assert.Equal("0.15", P.inPipeShoe.text);                            // a bad shoe height falls back to 150 mm, in m
        Choose("pts.csv", "click ImportPipe.ReadPipePoint");
        Choose("res.csv", "click ImportPipe.ReadPipeRestraint");
        // Tags come back upper case, in file order.
        Assert.Equal(new[] { "A00", "A01", "A02" }, P.PipePointTag);
        Assert.Equal(new[] { "A01", "A02" }, P.PipeSupportTag);            // A09 is no pipe point: no support
        // Row 0 of TablePipeBLC maps cases 10 through 20 of the results file to basic case 2,
        // PIPE.
        Do("click CanvasMenager.clickPipeBLCPanel", "cell TablePipeBLC.table 0 1 10", "cell TablePipeBLC.table 0 2 20",
           "cell TablePipeBLC.table 0 3 2", "click ImportPipe.ImportToStructure3D");
        Assert.Equal("Information from AutoPIPE/Caesar is Imported to Structure3D", P.txtMessage.text);
        // Pipe joints, then the supports 273/2 + 150 and 168/2 + 150 mm below A01 and A02 (Z is mirrored).
        Assert.Equal(new[] { (0f, 0f, 0f), (3000, 0, 0), (3000, 0, -2000), (3000, -286.5f, 0), (3000, -234, -2000) },
            V.JX.Select((x, i) => (x, V.JY[i], V.JZ[i])));
        // Each pipe run gets a section for its own diameter, and each support member gets CY80.
        Assert.Equal(new[] { "PIP273X5", "PIP168X3", "CY80", "CY80" }, V.MSection.Select(s => V.SShape[s - 1]));
        Assert.Equal("PIPINGSTRESS", V.MatTag[V.NMats - 1].ToUpper());
        // Per support and axis the largest |F| of cases 10..20 into load case 2; FY is turned over, FZ mirrored.
        Assert.Equal(new[] { (4, 1, 0.8f), (4, 2, 15f), (4, 3, -0.3f), (5, 1, 0.2f), (5, 2, 6f), (5, 3, -0.4f) },
            V.JLJoint.Select((j, i) => (j, V.JLDirect[i], V.JLValue[i])));
        // For A01, X and Y come from case 20 (0.8 over 0.5, 15 over 12) and Z from case 10 (0.3
        // over 0.1). A02 has only case 10.
        Assert.All(V.JLBLC, b => Assert.Equal(2, b));
        Do("click ImportPipe.PipeExport");
        Assert.Empty(PlayerLoop.errors);
        string[] csv = Lines("_Pipe_Stress_Export.csv");
        Assert.Equal("North of AutoPIPE/Caesar = X+ , North of RISA = X+ ", csv[0]);
        // Coordinates go back out in mm with Z turned back, so A02 reads 2000 again. Nodes are
        // labelled PN and members PM, counting from 101.
        Assert.Equal(new[] { "A00,J-1, PN101,0,0,0", "A01,J-2, PN102,3000,0,0", "A02,J-3, PN103,3000,0,2000", "" }, csv[3..7]);
        Assert.Equal(new[] { "M-1,PM101,PN101,PN102,PIP273X5,,", "M-2,PM102,PN102,PN103,PIP168X3,,", "M-3,PM103,PN102,PN104,CY80,,", "" },
            csv[9..13]);                                                    // demo: 3 rows a list
        // The Z load of -0.3 at J-4 is written as 0.3, turned back like the coordinates.
        Assert.Equal(new[] { "Basic Load Case = 2:PIPE", "J-4,PN104,L,X,0.8", "J-4,PN104,L,Y,15", "J-4,PN104,L,Z,0.3" }, csv[15..]);
    }

    [Fact]
    public void PipeCaesarFilesAndTheLoadCaseChecks()
    {
        // Columns 3 and 4 are the element's two nodes, followed by their coordinates. "30.0" is
        // read as the tag 30.
        File.WriteAllText("nodes.csv", "hdr\n,,,10,20,0,0,0,3000,0,0\n,,,20,30.0,3000,0,0,3000,0,2000\n");
        // Elements name their nodes in columns 4 and 5 and their diameter in column 12.
        File.WriteAllText("elems.csv", "hdr\n,,,,10,20,,,,,,,273\n,,,,20,30,,,,,,,168\n");
        // Column 3 is the node, column 5 the case and column 7 the type, followed by FX, FY, FZ.
        File.WriteAllText("out.csv", "hdr\n,,,20,,1,,\"OPE\",100,-5000,20\n,,,30,,2,,\"SUS\",-300,-2000,-40\n");
        // Software 1 with SetType selects this other file layout. Entry 1 of each unit list sets
        // the length, diameter and force units, and the shoe height is 100.
        Do("cell TableBLC.table 0 1 DEAD", "click ImportPipe.clickPipePanel", "choose ImportPipe.listPipeSoftware 1",
           "click ImportPipe.SetStressSoftware", "choose ImportPipe.listPipeLenUnit 1", "choose ImportPipe.listPipeDiaUnit 1",
           "choose ImportPipe.listPipeForceUnit 1", "type ImportPipe.inPipeShoe 100");
        Choose("nodes.csv", "click ImportPipe.ReadPipePoint");
        Choose("elems.csv", "click ImportPipe.ReadPipeElement");
        Choose("out.csv", "click ImportPipe.ReadPipeRestraint");
        Assert.Equal(new[] { "10", "20", "30" }, P.PipePointTag);
        Assert.Equal(new[] { "20", "30" }, P.PipeMemberP2);
        // FY is turned over, so -5000 and -2000 are kept as 5000 and 2000, still unconverted.
        Assert.Equal(new[] { 5000f, 2000f }, P.PipeResFy);
        Do("click CanvasMenager.clickPipeBLCPanel", "cell TablePipeBLC.table 0 1 2", "cell TablePipeBLC.table 0 2 1");
        // An ending case lower than the beginning case is refused at once with this alert.
        Assert.Equal("ending basic load case not less than beginning basic load case", V.txtAlert.text);
        Do("cell TablePipeBLC.table 0 1 1", "cell TablePipeBLC.table 0 2 3", "cell TablePipeBLC.table 0 3 1",
           "click ImportPipe.ImportToStructure3D");                         // case 3 is not in the output file
        Assert.Equal("Please reAsssign Load Cases of AutoPipe/Caesar to Structure3D...", P.txtMessage.text);
        // The refused mapping imports nothing, so no joint exists.
        Assert.Equal(0, V.NJoints);
        Do("cell TablePipeBLC.table 0 2 2", "click ImportPipe.ImportToStructure3D");
        Assert.Empty(PlayerLoop.errors);
        // The three nodes plus one support joint each for nodes 20 and 30 make 5 joints. Two pipe
        // members and two support members make 4.
        Assert.Equal((5, 4), (V.NJoints, V.NMembers));
        Assert.Equal(-236.5f, V.JY[3]);                                     // 273/2 + 100 mm below node 20
        // N to kN rounded to 0.1: node 20 (case 1) FX 0.1, FY 5; node 30 (case 2) FX 0.3, FY 2, FZ 0.04 -> none
        Assert.Equal(new[] { (4, 1, 0.1f), (4, 2, 5f), (5, 1, 0.3f), (5, 2, 2f) },
            V.JLJoint.Select((j, i) => (j, V.JLDirect[i], V.JLValue[i])));
    }
}
