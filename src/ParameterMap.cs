using System;
using System.Drawing;

//A parameter map: a formula over the selected parameters (B1..Bn in the Excel sheet, in the order
//of arrayGuidSelectedParameters) whose result goes to the parent or the target parameter. In a tree
//(DiagramRegion) the same class is a connection from the parent to the target element.
[Serializable]
public class ParameterMap
{
    public Guid ID;
    public Guid modelID;
    public string name;
    public string formula;
    public MapDirection mapDirection;
    public Guid parentParameterID;
    public Guid targetParameter;
    public Guid[] arrayGuidSelectedParameters;
    public Guid[] arrayGuidSelectedExternalParameters;
    public CCParameter CompositionParameter;

    //Tree connection data
    public DRConnectionType DRconnection;
    public bool DRselected;
    public bool DRinactive;
    public bool DRcopy;
    public bool DRsuperImposed;
    public bool externalIA;
    public bool coupledIW;
    public bool matrixDuplicate;
    public bool calculated;
    public Guid iibID;
    public Guid couplediibID;
    public Guid importingCE;
    public Guid residentCC;
    public Guid parentParameterCEID;
    public Guid targetParameterCEID;
    public Guid[] arrayParentParameterCEID;
    public Guid[] arrayTargetParameterCEID;

    private MapType mapType;
    private Guid linkedCCID;
    private Guid localIFParameter;
    private double isi;

    public ParameterMap(Guid parentID, string n)
    {
        parentParameterID = parentID;
        name = n;
        ID = Guid.NewGuid();
        arrayGuidSelectedParameters = new Guid[0];
        arrayGuidSelectedExternalParameters = new Guid[0];
        arrayParentParameterCEID = new Guid[0];
        arrayTargetParameterCEID = new Guid[0];
    }

    /// <summary>
    /// Copy. With newid the copy gets a fresh ID and modelID points at the map it was copied from;
    /// without it both IDs are kept.
    /// </summary>
    public ParameterMap(ParameterMap other, bool newid)
    {
        ID = newid ? Guid.NewGuid() : other.ID;
        modelID = newid ? other.ID : other.modelID;
        name = other.name;
        formula = other.formula;
        mapDirection = other.mapDirection;
        parentParameterID = other.parentParameterID;
        targetParameter = other.targetParameter;
        arrayGuidSelectedParameters = (Guid[])other.arrayGuidSelectedParameters.Clone();
        arrayGuidSelectedExternalParameters = (Guid[])other.arrayGuidSelectedExternalParameters.Clone();
        if (other.CompositionParameter != null)
            CompositionParameter = new CCParameter(other.CompositionParameter, newid);
        DRconnection = other.DRconnection;
        DRselected = other.DRselected;
        DRinactive = other.DRinactive;
        DRcopy = other.DRcopy;
        DRsuperImposed = other.DRsuperImposed;
        externalIA = other.externalIA;
        coupledIW = other.coupledIW;
        iibID = other.iibID;
        couplediibID = other.couplediibID;
        importingCE = other.importingCE;
        residentCC = other.residentCC;
        parentParameterCEID = other.parentParameterCEID;
        targetParameterCEID = other.targetParameterCEID;
        arrayParentParameterCEID = (Guid[])other.arrayParentParameterCEID.Clone();
        arrayTargetParameterCEID = (Guid[])other.arrayTargetParameterCEID.Clone();
        mapType = other.mapType;
        linkedCCID = other.linkedCCID;
        localIFParameter = other.localIFParameter;
        isi = other.isi;
    }

    public Guid GetParentParameterID() { return parentParameterID; }
    public Guid GetTargetParameter() { return targetParameter; }
    public void SetTargetParameter(Guid g) { targetParameter = g; }
    public Guid[] GetSelectedID() { return arrayGuidSelectedParameters; }
    public string GetFormula() { return formula; }
    public new MapType GetType() { return mapType; }
    public void SetType(MapType t) { mapType = t; }
    public Guid GetLinkedCCID() { return linkedCCID; }
    public void SetLinkedCCID(Guid g) { linkedCCID = g; }
    public Guid GetLocalIFParameter() { return localIFParameter; }
    public void SetLocalIFParameter(Guid g) { localIFParameter = g; }
    public double getisi() { return isi; }

    //Colour of the interaction strength: grey for none, green when positive, red when negative
    public Color getisiColor()
    {
        return isi == 0.0 ? Color.Gray : (isi > 0.0 ? Color.Green : Color.Red);
    }

    //False when the composition parameter holds a false value ("0", "false", "falskt" in any case)
    public bool doesExist()
    {
        if (CompositionParameter == null)
            return true;
        string v = CompositionParameter.GetStringValue();
        return !(v == "0" || string.Equals(v, "false", StringComparison.OrdinalIgnoreCase) || string.Equals(v, "falskt", StringComparison.OrdinalIgnoreCase));
    }

    public void addParentParameterCEID(Guid g)
    {
        Array.Resize(ref arrayParentParameterCEID, arrayParentParameterCEID.Length + 1);
        arrayParentParameterCEID[arrayParentParameterCEID.Length - 1] = g;
    }

    public void addTargetParameterCEID(Guid g)
    {
        Array.Resize(ref arrayTargetParameterCEID, arrayTargetParameterCEID.Length + 1);
        arrayTargetParameterCEID[arrayTargetParameterCEID.Length - 1] = g;
    }
}
