/*
 * Holds one diagram region: view settings (scale, pan offset, display flags) plus three arrays of
 * DesignSpace elements (top, FR and C) and one array of ParameterMap connections that link
 * elements by their IDs. All lookups scan these arrays linearly, matching on ID or modelID, and
 * hierarchy queries climb through isbconnection and ifrconnection links from target to parent
 * until an element passes a CE test. Selection methods set DRselected flags recursively along
 * connections, and deleteSelected or deleteImported then remove flagged entries. Removing an
 * element first removes every connection touching it. Arrays grow and shrink one slot at a time
 * with Array.Resize; element removal moves the last entry into the freed slot, while connection
 * removal keeps order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Windows.Forms;


[Serializable()]
public partial class DiagramRegion
{
    public string Name;
    /// <summary>
    /// Set to 1 by the name constructors and copied by both copy constructors.
    /// </summary>
    public float Scale;

    /// <summary>
    /// Pan offset added to element positions when shown; the name constructors derive it so the top
    /// element lands at a fixed spot in the view.
    /// </summary>
    public float translateX;
    public float translateY;

    /// <summary>
    /// Neither level value is set or read anywhere in this class, and the copy constructors do not
    /// carry them over.
    /// </summary>
    public int levelX;
    public int levelY;

    /// <summary>
    /// Each constructor assigns a fresh Guid, except the copy constructor called with newID false,
    /// which reuses the source's ID.
    /// </summary>
    public Guid ID;
    /// <summary>
    /// When this region is derived from another, this holds the source region's ID; the name
    /// constructors leave it at Guid.Empty.
    /// </summary>
    public Guid modelID;

    /// <summary>
    /// showConstraints and showShadows start true in the name constructors and are copied by the
    /// copy constructors; showTRL, autoArrange and debug are neither set nor copied here.
    /// </summary>
    public bool showConstraints;
    public bool showShadows;
    public bool showTRL;
    public bool autoArrange;
    public string debug;

    /// <summary>
    /// Not touched by this class's constructors or methods, so it stays null unless something
    /// outside this class sets it.
    /// </summary>
    public List<DesignSpace> posImportedDS;

    /// <summary>
    /// Top-level elements; AddDRusesTopDS keeps a newly added top element at index 0, and
    /// AddDRusesDS refuses duplicates by ID, while the FR and C adders append without any check.
    /// </summary>
    public DesignSpace[] arrayDRusesDS;
    public DesignSpace[] arrayDRusesFR;
    public DesignSpace[] arrayDRusesC;
    /// <summary>
    /// Connections between elements, each naming a parent ID and a target ID; every parent/target
    /// lookup in this class scans this whole array.
    /// </summary>
    public ParameterMap[] arrayDRconnections;

    /// <summary>
    /// Builds an empty region derived from other: the element and connection arrays start empty,
    /// only the view settings and name are copied, and other must not be null.
    /// </summary>
    public DiagramRegion(DiagramRegion other)
    {
        modelID = other.ID;
        ID = System.Guid.NewGuid();

        arrayDRusesDS = new DesignSpace[0];
        arrayDRusesFR = new DesignSpace[0];
        arrayDRconnections = new ParameterMap[0];
        arrayDRusesC = new DesignSpace[0];

        this.Scale = other.Scale;
        this.showShadows = other.showShadows;
        this.showConstraints = other.showConstraints;
        this.translateX = other.translateX;
        this.translateY = other.translateY;
        this.Name = other.Name;
    }

    /// <summary>
    /// Copies all contents of other, which must have its four arrays set. The new element arrays
    /// hold the same DesignSpace objects as other's arrays, so flag changes such as DRselected show
    /// in both regions, while each connection is rebuilt through ParameterMap's own copy
    /// constructor.
    /// </summary>
    public DiagramRegion(DiagramRegion other,bool newID)
    {
        //copy ds
        arrayDRusesDS = new DesignSpace[other.arrayDRusesDS.Length];

        for (int i = 0; i < other.arrayDRusesDS.Length; i++)
        {      
            arrayDRusesDS[i] = other.arrayDRusesDS[i];
        }

        arrayDRusesFR = new DesignSpace[other.arrayDRusesFR.Length];
        for (int i = 0; i < other.arrayDRusesFR.Length; i++)
        {
            arrayDRusesFR[i] = other.arrayDRusesFR[i];
        }

        arrayDRconnections = new  ParameterMap[other.arrayDRconnections.Length];

        for (int i = 0; i < other.arrayDRconnections.Length; i++)
        {
            //copy parameters
            arrayDRconnections[i] = new ParameterMap(other.arrayDRconnections[i],newID);
        }

        arrayDRusesC = new DesignSpace[other.arrayDRusesC.Length];

        for (int i = 0; i < other.arrayDRusesC.Length; i++)
        {
            arrayDRusesC[i] = other.arrayDRusesC[i];
        }

        //copy guid
        
        if (newID)
        {
            // A derived copy: it points back to the source through modelID and gets its own fresh
            // ID.
            modelID = other.ID;
            ID = System.Guid.NewGuid();

        }


        else        
        {
            // Same identity as the source; modelID is not copied and stays at its default
            // Guid.Empty.
            ID = other.ID;
        }

        //copy properties
        this.Scale = other.Scale;
        this.showShadows = other.showShadows;
        this.showConstraints = other.showConstraints;
        this.translateX = other.translateX;
        this.translateY = other.translateY;
        this.Name = other.Name;
    }

    /// <summary>
    /// Builds a region around an existing element, which is marked as the region's top. As in the
    /// constructor below, the element shows at its position plus the pan offset, so the offset is
    /// set to put it 100 units from the view's left edge and 400 units from its top.
    /// </summary>
    public DiagramRegion(String name, DesignSpace dsTop)
    {
        Name = name;
        Scale = 1;
        arrayDRusesDS = new DesignSpace[0];
        arrayDRusesFR = new DesignSpace[0];
        arrayDRconnections = new ParameterMap[0];
        arrayDRusesC = new DesignSpace[0];

        showConstraints = true;
        showShadows = true;
        dsTop.DRtop = true;
        // Example: dsTop.posX 250 gives translateX -150, so the element shows at 250 + (-150) =
        // 100.
        translateX = (float)(100 - dsTop.posX);
        translateY = (float)(400 - dsTop.posY);

        
        // The top array is empty at this point, so dsTop lands at index 0.
        AddDRusesDS(dsTop);
        ID = System.Guid.NewGuid();
    }


    /// <summary>
    /// Creates a region with its own new top element and a fixed pan of -20000 on both axes.
    /// </summary>
    public DiagramRegion(String name)
    {
        Name = name;
        Scale = 1;
        arrayDRusesDS = new DesignSpace[0];
        arrayDRusesFR = new DesignSpace[0];
        arrayDRconnections = new ParameterMap[0];
        arrayDRusesC = new DesignSpace[0];
        showConstraints = true;
        showShadows = true;
        
        translateX = -20000;
        translateY = -20000;
        DesignSpace dsTop = new DesignSpace("Top DS");
        dsTop.DRtop = true;
        // With translateX -20000 this gives posX 100 + 20000 = 20100, so 20100 + (-20000) shows
        // the element at 100; the same holds on Y.
        dsTop.posX = 100 - (int)translateX;
        dsTop.posY = 100 - (int)translateY;
        
        AddDRusesDS(dsTop);
        ID = System.Guid.NewGuid();
    }

    public Guid GetID()
    {
        return ID;
    }

    /// <summary>
    /// Appends ds only when no top element has the same ID; the scan does not stop early, and ds
    /// must not be null.
    /// </summary>
    public void AddDRusesDS(DesignSpace ds)
    {
        bool exist = false;
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == ds.ID)
                exist = true;
        }
        
        if (!exist)
        {
            Array.Resize<DesignSpace>(ref arrayDRusesDS, arrayDRusesDS.Length + 1);
            arrayDRusesDS[arrayDRusesDS.Length - 1] = ds;
        }
    }

    /// <summary>
    /// Only a ds not yet present and already marked DRtop is added. The array grows by one, the old
    /// first entry moves to the new last slot and ds takes index 0. Example: [A, B] becomes [ds, B,
    /// A]; on an empty array the result is [ds].
    /// </summary>
    public void AddDRusesTopDS(DesignSpace ds)
    {
        bool exist = false;
        foreach ( DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == ds.ID)
                exist = true;
        }
        
        if (!exist)
        {
            if ( ds.DRtop == true)
            {

                Array.Resize<DesignSpace>(ref arrayDRusesDS, arrayDRusesDS.Length + 1);

                arrayDRusesDS[arrayDRusesDS.Length - 1] = arrayDRusesDS[0];
                arrayDRusesDS[0] = ds;
            }
        }
    }





    /// <summary>
    /// Appends even if an FR with the same ID is already present.
    /// </summary>
    public void AddDRusesFR(DesignSpace ds)
    {
        Array.Resize<DesignSpace>(ref arrayDRusesFR, arrayDRusesFR.Length + 1);
        arrayDRusesFR[arrayDRusesFR.Length - 1] = ds;
    }

    /// <summary>
    /// Appends even if a C with the same ID is already present.
    /// </summary>
    public void AddDRusesC(DesignSpace ds)
    {
        Array.Resize<DesignSpace>(ref arrayDRusesC, arrayDRusesC.Length + 1);
        arrayDRusesC[arrayDRusesC.Length - 1] = ds;
    }



    
    /// <summary>
    /// Returns the first isbconnection whose target is ds, or null; ds must not be null.
    /// </summary>
    public ParameterMap GetisbforDS(DesignSpace ds)
    {
        foreach (ParameterMap PM in arrayDRconnections)
        {
            if (PM.DRconnection == DRConnectionType.isbconnection && ds.ID == PM.GetTargetParameter())
                return PM;
        }
        return null;
    }



    /// <summary>
    /// Follows the first isbconnection that targets ds back to its parent, resolved by getDS across
    /// all three arrays. Returns null for a null ds, when no such connection exists, or when the
    /// parent is not in this region.
    /// </summary>
    public DesignSpace GetFRforDS(DesignSpace ds)
    {
        if (ds != null)
        {
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.DRconnection == DRConnectionType.isbconnection && ds.ID == PM.GetTargetParameter())
                    return getDS(PM.GetParentParameterID());
            }
        }
        return null;
    }

    /// <summary>
    /// Same climb as GetFRforDS but through ifrconnection links, so it goes from an FR up to the
    /// element that owns it.
    /// </summary>
    public DesignSpace GetDSforFR(DesignSpace ds)
    {
        if (ds != null)
        {
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.DRconnection == DRConnectionType.ifrconnection && ds.ID == PM.GetTargetParameter())
                    return getDS(PM.GetParentParameterID());

            }
        }
        return null;
    }

    /// <summary>
    /// Looks the other way from GetDSforFR: true when ds is the parent of at least one
    /// ifrconnection.
    /// </summary>
    public bool DShasFR(DesignSpace ds)
    {
        if (ds != null)
        {
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.DRconnection == DRConnectionType.ifrconnection && ds.ID == PM.GetParentParameterID())
                    return true;
            }
        }
        return false;
    }




    /// <summary>
    /// Scans only ifused connections, not ifused2way. ds counts as an end when its ID or modelID
    /// equals that end's ID. If that end's CE ID is Guid.Empty the match is enough; otherwise the
    /// CE found by getCEforDS(ds) must match it by ID or modelID. A parent-side match that fails
    /// its CE check still lets the target side of the same connection be tried.
    /// </summary>
    public bool isIFused(DesignSpace ds)
    {
        foreach (ParameterMap PM in arrayDRconnections)
        {
            if (PM.DRconnection == DRConnectionType.ifused)
            {
                if (ds.ID == PM.GetParentParameterID() || ds.modelID == PM.GetParentParameterID())
                {
                    if (PM.parentParameterCEID != Guid.Empty) 
                    {
                        DesignSpace dsCE = getCEforDS(ds);
                        if (dsCE != null)
                            if (PM.parentParameterCEID == dsCE.ID || PM.parentParameterCEID == dsCE.modelID)
                            return true;
                    }
                    else
                        return true;

                }
                if (ds.ID == PM.GetTargetParameter()  || ds.modelID == PM.GetTargetParameter() )
                {
                    if (PM.targetParameterCEID != Guid.Empty)
                    {
                        DesignSpace dsCE = getCEforDS(ds);
                        if (dsCE != null)
                            if (PM.targetParameterCEID == dsCE.ID || PM.targetParameterCEID == dsCE.modelID)
                                return true;
                    }
                    else
                        return true;

                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// Searches top, FR and C arrays in turn by exact ID.
    /// </summary>
    public bool DSExist(Guid dsFind)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == dsFind)
                return true;
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.ID == dsFind)
                return true;
        }
        
        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.ID == dsFind)
                return true;
        }
        

        return false;
    }

    /// <summary>
    /// Same search as the Guid overload using dsFind.ID, so dsFind must not be null.
    /// </summary>
    public bool DSExist(DesignSpace dsFind)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == dsFind.ID)
                return true;
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.ID == dsFind.ID)
                return true;
        }
        
        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.ID == dsFind.ID)
                return true;
        }
        

        return false;
    }


    /// <summary>
    /// Matches on modelID instead of ID, so it finds elements derived from the given ID.
    /// </summary>
    public bool DSCopyExist(Guid dsFind)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.modelID == dsFind)
                return true;
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.modelID == dsFind)
                return true;
        }

        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.modelID == dsFind)
                return true;
        }


        return false;
    }


    /// <summary>
    /// arrayGuid lists CE IDs from the nearest upward. Candidates come from the three-argument
    /// overload filtered by arrayGuid[0]; each later entry is then compared with one more
    /// getCEforDS step. Example: for [X, Y] a candidate whose CE parent is X passes when
    /// getCEforDS(getCEforDS(ds)) has ID or modelID Y. An empty arrayGuid gives null.
    /// </summary>
    public DesignSpace getDSfromDRarrayModelID(Guid elementModelID, Guid[] arrayGuid)
    {
        if (arrayGuid.Length > 0)
        {
            foreach (DesignSpace ds in getDSfromDRarrayModelID(elementModelID, arrayGuid[0], false))
            {
                DesignSpace dsCE = getCEforDS(ds);
                // A candidate without a CE ends the whole search with null instead of moving to
                // the next candidate.
                if (dsCE == null)
                    return null;
                bool CEOK = true;
                for (int i = 1; i < arrayGuid.Length; i++)
                {
                    dsCE = getCEforDS(dsCE);
                    if (dsCE == null || (dsCE.ID != arrayGuid[i] && dsCE.modelID != arrayGuid[i]))
                    {
                        CEOK = false;
                        // Setting i to the length ends the for loop after the first mismatch.
                        i = arrayGuid.Length;
                    }
                }
                if (CEOK)
                {
                    return ds;//ds passed all CE check
                }                    
            }
        }               
        
        return null;
    }


    /// <summary>
    /// Collects every element in the top, FR and C arrays, in that order, whose modelID matches and
    /// whose CEParent matches modelCEID by modelID or ID. The bool is not read; it only gives this
    /// overload a different signature from the two-Guid one.
    /// </summary>
    public DesignSpace[] getDSfromDRarrayModelID(Guid elementModelID, Guid modelCEID, bool fake)
    {
        DesignSpace[] arrayDS = new DesignSpace[0];
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }

        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }
        return arrayDS;
    }
    
    /// <summary>
    /// Same test as the array-returning overload but returns the first hit in top, FR, C order, or
    /// null.
    /// </summary>
    public DesignSpace getDSfromDRarrayModelID( Guid elementModelID , Guid modelCEID)
    {

        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                        return check;
            }
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                        return check;
            }
        }

        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.modelID == modelCEID || ce.ID == modelCEID)
                        return check;
            }
        }

        return null;
    }
    
    /// <summary>
    /// Returns the first connection whose modelID equals pmModelID, or null.
    /// </summary>
    public ParameterMap getPMfromDRarrayModelID(Guid pmModelID)
    {

        foreach (ParameterMap check in arrayDRconnections)
        {
            if (check.modelID == pmModelID)
                return check;
        }
        return null;
    }

    /// <summary>
    /// Instance lookup: both the element and its CEParent must match by ID, with no modelID
    /// fallback.
    /// </summary>
    public DesignSpace getDSfromDRarrayID(Guid elementID, Guid CEID)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == elementID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                        return check;
            }
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.ID == elementID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                        return check;
            }
        }

        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.ID == elementID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                        return check;
            }
        }
        return null;
    }

    /// <summary>
    /// Mixed lookup: the element matches by modelID but its CEParent must match CEID by ID only,
    /// unlike getDSfromDRarrayModelID, which also accepts the CE's modelID.
    /// </summary>
    public DesignSpace[] getDSfromDRarrayInstanceID(Guid elementModelID, Guid CEID)
    {
        DesignSpace[] arrayDS = new DesignSpace[0];
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }

        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }

        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.modelID == elementModelID)
            {
                DesignSpace ce = CEParent(check);
                if (ce != null)
                    if (ce.ID == CEID)
                    {
                        Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                        arrayDS[arrayDS.Length - 1] = check;
                    }
            }
        }
        return arrayDS;
    }

    /// <summary>
    /// Scans only the top array, skips null entries, and accepts a match on either modelID or ID.
    /// </summary>
    public DesignSpace[] getPossibleCEs(Guid CEID)
    {
        DesignSpace[] arrayDS = new DesignSpace[0];
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check != null)
                if (check.modelID == CEID || check.ID == CEID)
                {
                    Array.Resize<DesignSpace>(ref arrayDS, arrayDS.Length + 1);
                    arrayDS[arrayDS.Length - 1] = check;
                }
            
        }
        return arrayDS;
    }

    /// <summary>
    /// Starts at arrayGuid[checkFromIndex] and checks the remaining entries as successive
    /// getCEforDS steps from each candidate itself. Example: for [A, B, C] and checkFromIndex 1, a
    /// candidate matching B passes when getCEforDS(candidate) matches C. A failing candidate moves
    /// on to the next; an index at or past the end gives null.
    /// </summary>
    public DesignSpace getImportedCEfromDRarrayModelID(Guid[] arrayGuid , int checkFromIndex)
    {
        
        if (arrayGuid.Length > checkFromIndex)
        {
            foreach (DesignSpace ds in getPossibleCEs(arrayGuid[checkFromIndex]))
            {
                DesignSpace dsCE = ds;
                bool CEOK = true;
                for (int i = checkFromIndex + 1; i < arrayGuid.Length; i++)
                {
                    dsCE = getCEforDS(dsCE);
                    if (dsCE == null || (dsCE.ID != arrayGuid[i] && dsCE.modelID != arrayGuid[i]))
                    {
                        CEOK = false;
                        i = arrayGuid.Length;
                    }
                }
                if (CEOK)
                {
                    return ds;//ds passed all CE check
                }
                
            }
        }            
        return null;
    }

    


    /// <summary>
    /// Takes the first isbconnection or ifrconnection that targets ds, resolves its parent with
    /// getDS, and returns it if isCE() holds, otherwise repeats from that parent. Returns null when
    /// nothing targets ds.
    /// </summary>
    public DesignSpace CEParent(DesignSpace  ds)
    {
        foreach (ParameterMap PM in arrayDRconnections)
        {
            if (PM.DRconnection == DRConnectionType.isbconnection || PM.DRconnection == DRConnectionType.ifrconnection)
                if (ds.ID == PM.GetTargetParameter())
                {
                    DesignSpace parent = getDS(PM.GetParentParameterID());
                    if (parent.isCE())
                        return parent;
                    else
                        return CEParent(parent);
                }
        }
        return null;
    }




    /// <summary>
    /// Compares by reference, not by ID. An element in none of the arrays also yields DRType.top,
    /// so the result cannot tell a missing element from a top one.
    /// </summary>
    public DRType getDRType(DesignSpace dsCheck)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check == dsCheck)
                return DRType.top;
        }
        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check == dsCheck)
                return DRType.fr;
        }
        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check == dsCheck)
                return DRType.c;
        }

        return DRType.top;
    }





    /// <summary>
    /// Search order is top, FR, then C, and the first ID match wins.
    /// </summary>
    public DesignSpace getDS(Guid id)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.ID == id)
                return check;
        }
        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.ID == id)
                return check;
        }
        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.ID == id)
                return check;
        }

        return null;
    }

    public DesignSpace getDSfromDRarray(Guid id)
    {
        return getDS(id);
    }

    public DesignSpace getDSfromDRarrayModelID(Guid dsModelID)
    {
        return getDSbyModelID(dsModelID);
    }

    /// <summary>
    /// Returns the first element in top, FR, C order whose modelID matches, or null.
    /// </summary>
    public DesignSpace getDSbyModelID(Guid dsModelID)
    {
        foreach (DesignSpace check in arrayDRusesDS)
        {
            if (check.modelID == dsModelID)
                return check;
        }
        foreach (DesignSpace check in arrayDRusesFR)
        {
            if (check.modelID == dsModelID)
                return check;
        }
        foreach (DesignSpace check in arrayDRusesC)
        {
            if (check.modelID == dsModelID)
                return check;
        }

        return null;
    }

    /// <summary>
    /// Climbs element to its FR (isb link) and on to the FR's owning element (ifr link). A hidden
    /// owner (hiddenDR) is skipped by climbing again from it. Returns null when either step finds
    /// nothing.
    /// </summary>
    public DesignSpace getVisibleParanetDS(DesignSpace dsChild)
    {
        DesignSpace returnObject = null;

        DesignSpace fr = GetFRforDS(dsChild);
        if (fr != null)
        {
            returnObject = GetDSforFR(fr);
            if (returnObject != null && returnObject.hiddenDR)
                returnObject = getVisibleParanetDS(returnObject);
        }

        return returnObject;
    }

    /// <summary>
    /// Checks only the FR array, by ID; a null argument gives false.
    /// </summary>
    public bool isFR(DesignSpace dsCheck)
    {
        if (dsCheck != null)
        {
            foreach (DesignSpace check in arrayDRusesFR)
            {
                if (dsCheck.ID == check.ID)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the element's FR if it has one, otherwise treats ds itself as an FR, then takes the
    /// FR's owning element. An owner with an empty CSID is not accepted here and the climb repeats
    /// from it; this test differs from the isCE() check used by CEParent. A null ds ends with null.
    /// </summary>
    public DesignSpace getCEforDS(DesignSpace ds)
    {
        DesignSpace fr = GetFRforDS(ds);
        if (fr == null)
            fr = ds;

        DesignSpace ce = GetDSforFR(fr);
        if (ce == null)
            return null;

        if (ce.CSID == Guid.Empty)//not a CE
            ce = getCEforDS(ce);
        return ce;



    }





    /// <summary>
    /// Goes FR, then owning element, then the FR above it, and skips FRs marked hiddenDR by
    /// repeating the climb from them. Returns null if the chain breaks.
    /// </summary>
    public DesignSpace getVisibleParanetFR(DesignSpace frChild)
    {
        DesignSpace returnObject;
        // GetDSforFR may return null; GetFRforDS then returns null too, so a break anywhere in the
        // chain gives null.
        returnObject = GetFRforDS(GetDSforFR(frChild));

        if (returnObject != null && returnObject.hiddenDR)
            returnObject = getVisibleParanetFR(returnObject);

        return returnObject;
    }







    /// <summary>
    /// Marks the origin selected and follows only its isbconnection and ifrconnection links into
    /// the ParameterMap overload. The connections themselves are not marked.
    /// </summary>
    public void selectBranch(DesignSpace orginDS)
    {
        if (orginDS != null)
        {
            orginDS.DRselected = true;
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.parentParameterID == orginDS.ID)
                {
                    if (PM.DRconnection == DRConnectionType.isbconnection || PM.DRconnection == DRConnectionType.ifrconnection)
                        selectBranch(PM);
                }
            }
        }
    }

    /// <summary>
    /// Marks the target selected and follows every outgoing connection except ifused and
    /// ifused2way, so below the first level more link types are walked than from the origin. There
    /// is no visited set; the walk ends only where no followed connection leaves a target.
    /// </summary>
    public void selectBranch(ParameterMap pm)
    {

        DesignSpace dsTarget = getDS(pm.targetParameter);
        if (dsTarget != null)
        {
            dsTarget.DRselected = true;
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.parentParameterID == dsTarget.ID)
                {
                    if (PM.DRconnection != DRConnectionType.ifused && PM.DRconnection != DRConnectionType.ifused2way)
                        selectBranch(PM);

                }

            }
        }
    }

    /// <summary>
    /// Marks the target inactive and every connection leaving it, of any type, then recurses into
    /// each. The pm passed in is not itself marked.
    /// </summary>
    public void setNotExistBranch(ParameterMap pm)
    {
        DesignSpace dsTarget = getDS(pm.targetParameter);
        if (dsTarget != null)
        {
            dsTarget.DRinactive = true;
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.parentParameterID == dsTarget.ID)
                {
                    PM.DRinactive = true;
                    setNotExistBranch(PM);
                }
            }
        }
    }

    /// <summary>
    /// Continues only while targets carry DRcopy; the first target without it is neither selected
    /// nor walked past.
    /// </summary>
    public void selectCopyBranch(ParameterMap pm)
    {
        DesignSpace dsTarget = getDS(pm.targetParameter);
        if (dsTarget != null)
        {
            if (dsTarget.DRcopy)
            {
                dsTarget.DRselected = true;
                foreach (ParameterMap PM in arrayDRconnections)
                {
                    if (PM.parentParameterID == dsTarget.ID)
                        selectCopyBranch(PM);
                }
            }
        }
    }

    /// <summary>
    /// Does not mark the origin. Each outgoing connection flagged DRcopy is walked with
    /// selectBranch, not selectCopyBranch, so the copy flag no longer limits the walk below it.
    /// </summary>
    public void selectCopyBranch(DesignSpace orginDS)
    {
        if (orginDS != null)
        {
            foreach (ParameterMap PM in arrayDRconnections)
            {
                if (PM.parentParameterID == orginDS.ID)
                {
                    if (PM.DRcopy)
                        selectBranch(PM);                        
                }
            }
        }
    }


    /// <summary>
    /// Each loop advances its index only when it keeps an entry, because removal moves the last
    /// entry into the current slot, which must be checked again. Example: [A*, B, C*] becomes [C*,
    /// B] after A, then [B] after C*, and B is kept. Elements go first and take their connections
    /// with them; the last loop then handles the selected connections that remain.
    /// </summary>
    public void deleteSelected()
    {
        int indexdelds = 0;

        int i;

        while (arrayDRusesDS.Length > 0 && indexdelds < arrayDRusesDS.Length)
        {
            if (arrayDRusesDS[indexdelds].DRselected)
            {
                DeleteUsedDS(indexdelds);
            }
            else
                indexdelds++;
        }

        int indexdelfr = 0;

        while (indexdelfr < arrayDRusesFR.Length)
        {
            if (arrayDRusesFR[indexdelfr].DRselected)
            {
                DeleteUsedFR(indexdelfr);
            }
            else
                indexdelfr++;
        }

        int indexdelc = 0;

        while (indexdelc < arrayDRusesC.Length)
        {
            if (arrayDRusesC[indexdelc].DRselected)
            {
                DeleteUsedC(indexdelc);
            }
            else
                indexdelc++;
        }

        i = 0;

        while (i < arrayDRconnections.Length)
        {
            if (arrayDRconnections[i].DRselected)
            {
                DeleteUsedPM(i);
            }
            else
                i++;
        }
    }

    /// <summary>
    /// Removes every top, FR, C and connection entry whose importingCE equals gCE. The IDs of
    /// removed top elements also flagged DRimported are collected, and once all removals are done
    /// each is passed back into this method, so whatever those elements imported is removed too.
    /// </summary>
    public void deleteImported(Guid gCE)
    {
        int indexdelds = 0;
        List<Guid> relatedModels = new List<Guid>();

        int i;

        while (indexdelds < arrayDRusesDS.Length)
        {
            if (arrayDRusesDS[indexdelds].importingCE == gCE)
            {
                if (arrayDRusesDS[indexdelds].DRimported)
                    relatedModels.Add(arrayDRusesDS[indexdelds].ID);

                DeleteUsedDS(indexdelds);                    
            }
            else
                indexdelds++;
        }

        int indexdelfr = 0;

        while (indexdelfr < arrayDRusesFR.Length)
        {
            if (arrayDRusesFR[indexdelfr].importingCE == gCE)
            {
                DeleteUsedFR(indexdelfr);
            }
            else
                indexdelfr++;
        }

        int indexdelc = 0;

        while (indexdelc < arrayDRusesC.Length)
        {
            if (arrayDRusesC[indexdelc].importingCE == gCE)
            {
                DeleteUsedC(indexdelc);
            }
            else
                indexdelc++;
        }

        i = 0;

        while (i < arrayDRconnections.Length)
        {
            if (arrayDRconnections[i].importingCE == gCE)
            {
                DeleteUsedPM(i);
            }
            else
                i++;
        }

        foreach (Guid check in relatedModels)
            deleteImported(check);
    }

    /// <summary>
    /// Clears DRselected on every entry in all four arrays.
    /// </summary>
    public void unSelectedAll()
    {
        int i = 0;
        while (i < arrayDRusesDS.Length)
        {
            arrayDRusesDS[i].DRselected = false;
            i++;
        }

        i = 0;

        while (i < arrayDRusesFR.Length)
        {
            arrayDRusesFR[i].DRselected = false;
            i++;
        }
        i = 0;
        while (i < arrayDRusesC.Length)
        {
            arrayDRusesC[i].DRselected = false;
            i++;
        }
        i = 0;
        while (i < arrayDRconnections.Length)
        {
            arrayDRconnections[i].DRselected = false;
            i++;
        }
    }

    //adds a parameter map
    public void AddDRParameterMap(ParameterMap pm)
    {
        // Recreates the array when null; the append does not check for duplicates (PMexists does
        // that separately).
        if (arrayDRconnections == null)
            arrayDRconnections = new ParameterMap[0];

        Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length + 1);
        arrayDRconnections[arrayDRconnections.Length - 1] = pm;

       

    }



    /// <summary>
    /// Tries all three arrays; each removal does nothing when the element is not found there.
    /// </summary>
    public void DeleteUsedDSFRC(DesignSpace dsDelete)
    {
        DeleteUsedDS(dsDelete);
        DeleteUsedFR(dsDelete);
        DeleteUsedC(dsDelete);
    }


    /// <summary>
    /// When no ID matches, index ends equal to the length and nothing is removed. Otherwise every
    /// connection whose parent or target is this element is removed first; j is not advanced after
    /// a removal because the array has shifted. The last element then fills the freed slot, so
    /// order changes: [A, B, C, D] minus B gives [A, D, C].
    /// </summary>
    public void DeleteUsedDS(DesignSpace dsDelete)
    {
            int index = 0;
            //find index
            foreach (DesignSpace ds in arrayDRusesDS)
            {
                if (dsDelete.ID == ds.ID)
                    break;
                else
                    index += 1;
            }

            //move last element in array to index
            //delete last element
            if (arrayDRusesDS.Length > 0 && index < arrayDRusesDS.Length)
            {
                Guid dsID = arrayDRusesDS[index].ID;
                int j = 0;
                //delete PM that are tunneling ds
                while (j < arrayDRconnections.Length)
                {

                    Guid parentID = arrayDRconnections[j].GetParentParameterID();
                    Guid targetID = arrayDRconnections[j].GetTargetParameter();
                    if (parentID == dsID || targetID == dsID)
                    {
                        DeleteUsedPM(arrayDRconnections[j]);
                    }
                    else
                        j++;

                }

                arrayDRusesDS[index] = arrayDRusesDS[arrayDRusesDS.Length - 1];



                Array.Resize<DesignSpace>(ref arrayDRusesDS, arrayDRusesDS.Length - 1);
            }
    }



    /// <summary>
    /// Same removal as the DesignSpace overload without the lookup; index must be a valid position.
    /// </summary>
    public void DeleteUsedDS(int index)
    {
        Guid dsID = arrayDRusesDS[index].ID;
        int j = 0;
        //delete PM that are connected to ds
        while (j < arrayDRconnections.Length)
        {

            Guid parentID = arrayDRconnections[j].GetParentParameterID();
            Guid targetID = arrayDRconnections[j].GetTargetParameter();
            if (parentID == dsID || targetID == dsID)
            {
                DeleteUsedPM(arrayDRconnections[j]);
            }
            else
                j++;

        }

        arrayDRusesDS[index] = arrayDRusesDS[arrayDRusesDS.Length - 1];
        Array.Resize<DesignSpace>(ref arrayDRusesDS, arrayDRusesDS.Length - 1);
    }

    /// <summary>
    /// Same pattern as DeleteUsedDS, but connections are removed by position.
    /// </summary>
    public void DeleteUsedC(DesignSpace cDelete)
    {            
        int index = 0;
        //find index
        foreach (DesignSpace ds in arrayDRusesC)
        {
            if (cDelete.ID == ds.ID)
                break;
            else
                index += 1;
        }

        //move last element in array to index
        //delete last element
        if (arrayDRusesC.Length > 0 && index < arrayDRusesC.Length)
        {
            Guid cID = arrayDRusesC[index].ID;
            int j = 0;
            //delete PM that are tunneling C
            while (j < arrayDRconnections.Length)
            {

                if (arrayDRconnections[j].GetParentParameterID() == cID || arrayDRconnections[j].GetTargetParameter() == cID)
                {
                    DeleteUsedPM(j);
                }
                else
                    j++;

            }

            arrayDRusesC[index] = arrayDRusesC[arrayDRusesC.Length - 1];
            Array.Resize<DesignSpace>(ref arrayDRusesC, arrayDRusesC.Length - 1);
        }            
    }

    /// <summary>
    /// Same as the DesignSpace overload without the lookup; index must be valid.
    /// </summary>
    public void DeleteUsedC(int index)
    {
        Guid cID = arrayDRusesC[index].ID;
        int j = 0;
        //delete PM that are connected to ds
        while (j < arrayDRconnections.Length)
        {

            if (arrayDRconnections[j].GetParentParameterID() == cID || arrayDRconnections[j].GetTargetParameter() == cID)
            {
                DeleteUsedPM(j);
            }
            else
                j++;
        }

        arrayDRusesC[index] = arrayDRusesC[arrayDRusesC.Length - 1];
        Array.Resize<DesignSpace>(ref arrayDRusesC, arrayDRusesC.Length - 1);
    }

    public void DeleteUsedFR(DesignSpace frDelete)
    {
        // FindIndex yields -1 when no FR has this ID, so nothing is removed.
        int index = Array.FindIndex(arrayDRusesFR, fr => fr.ID == frDelete.ID);
        if (index >= 0)
            DeleteUsedFR(index);
    }

    /// <summary>
    /// Removes the FR's connections first, re-testing slot j after each removal, then fills the
    /// slot with the last FR and shrinks.
    /// </summary>
    public void DeleteUsedFR(int index)
    {
        Guid frID = arrayDRusesFR[index].ID;
        int j = 0;
        //delete PM that are connected to fr
        while (j < arrayDRconnections.Length)
        {
            if (arrayDRconnections[j].GetParentParameterID() == frID || arrayDRconnections[j].GetTargetParameter() == frID)
                DeleteUsedPM(j);
            else
                j++;
        }

        arrayDRusesFR[index] = arrayDRusesFR[arrayDRusesFR.Length - 1];
        Array.Resize<DesignSpace>(ref arrayDRusesFR, arrayDRusesFR.Length - 1);
    }

    /// <summary>
    /// Shifts every entry after the match down one slot and drops the last one. Linked connections
    /// named by iibID and couplediibID are then deleted recursively. A match in the last slot is
    /// only checked after the loop, where its links are collected.
    /// </summary>
    public void DeleteUsedPM(Guid DeletepmID)
    {

        int i;
        bool found = false;
        List<Guid> relatedModels = new List<Guid>();
            //find index
            for (i = 0; i <arrayDRconnections.Length - 1; i++)
            {
                if (arrayDRconnections[i].ID == DeletepmID)
                {
                   if (arrayDRconnections[i].iibID != Guid.Empty)
                       relatedModels.Add(arrayDRconnections[i].iibID);
                   if (arrayDRconnections[i].couplediibID != Guid.Empty)
                       relatedModels.Add(arrayDRconnections[i].couplediibID);

                }

                // From the match onward each slot takes its right neighbour, keeping order.
                // Example: [P, Q, R] deleting Q sets slot 1 to R, and the resize gives [P, R].
                if (arrayDRconnections[i].ID  == DeletepmID || found == true)
                {
                    arrayDRconnections[i] = arrayDRconnections[i + 1];

                    found = true;
                }
            }
            //move last element in array to index


            //delete last element

        if (arrayDRconnections.Length > 0)
            if (found || arrayDRconnections[arrayDRconnections.Length - 1].ID == DeletepmID )
            {
                if (!found)
                {
                    if (arrayDRconnections[arrayDRconnections.Length - 1].iibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[arrayDRconnections.Length - 1].iibID);
                    if (arrayDRconnections[arrayDRconnections.Length - 1].couplediibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[arrayDRconnections.Length - 1].couplediibID);
                }
                Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length - 1);
            }
        
        // Each match is removed before these calls, so two connections linking each other stop
        // once both are gone: the repeated ID is no longer found.
        foreach (Guid checkModel in  relatedModels)
            DeleteUsedPM(checkModel);

                

    }

    /// <summary>
    /// With fewer than two entries the shifting loop is skipped and only the last-slot check below
    /// applies, which also collects the linked connections of a match in the last slot. Only the
    /// first match has its linked connections collected.
    /// </summary>
    public void DeleteUsedPM(ParameterMap pm)
    {
      
        
    
        int i;
        bool found = false;

        List<Guid> relatedModels = new List<Guid>();

        if ((arrayDRconnections.Length >= 2))
        {

            //find index
            for (i = 0; i < arrayDRconnections.Length - 1; i++)
            {

                if (arrayDRconnections[i].ID == pm.ID && found == false)
                {

                    if (arrayDRconnections[i].iibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[i].iibID);
                    if (arrayDRconnections[i].couplediibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[i].couplediibID);
                }

                // Once the first match is seen, every later slot shifts down by one, keeping the
                // remaining order.
                if (arrayDRconnections[i].ID == pm.ID || found == true)
                {
                    arrayDRconnections[i] = arrayDRconnections[i + 1];
                    found = true;
                    
                }
            }
            //move last element in array to index
            //delete last element
        }
        
        if (arrayDRconnections.Length > 0)
            if (found || arrayDRconnections[arrayDRconnections.Length - 1].ID == pm.ID )
            {
                if (!found)
                {
                    if (arrayDRconnections[arrayDRconnections.Length - 1].iibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[arrayDRconnections.Length - 1].iibID);
                    if (arrayDRconnections[arrayDRconnections.Length - 1].couplediibID != Guid.Empty)
                        relatedModels.Add(arrayDRconnections[arrayDRconnections.Length - 1].couplediibID);
                }
                // The last slot is a duplicate after shifting, or the match itself, so dropping it
                // completes the removal.
                Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length - 1);
            }


        foreach (Guid checkModel in relatedModels)
            DeleteUsedPM(checkModel);



    }

    /// <summary>
    /// An out-of-range index does nothing. Linked connections are deleted by ID before this entry
    /// is removed; then later entries shift down one and the last slot is dropped, so order is
    /// kept.
    /// </summary>
    public void DeleteUsedPM(int index)
    {
        if (index < arrayDRconnections.Length)
        {
            if (arrayDRconnections[index].iibID != Guid.Empty)
                DeleteUsedPM(arrayDRconnections[index].iibID);
            // The first recursive delete can shrink the array, so the index is checked again
            // before the second link is read.
            if (index < arrayDRconnections.Length && arrayDRconnections[index].couplediibID != Guid.Empty)
                DeleteUsedPM(arrayDRconnections[index].couplediibID);

            for (int i = index; i < arrayDRconnections.Length - 1; i++)
            {
                arrayDRconnections[i] = arrayDRconnections[i + 1];
            }

            if (arrayDRconnections.Length > 0)
                Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length - 1);
        }

    }

    /// <summary>
    /// Matches connections whose modelID equals pm.ID, meaning copies of pm. The linked connections
    /// of the first match are deleted after it is dropped.
    /// </summary>
    public void DeleteUsedPMmodelID(ParameterMap pm)
    {

        int i;
        bool found = false;
        ParameterMap match = null;
        //find index
        for (i = 0; i < arrayDRconnections.Length - 1; i++)
        {
            // The first slot whose modelID equals pm.ID starts the shift; from then on each slot
            // takes its right neighbour.
            if (arrayDRconnections[i].modelID == pm.ID || found == true)
            {
                if (!found)
                    match = arrayDRconnections[i];
                arrayDRconnections[i] = arrayDRconnections[i + 1];
                found = true;

            }
        }
        //move last element in array to index
        //delete last element
        if (arrayDRconnections.Length > 0)
            if (found || arrayDRconnections[arrayDRconnections.Length - 1].modelID == pm.ID)
            {
                if (!found)
                    match = arrayDRconnections[arrayDRconnections.Length - 1];
                Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length - 1);

                // match is set here, either in the loop or from the last slot.
                if (match.iibID != Guid.Empty)
                    DeleteUsedPM(match.iibID);
                if (match.couplediibID != Guid.Empty)
                    DeleteUsedPM(match.couplediibID);
            }

    }

    /// <summary>
    /// Removes the first connection whose ID equals pm.modelID, the connection pm was derived from,
    /// keeping the order of the rest. Unlike the other removals it deletes no linked connections.
    /// </summary>
    public void DeleteUsedPMfrommodelID(ParameterMap pm)
    {

        int i;
        bool found = false;
        //find index
        for (i = 0; i < arrayDRconnections.Length - 1; i++)
        {
            if (arrayDRconnections[i].ID == pm.modelID|| found == true)
            {
                arrayDRconnections[i] = arrayDRconnections[i + 1];
                found = true;

            }
        }
        //move last element in array to index
        //delete last element
        if (found || (arrayDRconnections.Length > 0 && arrayDRconnections[arrayDRconnections.Length-1].ID == pm.modelID))
            Array.Resize<ParameterMap>(ref arrayDRconnections, arrayDRconnections.Length - 1);

    }
    
    /// <summary>
    /// For each selected connection, checks whether its parent ID names an element in any of the
    /// three arrays; the target is not checked. Connections without such a parent are removed, and
    /// i is not advanced then. Returns true only when nothing was removed.
    /// </summary>
    public bool VerifySelectedParameters()
    {

        int i = 0;
        bool deletedone = false;
        while (i < arrayDRconnections.Length)
        {
            if (arrayDRconnections[i].DRselected)
            {
                bool parentInRegion = false;

                foreach (DesignSpace ds in arrayDRusesDS)
                {
                    if (arrayDRconnections[i].parentParameterID == ds.ID)
                        parentInRegion = true;
                }

                foreach (DesignSpace ds in arrayDRusesFR)
                {
                    if (arrayDRconnections[i].parentParameterID == ds.ID)
                        parentInRegion = true;
                }

                foreach (DesignSpace ds in arrayDRusesC)
                {
                    if (arrayDRconnections[i].parentParameterID == ds.ID)
                        parentInRegion = true;
                }
                if (parentInRegion)
                    i = i + 1;
                else
                {
                    DeleteUsedPM(i);
                    deletedone = true;
                }

            }
            else
                i++;

        }
        return (!deletedone);
    }

    //returns array of parameter maps that are regular connections into fr
    public ParameterMap[] isbPMconnectedToFR(DesignSpace fr_find)
    {
        // Matches on the parent side: the connection's parent must resolve in this region to
        // fr_find by ID, and the type must be isbconnection.
        ParameterMap[] arrayPM = new ParameterMap[0];
        if (fr_find != null)
        {
            foreach (ParameterMap pm in arrayDRconnections)
            {
                DesignSpace fr = getDSfromDRarray(pm.parentParameterID);
                if (fr != null)
                    if (fr_find.ID == fr.ID && pm.DRconnection == DRConnectionType.isbconnection)
                    {
                        Array.Resize<ParameterMap>(ref arrayPM, arrayPM.Length + 1);
                        arrayPM[arrayPM.Length - 1] = pm;
                    }
            }
        }
        return arrayPM;
    }


    //returns array of parameter maps that are fr connections into ds
    public ParameterMap[] rfPMconnectedToDS(DesignSpace ds_find)
    {
        // Matches ifrconnection links whose parent resolves in this region to ds_find; a null
        // ds_find gives an empty array.
        ParameterMap[] arrayPM = new ParameterMap[0];
        foreach (ParameterMap pm in arrayDRconnections)
        {
            DesignSpace parent = getDSfromDRarray(pm.parentParameterID);
            if (parent != null)
                if (ds_find != null && ds_find.ID == parent.ID && pm.DRconnection == DRConnectionType.ifrconnection)
                {
                    Array.Resize<ParameterMap>(ref arrayPM, arrayPM.Length + 1);
                    arrayPM[arrayPM.Length - 1] = pm;
                }
        }
        return arrayPM;
    }

    /// <summary>
    /// Returns selected elements in top, FR, C order.
    /// </summary>
    public DesignSpace[] getSelected()
    {
        DesignSpace[] arrayAux = new DesignSpace[0];
        foreach (DesignSpace ds in arrayDRusesDS)
        {
            if (ds.DRselected)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;

            }
        }
        foreach (DesignSpace ds in arrayDRusesFR)
        {
            if (ds.DRselected)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;
            }
        }
        foreach (DesignSpace ds in arrayDRusesC)
        {
            if (ds.DRselected)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;
            }
        }
        return arrayAux;
    }


    /// <summary>
    /// Same as getSelected but leaves out elements flagged DRcopy.
    /// </summary>
    public DesignSpace[] getSelectedNotCopy()
    {
        DesignSpace[] arrayAux = new DesignSpace[0];
        foreach (DesignSpace ds in arrayDRusesDS)
        {
            if (ds.DRselected && !ds.DRcopy)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;

            }
        }
        foreach (DesignSpace ds in arrayDRusesFR)
        {
            if (ds.DRselected && !ds.DRcopy)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;
            }
        }
        foreach (DesignSpace ds in arrayDRusesC)
        {
            if (ds.DRselected && !ds.DRcopy)
            {
                Array.Resize<DesignSpace>(ref arrayAux, arrayAux.Length + 1);
                arrayAux[arrayAux.Length - 1] = ds;
            }
        }
        return arrayAux;
    }


    /// <summary>
    /// Keeps a connection when both ends are selected elements, or when one end is and the
    /// connection has externalIA set. An end that is not in this region counts as unselected.
    /// </summary>
    public ParameterMap[] PMconnectedtoSelectedDR()
    {
       
        ParameterMap[] arrayAUX = new ParameterMap[0];
        foreach (ParameterMap pm in arrayDRconnections)
        {
            bool parentSelected = false;
            bool targetSelected = false;
            foreach (DesignSpace ds in arrayDRusesDS)
            {
                if (ds.DRselected)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID )
                        targetSelected = true;
                }
            }

            foreach (DesignSpace ds in arrayDRusesFR)
            {
                if (ds.DRselected)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID )
                        targetSelected = true;
                }
            }

            foreach (DesignSpace ds in arrayDRusesC)
            {
                if (ds.DRselected)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID )
                        targetSelected = true;
                }
            }

            if (parentSelected && targetSelected)
            {
                Array.Resize<ParameterMap>(ref arrayAUX, arrayAUX.Length + 1);
                arrayAUX[arrayAUX.Length - 1] = pm;
            }
            else if ((parentSelected || targetSelected) && pm.externalIA)
            {
                Array.Resize<ParameterMap>(ref arrayAUX, arrayAUX.Length + 1);
                arrayAUX[arrayAUX.Length - 1] = pm;
            }



        }
        return arrayAUX;

    }


    /// <summary>
    /// Same rule as PMconnectedtoSelectedDR, but elements flagged DRcopy never count as selected
    /// ends.
    /// </summary>
    public ParameterMap[] PMconnectedtoSelectedDRnotCopy()
    {

        ParameterMap[] arrayAUX = new ParameterMap[0];
        foreach (ParameterMap pm in arrayDRconnections)
        {
            bool parentSelected = false;
            bool targetSelected = false;
            foreach (DesignSpace ds in arrayDRusesDS)
            {
                if (ds.DRselected && !ds.DRcopy)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID)
                        targetSelected = true;
                }
            }

            foreach (DesignSpace ds in arrayDRusesFR)
            {
                if (ds.DRselected && !ds.DRcopy)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID)
                        targetSelected = true;
                }
            }

            foreach (DesignSpace ds in arrayDRusesC)
            {
                if (ds.DRselected && !ds.DRcopy)
                {
                    if (pm.parentParameterID == ds.ID)
                        parentSelected = true;
                    if (pm.targetParameter == ds.ID)
                        targetSelected = true;
                }
            }

            if (parentSelected && targetSelected)
            {
                Array.Resize<ParameterMap>(ref arrayAUX, arrayAUX.Length + 1);
                arrayAUX[arrayAUX.Length - 1] = pm;
            }
            else if ((parentSelected || targetSelected) && pm.externalIA)
            {
                Array.Resize<ParameterMap>(ref arrayAUX, arrayAUX.Length + 1);
                arrayAUX[arrayAUX.Length - 1] = pm;
            }



        }
        return arrayAUX;

    }

    public bool PMexists(ParameterMap PMtoCheck)
    {
        foreach (ParameterMap pm in arrayDRconnections)
        {
            // Duplicates are judged only by parent and target, ignoring type and ID.
            if (pm.parentParameterID == PMtoCheck.parentParameterID && pm.targetParameter == PMtoCheck.targetParameter)
                return true;
        }
        return false;
    }

    /// <summary>
    /// The guard checks this region's top array, not arrayCIDS. The first property parameter in
    /// arrayCIDS whose name equals pChild's gives the divisor, and the percentage is clamped to
    /// 0..100. Example: 30 over 120 gives 25; 150 over 100 gives 150, clamped to 100. Returns -1
    /// when no such parameter exists or the top array is null or empty.
    /// </summary>
    public double getPercentofTopSum(CCParameter pChild , DesignSpace[] arrayCIDS)
    {
        if (arrayDRusesDS != null)
            if (arrayDRusesDS.Length > 0)
                foreach (DesignSpace dsAux in arrayCIDS )
                {
                    foreach (CCParameter cpAux in dsAux.arrayParameters)
                    {
                        if (cpAux.isProperty() && cpAux.GetName() == pChild.GetName() )
                        {
                            double percentvalue = (pChild.GetDoubleValue() / cpAux.GetDoubleValue()) * 100;
                            return Math.Max(Math.Min(percentvalue, 100), 0);
                        }
                    }
                }
        return -1;
    }

}
