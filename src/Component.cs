using System;
using System.Drawing;
using System.Windows.Forms;

//A configurable component (CC): its design solutions, requirements, constraints, interfaces,
//interactions, composition sets, control interfaces and its design-rationale trees.
[Serializable]
public class Component
{
    public DesignSpace[] arrayDS;
    public DesignSpace[] arrayFR;
    public DesignSpace[] arrayC;
    public DesignSpace[] arrayIFDS;
    public DesignSpace[] arrayIADS;
    public DesignSpace[] arrayCSDS;
    public DesignSpace[] arrayCIDS;
    public DiagramRegion[] arrayDR;

    public CCType cctype;
    public Bitmap imageCC;
    //Parameter that holds the configuration path
    public CCParameter pathParameter;
    //Name of the instance, given by the composition set that created it
    public string iName;
    public int InstanceLevel;
    public TreeNode tnCC;
    //Set when the component's trees are to be redrawn
    public bool needRefresh;

    private string name;
    private string type;
    private Guid ID;
    //Set by the copy constructor: the first model in the chain and the component copied from
    private Guid modelID;
    private Guid cloneID;
    private Guid instanciatingCSID;
    private int x, y;

    public Component()
    {
        arrayDS = new DesignSpace[0];
        arrayFR = new DesignSpace[0];
        arrayC = new DesignSpace[0];
        arrayIFDS = new DesignSpace[0];
        arrayIADS = new DesignSpace[0];
        arrayCSDS = new DesignSpace[0];
        arrayCIDS = new DesignSpace[0];
        arrayDR = new DiagramRegion[0];
        ID = Guid.NewGuid();
        x = 100;
        y = 100;
    }

    public Component(string n) : this()
    {
        this.name = n;
    }

    /// <summary>
    /// Deep copy at (X, Y), made the way DesignSpace copies itself: every design space and tree is
    /// copied with newid, and the copied trees use the copied design spaces. With newid the copy gets a fresh ID, modelID points at the first model in
    /// the chain and cloneID at the component it was copied from.
    /// </summary>
    public Component(Component other, bool newid, int X, int Y)
    {
        name = other.name;
        type = other.type;
        cctype = other.cctype;
        imageCC = other.imageCC;
        pathParameter = other.pathParameter;
        iName = other.iName;
        InstanceLevel = other.InstanceLevel;
        instanciatingCSID = other.instanciatingCSID;
        arrayDS = CopyArray(other.arrayDS, newid);
        arrayFR = CopyArray(other.arrayFR, newid);
        arrayC = CopyArray(other.arrayC, newid);
        arrayIFDS = CopyArray(other.arrayIFDS, newid);
        arrayIADS = CopyArray(other.arrayIADS, newid);
        arrayCSDS = CopyArray(other.arrayCSDS, newid);
        arrayCIDS = CopyArray(other.arrayCIDS, newid);
        arrayDR = new DiagramRegion[other.arrayDR.Length];
        for (int i = 0; i < arrayDR.Length; i++)
            arrayDR[i] = CopyTree(other, other.arrayDR[i], newid);
        if (newid)
        {
            modelID = other.modelID == Guid.Empty ? other.ID : other.modelID;
            cloneID = other.ID;
            ID = Guid.NewGuid();
        }
        else
        {
            ID = other.ID;
            modelID = other.modelID;
            cloneID = other.cloneID;
        }
        x = X;
        y = Y;
    }

    //A copy of the tree whose elements and connections are this copy's design spaces where the
    //tree uses other's own
    private DiagramRegion CopyTree(Component other, DiagramRegion tree, bool newid)
    {
        DiagramRegion copy = new DiagramRegion(tree, newid);
        System.Collections.Generic.Dictionary<Guid, DesignSpace> copies = new System.Collections.Generic.Dictionary<Guid, DesignSpace>();
        DesignSpace[][] from = { other.arrayDS, other.arrayFR, other.arrayC, other.arrayIFDS, other.arrayIADS, other.arrayCSDS, other.arrayCIDS };
        DesignSpace[][] to = { arrayDS, arrayFR, arrayC, arrayIFDS, arrayIADS, arrayCSDS, arrayCIDS };
        for (int a = 0; a < from.Length; a++)
            for (int i = 0; i < from[a].Length; i++)
                copies[from[a][i].ID] = to[a][i];
        foreach (DesignSpace[] elements in new DesignSpace[][] { copy.arrayDRusesDS, copy.arrayDRusesFR, copy.arrayDRusesC })
            for (int i = 0; i < elements.Length; i++)
                if (copies.ContainsKey(elements[i].ID))
                    elements[i] = copies[elements[i].ID];
        foreach (ParameterMap connection in copy.arrayDRconnections)
        {
            if (copies.ContainsKey(connection.parentParameterID))
                connection.parentParameterID = copies[connection.parentParameterID].ID;
            if (copies.ContainsKey(connection.targetParameter))
                connection.targetParameter = copies[connection.targetParameter].ID;
        }
        return copy;
    }

    private static DesignSpace[] CopyArray(DesignSpace[] source, bool newid)
    {
        DesignSpace[] copy = new DesignSpace[source.Length];
        for (int i = 0; i < source.Length; i++)
            copy[i] = new DesignSpace(source[i], newid);
        return copy;
    }

