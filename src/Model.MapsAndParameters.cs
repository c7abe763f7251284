/*
 * Looks up parameter maps, parameters and components in the model by their Guid, and deletes
 * parameters together with their connections. Each lookup scans the components' design-space
 * arrays linearly in a fixed order and returns the first match it finds. The order is arrayDS,
 * arrayCSDS, arrayIFDS, arrayCIDS, arrayIADS, then the constraint and function-relation arrays.
 * Composition spaces are also checked for their single composition-rule map or composition
 * parameter. A miss does not return null for maps and parameters: callers get a freshly built
 * marker object instead. Component lookups return null on a miss.
 */
using System;
using System.Windows.Forms;

public partial class Model
{
    #region map management

    /// <summary>
    /// Returns the map whose parent parameter ID equals p's ID, searching every component in
    /// Components and, within each, every design-space array in the fixed order. The first hit
    /// wins, so if two maps share a parent ID, the one in the earlier array or earlier component is
    /// returned. On a miss it shows a modal dialog and then returns a new marker map, so callers
    /// never get null. Call MapExist first to test without raising the dialog.
    /// </summary>
    public ParameterMap GetMap(CCParameter p)
    {
        // The ID is read once and reused for every comparison below.
        Guid pID = p.GetID();
        foreach (Component c in Components)
        {
            //normal DS Maps
            foreach (DesignSpace ds in c.arrayDS)
            {
                ParameterMap[] arrayMaps = ds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
            // compositionSpace
            foreach (DesignSpace ds in c.arrayCSDS)
            {
                ParameterMap[] arrayMaps = ds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
                // A composition space may have no rule map. The null check keeps
                // GetParentParameterID from being called on null, and the rule map is tested only
                // after that space's ordinary maps.
                ParameterMap CRmap = ds.CompositionRuleMap;
                if (CRmap != null)
                {
                    if (pID == CRmap.GetParentParameterID())
                    {
                        return ds.CompositionRuleMap;
                    }
                }

            }
            //IFDS
            foreach (DesignSpace ifds in c.arrayIFDS)
            {
                ParameterMap[] arrayMaps = ifds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
            //CIDS
            foreach (DesignSpace cids in c.arrayCIDS)
            {
                ParameterMap[] arrayMaps = cids.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
            //IADS
            foreach (DesignSpace iads in c.arrayIADS)
            {
                ParameterMap[] arrayMaps = iads.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
            // constraint
            foreach (DesignSpace d in c.arrayC)
            {
                ParameterMap[] arrayMaps = d.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
            //functionRelation
            foreach (DesignSpace d in c.arrayFR)
            {
                ParameterMap[] arrayMaps = d.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return map;
                }
            }
        }
        // The dialog is modal and blocks the calling thread until the user presses OK.
        MessageBox.Show("Parameter Map doesn't exist", "Parameter with ID: " + pID.ToString() + " is not used in any Map", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // The marker map is built from the requested ID and a marker name but is not added to any
        // design space. A later MapExist for the same parameter therefore still returns false.
        return new ParameterMap(pID, "---MISSING---");
    }

    #endregion
    #region parameter management

    /// <summary>
    /// Finds the parameter with ID g in Components, scanning each design space's arrayParameters in
    /// the same array order as GetMap. Composition spaces additionally expose one
    /// CompositionParameter, which is checked after that space's regular parameters. On a miss the
    /// lookup is logged and a marker parameter is returned instead of null.
    /// </summary>
    public CCParameter GetParameter(Guid g)
    {
        foreach (Component c in Components)
        {
            foreach (DesignSpace d in c.arrayDS)
            {
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            // compositionSpace
            foreach (DesignSpace ds in c.arrayCSDS)
            {
                CCParameter[] Parameters = ds.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
                CCParameter compositionParameter = ds.CompositionParameter;
                // The && short-circuits, so a composition space without a composition parameter is
                // skipped without calling GetID on null.
                if (compositionParameter != null && g == compositionParameter.GetID()) return compositionParameter;
            }
            //IFDS
            foreach (DesignSpace ifds in c.arrayIFDS)
            {
                CCParameter[] Parameters = ifds.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //CIDS
            foreach (DesignSpace cids in c.arrayCIDS)
            {
                CCParameter[] Parameters = cids.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //IADS
            foreach (DesignSpace iads in c.arrayIADS)
            {
                CCParameter[] Parameters = iads.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            // constraint
            foreach (DesignSpace d in c.arrayC)
            {
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //functionRelation
            foreach (DesignSpace d in c.arrayFR)
            {
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }

            }
        }
        // A new marker is constructed on every miss and is not stored in the model. Two failed
        // lookups therefore return two distinct objects.
        CCParameter placeholder = new CCParameter("##--DOES NOT EXIST--##");
        Log("Parameter doesn't exist! Parameter with ID: " + g.ToString() + " is not found.", LogLevel.fEVENT);
        return placeholder;
    }

    /// <summary>
    /// Same search as GetParameter, but over InstanceComponents, and a miss returns the marker
    /// without logging. Use it for IDs that belong to instance components; GetParameter will not
    /// see them.
    /// </summary>
    public CCParameter GetInsParameter(Guid g)
    {
        foreach (Component c in InstanceComponents)
        {
            foreach (DesignSpace d in c.arrayDS)
            {
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            // compositionSpace
            foreach (DesignSpace ds in c.arrayCSDS)
            {
                CCParameter[] Parameters = ds.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
                CCParameter compositionParameter = ds.CompositionParameter;
                if (compositionParameter != null)
                {
                    if (g == compositionParameter.GetID()) return compositionParameter;
                }
            }
            //IFDS
            foreach (DesignSpace ifds in c.arrayIFDS)
            {
                CCParameter[] Parameters = ifds.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //CIDS
            foreach (DesignSpace cids in c.arrayCIDS)
            {
                CCParameter[] Parameters = cids.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //IADS
            foreach (DesignSpace iads in c.arrayIADS)
            {
                CCParameter[] Parameters = iads.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            //functionRelation
            foreach (DesignSpace d in c.arrayFR)
            {
                // Here function relations are scanned before constraints, the reverse of
                // GetParameter. The result differs only if the same ID appears in both arrays.
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
            // constraint
            foreach (DesignSpace d in c.arrayC)
            {
                CCParameter[] Parameters = d.arrayParameters;
                for (int i = 0; i < Parameters.Length; i++)
                {
                    CCParameter p = Parameters[i];
                    if (g == p.GetID()) return p;
                }
            }
        }
        // A silent miss: no log and no dialog, just a fresh marker parameter.
        return new CCParameter("##--DOES NOT EXIST--##");
    }

    /// <summary>
    /// Connections are cleared in each given component before the parameter itself is removed, so
    /// no design space keeps a reference to the removed ID.
    /// </summary>
    public void DeleteParameter(Component[] ccs, CCParameter p)
    {
        // p.GetID() is called once per array. Components not passed in ccs keep any connections
        // they hold to p.
        foreach (Component cc in ccs)
        {
            RemoveParameterConnectionsInArrayDS(cc.arrayIADS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayIFDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayDS,   p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayCSDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayCIDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayFR, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayC, p.GetID());
        }
        // Removal runs once, after every given component has been cleared. An empty ccs array goes
        // straight to removal with no connections touched.
        RemoveParameter(p.GetID());
    }
    /// <summary>
    /// Same as the overload above, run over all design components.
    /// </summary>
    public void DeleteParameter(CCParameter p)
    {
        // Only Components is cleared here. Connections held by InstanceComponents are not touched
        // by this overload.
        foreach (Component cc in Components)
        {
            RemoveParameterConnectionsInArrayDS(cc.arrayIADS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayIFDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayCSDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayCIDS, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayFR, p.GetID());
            RemoveParameterConnectionsInArrayDS(cc.arrayC, p.GetID());
        }
        RemoveParameter(p.GetID());
    }


    /// <summary>
    /// Mirrors GetMap's search, including the composition-rule map, but answers with a bool and
    /// shows no dialog. A true result means GetMap will return a real map for the same parameter.
    /// </summary>
    public bool MapExist(CCParameter p)
    {
        Guid pID = p.GetID();
        foreach (Component c in Components)
        {
            //normal DS Maps
            foreach (DesignSpace ds in c.arrayDS)
            {
                ParameterMap[] arrayMaps = ds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
            // compositionSpace
            foreach (DesignSpace ds in c.arrayCSDS)
            {
                ParameterMap[] arrayMaps = ds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
                // Same null guard as in GetMap, for composition spaces that have no rule map.
                ParameterMap CRmap = ds.CompositionRuleMap;
                if (CRmap != null)
                {
                    if (pID == CRmap.GetParentParameterID())
                    {
                        return true;
                    }
                }

            }
            //IFDS
            foreach (DesignSpace ifds in c.arrayIFDS)
            {
                ParameterMap[] arrayMaps = ifds.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
            //CIDS
            foreach (DesignSpace cids in c.arrayCIDS)
            {
                ParameterMap[] arrayMaps = cids.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
            //IADS
            foreach (DesignSpace iads in c.arrayIADS)
            {
                ParameterMap[] arrayMaps = iads.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
            // constraint
            foreach (DesignSpace d in c.arrayC)
            {
                ParameterMap[] arrayMaps = d.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
            //functionRelation
            foreach (DesignSpace d in c.arrayFR)
            {
                ParameterMap[] arrayMaps = d.arrayParameterMaps;
                for (int i = 0; i < arrayMaps.Length; i++)
                {
                    ParameterMap map = arrayMaps[i];
                    if (pID == map.GetParentParameterID()) return true;
                }
            }
        }
        // Reached only after every component has been scanned. An empty Components collection
        // gives false at once.
        return false;
    }


    #endregion
    #region misc
    /// <summary>
    /// Linear search by GetID in an array the caller supplies, returning the first match or null.
    /// Callers must check for null before use.
    /// </summary>
    public Component getCCfromID(Guid CCid, Component[] SearchArrayCCs)
    {
        for (int i = 0; i < SearchArrayCCs.Length; i++)
        {
            Component c = SearchArrayCCs[i];
            if (c.GetID() == CCid) return c;
        }
        return null;
    }

    /// <summary>
    /// Same as the overload above, but searches the model's Components.
    /// </summary>
    public Component getCCfromID(Guid CCid)
    {
        foreach (Component c in Components)
        {
            if (c.GetID() == CCid) return c;
        }
        return null;
    }

    /// <summary>
    /// Searches InstanceComponents only, so a design component's ID returns null here.
    /// </summary>
    public Component getInsCCfromID(Guid CCid)
    {
        foreach (Component c in InstanceComponents)
        {
            if (c.GetID() == CCid) return c;
        }
        return null;
    }

    /// <summary>
    /// Compares GetModelID rather than GetID. It can find a component whose own ID differs from
    /// CCid when its model ID matches. The first match in array order is returned, or null.
    /// </summary>
    public Component getCCfromModelID(Guid CCid, Component[] SearchArrayCCs)
    {
        for (int i = 0; i < SearchArrayCCs.Length; i++)
        {
            Component c = SearchArrayCCs[i];
            if (c.GetModelID() == CCid) return c;
        }
        return null;
    }


    /// <summary>
    /// Returns the ID of the first component in Components whose name equals name exactly (C#
    /// string == is ordinal and case-sensitive). With duplicate names, the earlier component wins.
    /// On a miss it returns new Guid() rather than null.
    /// </summary>
    public Guid GetIDfromName(string name)
    {
        foreach (Component c in Components)
        {
            if (c.GetName() == name) return c.GetID();
        }
        return new Guid();
    }
    #endregion

}