    public string GetName() { return name; }
    public void SetName(string n) { name = n; }
    //The type text: "", "Single", "Group" or "Support"
    public new string GetType() { return type; }
    public void SetType(string t) { type = t; }
    public Guid GetID() { return ID; }
    public Guid GetModelID() { return modelID; }
    public Guid GetCloneID() { return cloneID; }
    public Guid GetInstanciatingCSID() { return instanciatingCSID; }
    public void SetInstanciatingCSID(Guid g) { instanciatingCSID = g; }
    public int getX() { return x; }
    public int getY() { return y; }
    public void setX(int X) { x = X; }
    public void setY(int Y) { y = Y; }

    //Reports a pending redraw of the trees and clears it
    public bool checkForcedDRUpdate()
    {
        bool pending = needRefresh;
        needRefresh = false;
        return pending;
    }

    //ID of this copy's parameter whose model is the parameter g; Guid.Empty when there is none
    public Guid getNewParameterIDfromModelID(Guid g)
    {
        if (g != Guid.Empty)
            foreach (CCParameter p in AllParameters())
                if (p.GetModelID() == g)
                    return p.GetID();
        return Guid.Empty;
    }

    //ID of this copy's parameter copied from the parameter g; Guid.Empty when there is none
    public Guid getNewParameterIDfromCloneID(Guid g)
    {
        if (g != Guid.Empty)
            foreach (CCParameter p in AllParameters())
                if (p.GetCloneID() == g)
                    return p.GetID();
        return Guid.Empty;
    }

    private System.Collections.Generic.IEnumerable<CCParameter> AllParameters()
    {
        foreach (DesignSpace[] array in new DesignSpace[][] { arrayDS, arrayFR, arrayC, arrayIFDS, arrayIADS, arrayCSDS, arrayCIDS })
            foreach (DesignSpace ds in array)
            {
                foreach (CCParameter p in ds.arrayParameters)
                    yield return p;
                if (ds.CompositionParameter != null)
                    yield return ds.CompositionParameter;
            }
    }

    public void AddDS(DesignSpace d) { Add(ref arrayDS, d); }
    public void AddFR(DesignSpace d) { Add(ref arrayFR, d); }
    public void AddC(DesignSpace d) { Add(ref arrayC, d); }
    public void AddIFDS(DesignSpace d) { Add(ref arrayIFDS, d); }
    public void AddIADS(DesignSpace d) { Add(ref arrayIADS, d); }
    public void AddCSDS(DesignSpace d) { Add(ref arrayCSDS, d); }
    public void AddCIDS(DesignSpace d) { Add(ref arrayCIDS, d); }

    public void AddDR(DiagramRegion d)
    {
        Array.Resize(ref arrayDR, arrayDR.Length + 1);
        arrayDR[arrayDR.Length - 1] = d;
    }

    //A composition element named by the parameter, which becomes its composition parameter
    public void AddCE(CCParameter p)
    {
        DesignSpace ce = new DesignSpace(p.GetName());
        ce.CompositionParameter = p;
        AddCSDS(ce);
    }

    public void DeleteDS(int i) { Delete(ref arrayDS, i); }
    public void DeleteDS(DesignSpace d) { Delete(ref arrayDS, d); }
    public void DeleteFR(int i) { Delete(ref arrayFR, i); }
    public void DeleteFR(DesignSpace d) { Delete(ref arrayFR, d); }
    public void DeleteC(int i) { Delete(ref arrayC, i); }
    public void DeleteC(DesignSpace d) { Delete(ref arrayC, d); }
    public void DeleteIF(int i) { Delete(ref arrayIFDS, i); }
    public void DeleteIF(DesignSpace d) { Delete(ref arrayIFDS, d); }
    public void DeleteIA(int i) { Delete(ref arrayIADS, i); }
    public void DeleteIA(DesignSpace d) { Delete(ref arrayIADS, d); }
    public void DeleteCS(int i) { Delete(ref arrayCSDS, i); }
    public void DeleteCS(DesignSpace d) { Delete(ref arrayCSDS, d); }
    public void DeleteCI(int i) { Delete(ref arrayCIDS, i); }
    public void DeleteCI(DesignSpace d) { Delete(ref arrayCIDS, d); }

    public void DeleteDR(int i)
    {
        Array.Copy(arrayDR, i + 1, arrayDR, i, arrayDR.Length - i - 1);
        Array.Resize(ref arrayDR, arrayDR.Length - 1);
    }

    private static void Add(ref DesignSpace[] array, DesignSpace d)
    {
        Array.Resize(ref array, array.Length + 1);
        array[array.Length - 1] = d;
    }

    //Removes the element at i; the order of the others is kept
    private static void Delete(ref DesignSpace[] array, int i)
    {
        Array.Copy(array, i + 1, array, i, array.Length - i - 1);
        Array.Resize(ref array, array.Length - 1);
    }

    //Removes the element with d's ID, if there is one
    private static void Delete(ref DesignSpace[] array, DesignSpace d)
    {
        for (int i = 0; i < array.Length; i++)
            if (array[i].ID == d.ID)
            {
                Delete(ref array, i);
                return;
            }
    }
}
